using System.Windows.Forms;

namespace form_template
{
	/// <summary>
	/// The base form of the program's dialogs.
	/// </summary>
	public class CFormTemplate : Form
	{
	}
}
