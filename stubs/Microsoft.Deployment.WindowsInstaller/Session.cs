// Stand-in for Microsoft.Deployment.WindowsInstaller.Session: the running installation handed to a custom
// action. Message shows the record's text as a message box with the icon and buttons of the message type
// and returns the answer.
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.Deployment.WindowsInstaller
{
	public class Session
	{
		public virtual MessageResult Message(InstallMessage messageType, Record record)
		{
			// Field 0 is the template: each [n] in it is replaced by field n.
			string text = Regex.Replace(record.GetString(0), @"\[(\d+)\]", m => record.GetString(int.Parse(m.Groups[1].Value)));
			// The low bits of the message type are the buttons and the icon, valued as in a Windows message box.
			MessageBoxButtons buttons = (MessageBoxButtons)((int)messageType & 0x0F);
			MessageBoxIcon icon = (MessageBoxIcon)((int)messageType & 0xF0);
			return (MessageResult)MessageBox.Show(text, "Installer", buttons, icon);
		}
	}
}
