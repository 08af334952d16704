using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using custom_message;
using resource_handler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	/// <summary>
	/// Builds dialogs as a calling program does, over the library's own resources, on a display
	/// of 144 DPI so that the scaling shows. The display's DPI is read once for the process, so
	/// each test comes here before it makes or asks the display anything.
	/// </summary>
	public static class Dialogs
	{
		public const double FACTOR = 144 / 96.0;
		public static readonly CResourceHandler Resources;

		static Dialogs()
		{
			string sXResources = Path.Combine(Path.GetTempPath(), "custom_message_tests.Xresources");
			File.WriteAllText(sXResources, "Xft.dpi: 144\n");
			Environment.SetEnvironmentVariable("XENVIRONMENT", sXResources);
			Resources = new CResourceHandler("custom_message.Resources", typeof(CMsgDialog).Assembly);
		}

		public static CMsgDialog Make(string sType, int iErrorID = 2465, string sSupplement = "")
		{
			return new CMsgDialog(sType, iErrorID, "en", false, Resources, sSupplement, CMessageConstants.APP_NAME);
		}

		public static int Scaled(int iSize96dpi)
		{
			return (int)(iSize96dpi * FACTOR);
		}

		public static Control Find(Form dlg, string sName)
		{
			return dlg.Controls[sName];
		}

		/// <summary>
		/// Shows the dialog modally, notes which buttons are visible once it is shown, then
		/// clicks the named one; a click that does not close it ends it with Abort.
		/// </summary>
		public static DialogResult ShowAndClick(CMsgDialog dlg, string sButton, out string[] asVisible)
		{
			string[] asShown = null;
			dlg.Shown += delegate
			{
				asShown = dlg.Controls.OfType<Button>().Where(b => b.Visible).Select(b => b.Name).OrderBy(s => s).ToArray();
				((Button)Find(dlg, sButton)).PerformClick();
				if (dlg.DialogResult == DialogResult.None)
					dlg.DialogResult = DialogResult.Abort;
			};
			DialogResult result = dlg.ShowDialog();
			asVisible = asShown;
			return result;
		}
	}
}
