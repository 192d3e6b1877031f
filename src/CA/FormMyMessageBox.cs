using System;
using System.Windows.Forms;

namespace CA
{
	/// <summary>
	/// The uninstall dialog: asks whether to remove the license (released on the authentication server,
	/// then deleted from this computer) and whether to remove the user settings. The choices are taken
	/// when OK is pressed; a dialog closed any other way removes nothing.
	/// </summary>
	public partial class FormMyMessageBox : Form
	{
		public FormMyMessageBox()
		{
			InitializeComponent();
		}

		public bool RemoveLicense { get; private set; }

		public bool RemoveSettings { get; private set; }

		private void buttonOK_Click(object sender, EventArgs e)
		{
			RemoveLicense = checkBox1.Checked;
			RemoveSettings = checkBox2.Checked;
		}
	}
}
