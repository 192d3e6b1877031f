// Stand-in for Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx: message boxes that may carry
// an exception, shown with WinForms' MessageBox; the exception's message is put under the text.
using System;
using System.Windows.Forms;

namespace Raltetec.Tools.UtilityLib.UI.ExceptionHandling
{
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(Exception ex, string text, string caption, MessageBoxIcon icon)
        {
            return MessageBox.Show(WithException(text, ex), caption, MessageBoxButtons.OK, icon);
        }

        public static DialogResult Show(IWin32Window owner, Exception ex, string text, string caption)
        {
            return MessageBox.Show(owner, WithException(text, ex), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowEx(IWin32Window owner, Exception ex, string caption, string text)
        {
            return MessageBox.Show(owner, WithException(text, ex), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowEx(Exception ex, string text, string caption, MessageBoxIcon icon)
        {
            return MessageBox.Show(WithException(text, ex), caption, MessageBoxButtons.OK, icon);
        }

        public static DialogResult ShowEx(Exception ex, string text)
        {
            return MessageBox.Show(WithException(text, ex), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static string WithException(string text, Exception ex)
        {
            return ex == null ? text : text + Environment.NewLine + ex.Message;
        }
    }
}
