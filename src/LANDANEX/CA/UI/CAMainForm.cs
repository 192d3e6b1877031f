/*
 * Main window that acts as an MDI container. InitializeComponent wires each menu item's Click to a
 * handler, and each handler creates a new child form, makes this form its MdiParent and shows it.
 * Because every click creates a new instance, clicking the same item twice opens two windows.
 */
using System;
using System.Windows.Forms;
using LANDANEX.CA.UI.Forms;

namespace LANDANEX.CA.UI
{
    public partial class CAMainForm : Form
    {
        public CAMainForm()
        {
            // Creates the menu items and hooks up the Click handlers below, so it has to run
            // before the menu can be used.
            InitializeComponent();
        }

     

         private void 用户类别设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CAUserCLSForm userCLSForm = new CAUserCLSForm();
            userCLSForm.MdiParent = this;
            userCLSForm.Show();
          
        }

         private void 用户管理ToolStripMenuItem_Click(object sender, EventArgs e)
         {
             CAUserForm userForm = new CAUserForm();
             userForm.MdiParent = this;
             // This is the only child form set to open maximized.
             userForm.WindowState = FormWindowState.Maximized;
             userForm.Show();
         }

         private void 功能权限设置ToolStripMenuItem_Click(object sender, EventArgs e)
         {
             CAFunctionRightForm functionRightForm = new CAFunctionRightForm();
             functionRightForm.MdiParent = this;
             functionRightForm.Show();
         }

         private void 业务类型控制粒度ToolStripMenuItem_Click(object sender, EventArgs e)
         {
             CAAppTypeForm appTypeForm = new CAAppTypeForm();
             appTypeForm.MdiParent = this;
             appTypeForm.Show();
         }

         private void 数据权限ToolStripMenuItem_Click(object sender, EventArgs e)
         {
             CADataRightForm dataRightForm = new CADataRightForm();
             dataRightForm.MdiParent = this;
             dataRightForm.Show();
         }

         private void 规则设置ToolStripMenuItem_Click(object sender, EventArgs e)
         {
             RuleSetForm ruleFilterForm = new RuleSetForm();
             ruleFilterForm.MdiParent = this;
             ruleFilterForm.Show();
         }
     }
}
