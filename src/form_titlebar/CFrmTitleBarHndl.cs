using System.Windows.Forms;

namespace form_titlebar
{
	/// <summary>
	/// Handles the title bar of the program's forms.
	/// </summary>
	public class CFrmTitleBarHndl
	{
		/// <summary>
		/// Leaves the form no close button on its title bar.
		/// </summary>
		/// <param name="frm">The form.</param>
		public void DisableCloseButton(Form frm)
		{
			frm.ControlBox = false;
		}
	}
}
