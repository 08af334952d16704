/*
 * Drives the message dialog through the Dialogs helper and checks what each dialog type shows and
 * returns. Each test builds a dialog and reads its child controls by name. To get a result, it
 * shows the dialog modally and clicks one button, so that button sets the DialogResult that
 * ShowDialog returns. Icons are compared by one pixel against the image stored under the expected
 * resource key.
 */
using System.Drawing;
using System.Windows.Forms;
using custom_message;
using Xunit;

namespace tests
{
	/// <summary>
	/// The dialog's jobs: its text, icon, caption and buttons for each type, and the button chosen.
	/// </summary>
	public class CMsgDialogTests
	{
		private static void AssertIcon(CMsgDialog dlg, string sIconKey)
		{
			// Only the top-left pixel is compared, so two images that share that pixel would pass
			// as equal.
			Bitmap expected = (Bitmap)Dialogs.Resources.GetObject(sIconKey);
			Bitmap shown = (Bitmap)((PictureBox)Dialogs.Find(dlg, "m_IconBox")).Image;
			Assert.Equal(expected.GetPixel(0, 0), shown.GetPixel(0, 0));
		}

		[Fact]
		public void ErrorShowsItsNumberTextIconAndOkAlone()
		{
			CMsgDialog dlg = Dialogs.Make(CMessageConstants.DIALOG_ERROR, 2466, "disk full");
			// The number label puts "Error # " before the id, and the message for 2466 has its %1
			// replaced by the supplement.
			Assert.Equal("Error # 2466", Dialogs.Find(dlg, "m_lblErrorID").Text);
			Assert.Equal("Dialog sizing failed: disk full", Dialogs.Find(dlg, "m_lblDisplayString").Text);
			AssertIcon(dlg, CMessageConstants.ICON_ERROR);

			string[] asVisible;
			Assert.Equal(DialogResult.OK, Dialogs.ShowAndClick(dlg, "BUTTON_OK", out asVisible));
			// The visible buttons are collected in the Shown handler, after the dialog has opened,
			// and sorted by name.
			Assert.Equal(new[] { "BUTTON_OK" }, asVisible);
			Assert.Equal("OK", Dialogs.Find(dlg, "BUTTON_OK").Text);
		}

		[Theory]
		[InlineData(CMessageConstants.DIALOG_INFO, CMessageConstants.ICON_INFO)]
		[InlineData(CMessageConstants.DIALOG_WARNING, CMessageConstants.ICON_WARNING)]
		public void InformationAndWarningShowNoNumberAndTheTextMovedUp(string sType, string sIconKey)
		{
			CMsgDialog dlg = Dialogs.Make(sType);
			Control lblErrorID = Dialogs.Find(dlg, "m_lblErrorID");
			Assert.Equal(string.Empty, lblErrorID.Text);
			// Without a number the label is blank and the text sits at the label's top plus half
			// of 10 scaled pixels; at 144 DPI that is 15 / 2 = 7 in integer division.
			Assert.Equal(lblErrorID.Top + Dialogs.Scaled(10) / 2, Dialogs.Find(dlg, "m_lblDisplayString").Top);
			AssertIcon(dlg, sIconKey);

			string[] asVisible;
			Assert.Equal(DialogResult.OK, Dialogs.ShowAndClick(dlg, "BUTTON_OK", out asVisible));
			Assert.Equal(new[] { "BUTTON_OK" }, asVisible);
			// The blank label is also hidden once the dialog has been shown.
			Assert.False(lblErrorID.Visible);
		}

		[Theory]
		[InlineData(CMessageConstants.DIALOG_INQUIRE_YESNO, CMessageConstants.ICON_WARNING)]
		[InlineData(CMessageConstants.DIALOG_QUESTION_YESNO, CMessageConstants.ICON_QUESTION)]
		public void YesNoShowsYesAndNoAndGivesEachResult(string sType, string sIconKey)
		{
			CMsgDialog dlg = Dialogs.Make(sType);
			AssertIcon(dlg, sIconKey);
			// Yes is the accept button, so Enter chooses it.
			Assert.Same(Dialogs.Find(dlg, "BUTTON_YES"), dlg.AcceptButton);
			Assert.Equal("Yes", Dialogs.Find(dlg, "BUTTON_YES").Text);
			Assert.Equal("No", Dialogs.Find(dlg, "BUTTON_NO").Text);

			string[] asVisible;
			Assert.Equal(DialogResult.Yes, Dialogs.ShowAndClick(dlg, "BUTTON_YES", out asVisible));
			Assert.Equal(new[] { "BUTTON_NO", "BUTTON_YES" }, asVisible);
			// A fresh dialog is made for No because the first one has already been shown and
			// closed.
			Assert.Equal(DialogResult.No, Dialogs.ShowAndClick(Dialogs.Make(sType), "BUTTON_NO", out asVisible));
		}

		[Fact]
		public void YesNoCancelShowsThreeButtonsOnOneRowAndCancelGivesCancel()
		{
			CMsgDialog dlg = Dialogs.Make(CMessageConstants.DIALOG_INQUIRE_YESNOCANCEL);
			Control yes = Dialogs.Find(dlg, "BUTTON_YES"), no = Dialogs.Find(dlg, "BUTTON_NO"), cancel = Dialogs.Find(dlg, "BUTTON_CANCEL");
			Assert.Equal(yes.Top, no.Top);
			Assert.Equal(yes.Top, cancel.Top);
			// The three buttons share one row and run left to right as Yes, No, Cancel.
			Assert.True(yes.Right < no.Left && no.Right < cancel.Left);
			Assert.Equal("Cancel", cancel.Text);

			string[] asVisible;
			Assert.Equal(DialogResult.Cancel, Dialogs.ShowAndClick(dlg, "BUTTON_CANCEL", out asVisible));
			Assert.Equal(new[] { "BUTTON_CANCEL", "BUTTON_NO", "BUTTON_YES" }, asVisible);
		}

		[Fact]
		public void SupplementTakesThePlaceOfPercentOneAndAnEmptyOneLeavesIt()
		{
			Assert.Equal("Button layout failed: C:\\data", Dialogs.Find(Dialogs.Make(CMessageConstants.DIALOG_INFO, 2467, "C:\\data"), "m_lblDisplayString").Text);
			// With no supplement the %1 placeholder stays in the text as it is.
			Assert.Equal("Button layout failed: %1", Dialogs.Find(Dialogs.Make(CMessageConstants.DIALOG_INFO, 2467), "m_lblDisplayString").Text);
		}

		[Fact]
		public void CaptionIsLookedUpOrTakenAsGiven()
		{
			Assert.Equal("Message", Dialogs.Make(CMessageConstants.DIALOG_INFO).Text);
			Assert.Equal("Message", new CMsgDialog(CMessageConstants.DIALOG_INFO, 2465, "en", false, Dialogs.Resources, CMessageConstants.APP_NAME).Text);
			Assert.Equal("Message", new CMsgDialog(CMessageConstants.DIALOG_INFO, 2465, "en", false, Dialogs.Resources, CMessageConstants.APP_NAME, false).Text);
			// The last flag chooses between looking the caption up as a resource key and using it
			// as given. With false or left out, APP_NAME resolves to Message; with true, the key
			// itself is shown.
			Assert.Equal("APP_NAME", new CMsgDialog(CMessageConstants.DIALOG_INFO, 2465, "en", false, Dialogs.Resources, CMessageConstants.APP_NAME, true).Text);
			Assert.Equal("Backup", new CMsgDialog(CMessageConstants.DIALOG_INFO, 2465, "en", false, Dialogs.Resources, "x", "Backup", true).Text);
		}

		[Fact]
		public void ApplicationFailedIdShowsItsFixedText()
		{
			CMsgDialog dlg = Dialogs.Make(CMessageConstants.DIALOG_ERROR, 1872, "ignored");
			// For 1872 the text is a fixed message and the supplement is ignored, while the number
			// is still shown.
			Assert.Equal(CMessageConstants.APPLICATION_FAILED_MSG, Dialogs.Find(dlg, "m_lblDisplayString").Text);
			Assert.Equal("Error # 1872", Dialogs.Find(dlg, "m_lblErrorID").Text);
		}

		[Fact]
		public void AltF4IsSwallowedAndTheTitleBarHasNoCloseButton()
		{
			CMsgDialog dlg = Dialogs.Make(CMessageConstants.DIALOG_INFO);
			Assert.False(dlg.ControlBox);
			// ProcessCmdKey is protected, so it is invoked through reflection on a hand-built key
			// message. Alt+F4 returns true, so the key counts as handled and goes no further,
			// while F4 alone is passed on.
			Message msg = Message.Create(dlg.Handle, 0x104, (System.IntPtr)(int)Keys.F4, System.IntPtr.Zero);
			object[] aoArgs = { msg, Keys.Alt | Keys.F4 };
			System.Reflection.MethodInfo processCmdKey = typeof(CMsgDialog).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			Assert.True((bool)processCmdKey.Invoke(dlg, aoArgs));
			aoArgs[1] = Keys.F4;
			Assert.False((bool)processCmdKey.Invoke(dlg, aoArgs));
		}
	}
}
