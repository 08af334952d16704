using System;
using System.Windows.Forms;
using custom_message;
using resource_handler;

namespace example
{
	/// <summary>
	/// Shows one message dialog from the command line and prints the button chosen:
	/// example.exe DIALOG_TYPE ERROR_ID [SUPPLEMENT [CAPTION]]
	/// </summary>
	public class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: example.exe DIALOG_TYPE ERROR_ID [SUPPLEMENT [CAPTION]]");
				return 2;
			}
			CResourceHandler resourceHandler = new CResourceHandler("custom_message.Resources", typeof(CMsgDialog).Assembly);
			string sSupplement = args.Length > 2 ? args[2] : string.Empty;
			int iErrorID = Convert.ToInt32(args[1]);

			CMsgDialog dlg;
			if (args.Length > 3)
				dlg = new CMsgDialog(args[0], iErrorID, "en", false, resourceHandler, sSupplement, args[3], true);
			else
				dlg = new CMsgDialog(args[0], iErrorID, "en", false, resourceHandler, sSupplement, CMessageConstants.APP_NAME);

			Console.WriteLine(dlg.ShowDialog());
			return 0;
		}
	}
}
