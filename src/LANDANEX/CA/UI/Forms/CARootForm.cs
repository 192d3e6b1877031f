/*
 * Base form for the function windows: ShowForm shows the form modelessly and can be overridden,
 * and ShowHelp opens help.chm.
 */
using System.Windows.Forms;

namespace LANDANEX.CA.UI.Forms
{
    /// <summary>
    /// 各功能窗体的基类：显示窗体及帮助。
    /// </summary>
    public class CARootForm : Form
    {
        public CARootForm()
        {
        }

        /// <summary>
        /// 进入菜单功能显示子窗体，需要时再进行重载。
        /// </summary>
        protected virtual void ShowForm()
        {
            this.Show();
        }

        /// <summary>
        /// 显示本窗体的帮助。
        /// </summary>
        protected void ShowHelp()
        {
            // The trimmed form title is the keyword looked up in the help index.
            Help.ShowHelp(this, "help.chm", HelpNavigator.KeywordIndex, this.Text.Trim());
        }
    }
}
