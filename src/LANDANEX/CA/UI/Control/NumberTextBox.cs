/*
 * Restricts what can be typed or pasted into an UltraTextEditor, in one of two modes chosen by
 * IsLetterOrDigit. Numeric mode is the default: WndProc lets through only sign, point, digit and
 * control characters, and accepts a paste only if the resulting text is still a well-formed
 * number. In that mode the KeyPress handler also caps the decimals at Digital and allows at most
 * one point. In letter-or-digit mode, WndProc accepts only ASCII letters, digits and control
 * characters, and the KeyPress handler does nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using LANDANEX.CA.Model.CA;
using System.Text.RegularExpressions;
namespace LANDANEX.CA.UI.Control
{
    public class NumberTextBox : UltraTextEditor
    {
        protected const int WM_CONTEXTMENU = 0x007B;//右键菜单
        protected const int WM_COPY = 0x0301;
        protected const int WM_CUT = 0x0300;
        protected const int WM_KEYDOWN = 0x100;
        protected const int WM_PASTE = 0x0302;
        protected const int WM_UNDO = 0x0304;

        private const int WM_CHAR = 0x102;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The maximum number of decimal places; 0 also forbids the point entirely, for both typing
        /// and pasting.
        /// </summary>
        private int m_iDigital;//小数点后位数

        private bool m_bIsLetterOrDigit=false;//是否为字母或数字

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="container"></param>
        public NumberTextBox(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// 缺省构造函数
        /// </summary>
        public NumberTextBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 清理任何正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Both constructors call this, so the KeyPress handler is attached exactly once per
        /// instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.KeyPress += new KeyPressEventHandler(NumberTextBox_KeyPress);
        }
        
        #endregion

        /// <summary>
        /// 按键处理，非[退格键]、[[0..9,.]输入无效
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void NumberTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Any exception inside is swallowed and leaves e.Handled at its incoming value, so an
            // error does not block the key.
            try
            {
                //如果不只可以输入金额类型，则退出
                if (this.m_bIsLetterOrDigit == false)
                {
                    //控制键不作处理
                    if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                        return;
                    }

                    //获取光标在文本框中的相对位置及文本框中内容
                    int iCursorSelectPos = this.SelectionStart;
                    string strText = this.Text;

                    //是数字
                    if (char.IsNumber(e.KeyChar))
                    {
                        //没有小数点则直接退出
                        int iPointerPos = strText.LastIndexOf(".");
                        // With no point in the text every digit is allowed, since the integer part
                        // has no length limit.
                        if (iPointerPos == -1)
                        {
                            e.Handled = false;
                            return;
                        }
                        else
                        {
                            //光标位于小数点前则退出
                            if (iCursorSelectPos <= iPointerPos)
                            {
                                // A cursor at or before the point is typing into the integer part,
                                // which is never limited.
                                e.Handled = false;
                                return;
                            }
                            else
                            {
                                // Counts the digits already after the point. For example, with
                                // Digital 2, text "12.3" and the cursor after the 3, the part is
                                // "3", length 1, so another digit is allowed; "12.34" blocks it.
                                string strDigital = strText.Substring(iPointerPos + 1);//获取小数点后部分
                                //小数点后未超过最大限制
                                if (strDigital.Length < this.m_iDigital)
                                {
                                    e.Handled = false;
                                    return;
                                }
                                else
                                {
                                    e.Handled = true;
                                    return;
                                }
                            }
                        }
                    }
                    else if (e.KeyChar == char.Parse("."))//是小数点
                    {
                        //如果小数点后位数为0，则退出
                        if (this.m_iDigital == 0)
                        {
                            e.Handled = true;
                            return;
                        }
                        else
                        {
                            int iPointerPos = strText.LastIndexOf(".");
                            //没有小数点,且小数点后位数小于小数点最大后位数
                            if (iPointerPos == -1)
                            {
                                // Without an existing point, the text after the cursor would
                                // become the decimal part. For example, with Digital 2 and text
                                // "12345", a point at position 2 leaves "345" (3 digits) and is
                                // rejected, while at position 3 it leaves "45" and is accepted.
                                string strDigital = strText.Substring(iCursorSelectPos);//获取小数点后部分
                                if (strDigital.Length > this.m_iDigital)
                                {
                                    e.Handled = true;
                                    return;
                                }
                                else
                                {
                                    e.Handled = false;
                                    return;
                                }
                            }
                            else
                            {
                                // A second point is always rejected once the text holds one.
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Every other character, including the sign characters, is marked handled
                        // here and so is not inserted.
                        e.Handled = true;
                        return;
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置或获取小数位个数
        /// </summary>
        public int Digital
        {
            get
            {
                return this.m_iDigital;
            }
            set
            {
                // Negative values are clamped, so setting -3 stores 0 and turns off decimal input.
                if (value < 0)
                {
                    this.m_iDigital = 0;
                }
                else
                {
                    this.m_iDigital = value;
                }
            }
        }

        
        /// <summary>
        /// 设置或获取是否为只允许字母或数字
        /// </summary>
        public bool IsLetterOrDigit
        {
            get
            {
                return this.m_bIsLetterOrDigit;
            }
            set
            {
                this.m_bIsLetterOrDigit = value;
            }
        }

        /// <summary>
        /// Checks that the text after pasting holds an optional leading sign, digits, at most one
        /// point and no more than Digital decimal places.
        /// </summary>
        private bool IsValidPastedNumber(string strContent)
        {
            string strText = this.Text ?? string.Empty;
            // Start and end are clamped into the current text, so a stale selection cannot push
            // Substring out of range.
            int iStart = Math.Min(Math.Max(this.SelectionStart, 0), strText.Length);
            int iEnd = Math.Min(iStart + Math.Max(this.SelectionLength, 0), strText.Length);
            // Builds the text as it would read after the paste replaces the selection; for
            // example, text "1.5" with the cursor at the end plus a pasted "25" gives "1.525".
            string strResult = strText.Substring(0, iStart) + strContent + strText.Substring(iEnd);
            // With Digital 2 the pattern allows up to two decimals, so "1.525" fails while "1.52"
            // passes; with Digital 0 only an optional sign and digits pass. A sign is allowed only
            // at the very start of the result.
            string strPattern = this.m_iDigital == 0 ? "^[\\-\\+]?[0-9]*$" : "^[\\-\\+]?[0-9]*(\\.[0-9]{0," + this.m_iDigital + "})?$";
            return Regex.IsMatch(strResult, strPattern);
        }


        /// <summary>
        /// 重写窗口过程函数
        /// </summary>
        /// <param name="m">Message:要改变的窗口信息。</param>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            //粘贴消息
            if (m.Msg == WM_PASTE)
            {
                System.Windows.Forms.IDataObject iData = Clipboard.GetDataObject();
                // A paste with no text on the clipboard never reaches the base procedure, so
                // nothing is inserted.
                if (iData.GetDataPresent(DataFormats.StringFormat))
                {
                    string strContent = (string)iData.GetData(DataFormats.StringFormat);
                    if (this.m_bIsLetterOrDigit == false)
                    {
                        // The resulting text must keep a single point and at most Digital
                        // decimal places, as KeyPress enforces for typing.
                        if (Regex.IsMatch(strContent, "^([\\-\\+.0-9])+$") && this.IsValidPastedNumber(strContent))
                        {
                            // The pasted string's own characters are checked before the whole
                            // resulting text is; when either check fails the message is dropped
                            // and the text stays unchanged.
                            base.WndProc(ref m);
                        }
                    }
                    else
                    {
                        //数字或字母
                        if (Regex.IsMatch(strContent, "^([a-zA-Z0-9])+$"))
                        {
                            // Letter mode accepts the paste only when every pasted character is an
                            // ASCII letter or digit; a single space or symbol rejects the whole
                            // paste.
                            base.WndProc(ref m);
                        }
                    }

                }

            }
            else if (m.Msg == WM_CHAR)
            {
                //字符消息
                char ch = (char)m.WParam;
                if (this.m_bIsLetterOrDigit == false)
                {
                    // Each WM_CHAR is checked on its own, so this limits only which characters
                    // arrive; their count and position are left to the KeyPress handler.
                    if (Regex.IsMatch(ch.ToString(), "[\\-\\+.0-9]"))
                    {
                        base.WndProc(ref m);
                    }
                    else if (char.IsControl(ch))
                    {
                        base.WndProc(ref m);
                    }
                }
                else
                {
                    if (Regex.IsMatch(ch.ToString(), "[a-zA-Z0-9]"))
                    {
                        base.WndProc(ref m);
                    }
                    //退格键和控制键支持
                    else if (char.IsControl(ch))
                    {
                        base.WndProc(ref m);
                    }
                }

            }
            else
            {
                // All other messages, including copy, cut, undo and context-menu messages, go to
                // the base procedure unchanged.
                base.WndProc(ref m);
            }
        }
    }
}
