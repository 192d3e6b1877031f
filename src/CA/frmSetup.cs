/*
 * Shows the pathway-data folder held in Global.g_PathwayBasePath and lets the user pick another
 * through a folder browser. When the form closes, it writes the chosen value to the current user's
 * registry key.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ca
{
    /// <summary>
    /// Small form that lists setup information, allows user updates and then saves to registry
    /// </summary>
    public partial class frmSetup : Form
    {
        public frmSetup()
        {
            InitializeComponent();

            // Replaces the designer's placeholder text with the current global path.
            lblPathwayPath.Text = Global.g_PathwayBasePath;
        }

        #region Event Handlers

        private void cmdBrowsePathway_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = lblPathwayPath.Text;
            
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                lblPathwayPath.Text = folderBrowserDialog1.SelectedPath;
                // On OK the global changes at once, before the form closes; Cancel leaves both the
                // label and the global as they were.
                Global.g_PathwayBasePath = lblPathwayPath.Text;
            }
        }


        #endregion

        private void frmSetup_FormClosed(object sender, FormClosedEventArgs e)
        {

            // WRITE OUT USERS CHOICES
            RegistryKey rk = Registry.CurrentUser;
            RegistryKey sk1 = rk.CreateSubKey("Software\\SimCell.net\\uiOptions");
            // Whatever the global holds at close is written, even when Browse was never used.
            sk1.SetValue("PathwayBasePath", Global.g_PathwayBasePath);
            sk1.Close();
            rk.Close();

        }
    }
}
