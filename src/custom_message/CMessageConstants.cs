using System;
using System.Windows.Forms;

namespace custom_message
{
	/// <summary>
	/// Summary description for CMessageConstants.
	/// </summary>
	public class CMessageConstants
	{
		/// <summary>
		/// Flags that determine the type of the dialog and the icon displayed on it.
		/// Determine the text with correct ID that will be displayed in the message box.
		/// </summary>
		public const string DIALOG_ERROR = "DIALOG_ERROR";
		/// <summary>
		/// These values are compared with the sMsgDialogType passed to CMsgDialog, so a caller must
		/// pass exactly one of them.
		/// </summary>
		public const string DIALOG_INQUIRE_YESNO = "DIALOG_INQUIRE_YESNO"; //Question with 2 buttons
        public const string DIALOG_QUESTION_YESNO = "DIALOG_QUESTION_YESNO"; //Question with 2 buttons
		public const string DIALOG_INQUIRE_YESNOCANCEL = "DIALOG_INQUIRE_YESNOCANCEL";//Question with 3 buttons
        public const string DIALOG_INFO = "DIALOG_INFO"; 
		public const string DIALOG_WARNING = "DIALOG_WARNING";
		public const string DLG_DEVCONLIST = "DLG_DEVCONLIST";

		/// <summary>
		/// These equal the button Names that Control_Clicked and the resource lookups depend on.
		/// </summary>
		public const string BUTTON_OK = "BUTTON_OK";
		public const string BUTTON_CANCEL = "BUTTON_CANCEL";
		public const string BUTTON_YES = "BUTTON_YES";
		public const string BUTTON_NO = "BUTTON_NO";

		public const string ICON_ERROR = "ICON_ERROR";
		public const string ICON_WARNING = "ICON_WARNING";
		public const string ICON_QUESTION = "ICON_QUESTION";
		public const string ICON_INFO = "ICON_INFO";

		public const string ERROR_OK = "ERROR_OK";
		public const string ERROR_YES_NO = "ERROR_YES_NO";
        public const string ERROR_YES_NO_QUES = "ERROR_YES_NO_QUES";
		public const string ERROR_YES_NO_CANCEL = "ERROR_YES_NO_CANCEL";

		public const string CONTROL_BUTTON = "System.Windows.Forms.Button";
		public const string CONTROL_LABEL = "System.Windows.Forms.Label";
		public const string CONTROL_PICTUREBOX = "System.Windows.Forms.PictureBox";

		public const string APP_NAME = "APP_NAME";
		public const string STR_MESSAGE = "MESSAGE";
		public const string PIPE = "|";

        /// <summary>
        /// Kept as a string and parsed with Convert.ToInt32 when compared with the error number.
        /// </summary>
        public const string APPLICATION_FAILED_ID = "1872";
        public const string APPLICATION_FAILED_MSG = "Application has encountered an error. If you continue to get this message, please contact Customer Service.";

	}
}
