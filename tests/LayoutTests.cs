/*
 * Checks how the dialog sizes itself to its message and places its buttons at the 144 DPI that
 * Dialogs sets, where Scaled turns a 96 DPI size into the expected one. Each test builds
 * information dialogs with supplements of chosen lengths. Most checks compare widths, heights and
 * positions between dialogs rather than against fixed pixels. The exceptions are the minimum width
 * and the working-area limit.
 */
using System;
using System.Windows.Forms;
using custom_message;
using Xunit;

namespace tests
{
	/// <summary>
	/// The dialog sized to its text, its buttons placed below it, and the scaling by DPI.
	/// </summary>
	public class LayoutTests
	{
		private static CMsgDialog Info(string sSupplement)
		{
			return Dialogs.Make(CMessageConstants.DIALOG_INFO, 2465, sSupplement);
		}

		private static Control Text(CMsgDialog dlg)
		{
			return Dialogs.Find(dlg, "m_lblDisplayString");
		}

		private static void AssertCentred(CMsgDialog dlg, Control left, Control right)
		{
			// Centred means left edge plus right edge equals the dialog width, within one pixel of
			// rounding; buttons from 150 to 270 in a 420-wide dialog give 150 + 270 - 420 = 0.
			Assert.InRange((left.Left + right.Right) - dlg.Width, -1, 1);
		}

		[Fact]
		public void DialogFollowsItsTextAndCentresItsButtonsBelowIt()
		{
			CMsgDialog shortText = Info("x");
			// A short text leaves the dialog at its minimum width, 280 scaled to 420.
			Assert.Equal(Dialogs.Scaled(280), shortText.Width);

			CMsgDialog oneLine = Info(new string('x', 60));
			CMsgDialog longerLine = Info(new string('x', 80));
			CMsgDialog threeLines = Info(new string('x', 60) + "\nb\nc");
			Assert.True(longerLine.Width > oneLine.Width);
			Assert.True(oneLine.Width > shortText.Width);
			// Width follows the longest line only, so extra short lines add height but no width.
			Assert.Equal(oneLine.Width, threeLines.Width);
			Assert.True(threeLines.Height > oneLine.Height);

			foreach (CMsgDialog dlg in new[] { shortText, oneLine, threeLines })
			{
				Control ok = Dialogs.Find(dlg, "BUTTON_OK");
				// Buttons sit 20 scaled pixels, 30 at 144 DPI, below the text.
				Assert.Equal(Text(dlg).Bottom + Dialogs.Scaled(20), ok.Top);
				AssertCentred(dlg, ok, ok);
			}
			foreach (string sType in new[] { CMessageConstants.DIALOG_INQUIRE_YESNO, CMessageConstants.DIALOG_QUESTION_YESNO })
			{
				CMsgDialog yesNo = Dialogs.Make(sType, 2465, new string('x', 60));
				AssertCentred(yesNo, Dialogs.Find(yesNo, "BUTTON_YES"), Dialogs.Find(yesNo, "BUTTON_NO"));
				Assert.Equal(Text(yesNo).Bottom + Dialogs.Scaled(20), Dialogs.Find(yesNo, "BUTTON_NO").Top);
			}
		}

		[Fact]
		public void LineIsCutAfter120CharactersAndReturnsAndTabsAreNotMeasured()
		{
			// "Dialog set-up failed: " is 22 characters, so 99 more make 121 in one line.
			CMsgDialog fullLine = Info(new string('i', 99));
			CMsgDialog cutLine = Info(new string('i', 100));
			// One more character goes onto a second line, so the width stays the same and the
			// height grows by exactly one line.
			Assert.Equal(fullLine.Width, cutLine.Width);
			int iLineHeight = cutLine.Height - fullLine.Height;
			Assert.True(iLineHeight > 0);

			CMsgDialog plain = Info("ab\nc");
			// Carriage returns and tabs are left out of the measurement, so this text sizes the
			// same as "ab" over "c".
			CMsgDialog withReturnAndTabs = Info("a\t\tb\r\nc\r");
			Assert.Equal(plain.Width, withReturnAndTabs.Width);
			Assert.Equal(plain.Height, withReturnAndTabs.Height);
			// The two tabs after 98 characters do not count, so the line is not cut.
			Assert.Equal(fullLine.Height, Info(new string('i', 98) + "\t\t").Height);
		}

		[Fact]
		public void TextWiderThanTheWorkingAreaIsHeldToItAndTakesMoreLines()
		{
			CMsgDialog oneLine = Info("x");
			int iArea = SystemInformation.WorkingArea.Width;
			// Line height is the label's height less its 10 scaled pixels of padding.
			int iLineHeight = Text(oneLine).Height - Dialogs.Scaled(10);

			// A line of 120 wide characters is wider than the working area: the extra width adds
			// ceil(extra / allowed) lines to the three that the text has.
			string sWide = new string('W', 120);
			CMsgDialog wide = Info("\n" + sWide + "\nx");
			Control text = Text(wide);
			// The text label is held so that it ends exactly at the right edge of the working
			// area.
			Assert.Equal(iArea, text.Right);
			int iAllowed = iArea - (text.Left + Dialogs.Scaled(10));
			int iMeasured;
			using (System.Drawing.Graphics graph = text.CreateGraphics())
				iMeasured = (int)graph.MeasureString(sWide, text.Font).Width;
			Assert.True(iMeasured > iAllowed);
			int iLines = 3 + (int)Math.Ceiling((double)(iMeasured - iAllowed) / iAllowed);
			Assert.Equal(iLines * iLineHeight + Dialogs.Scaled(10), text.Height);
		}

		[Fact]
		public void DPIScalesSizesAndPlacesAgainst96()
		{
			Dialogs.Make(CMessageConstants.DIALOG_INFO);
			Label lbl = new Label();
			lbl.Bounds = new System.Drawing.Rectangle(8, 5, 75, 28);
			Assert.Equal(Dialogs.Scaled(280), common.DPI.DPISize(lbl, 280, false));
			Assert.Equal(Dialogs.Scaled(45), common.DPI.DPISize(lbl, 45, true));
			common.DPI.ResizeDPI(lbl);
			common.DPI.RelocateDPI(lbl);
			Assert.Equal(new System.Drawing.Rectangle(12, 7, 112, 42), lbl.Bounds);
		}
	}
}
