/*
 * Collects a consumption code, a production unit, a month and a quantity, and on F3 posts them to
 * the cahy05_ins service to allocate month-end consumption. The code combo is filled on demand by
 * its drop-down event from cahy01_inqc. The chosen row's name becomes the only item shown, and its
 * code is stored in ValueMember, which the F3 handler later sends. F3 validates first, and a
 * service failure replaces the success text in the status message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using EF;
using EI;

namespace CA
{
    /// <summary>
    /// FormCAHY05 月末制/惯耗用分摊.
    /// </summary>
    public class FormCAHY05 : EFForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EFGroupBox efGroupBox1;
        private EFLabel efLabel1;
        private EFLabelText efLT_AMOUNT;
        private EFDateTimePicker efDTP_MONTH;
        /// <summary>
        /// Shows the chosen code's name; its ValueMember holds the code itself, set by the
        /// drop-down handler.
        /// </summary>
        private EFComboBox efCB_CBHY_CODE;
        private EFLabel efLabel2;
        private EFLabel efLabel3;
        /// <summary>
        /// Its fixed items have the form code,name, and only the first character is sent as the
        /// unit code.
        /// </summary>
        private EFComboBox efCB_BACKLOG_CODE;

        public FormCAHY05()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

        }

        //输入框检查
        private string CheckInputData()
        {
            // A single space is the all-valid sentinel. Each blank field appends its label, so a
            // blank code and unit give " 代码、机组、", and the caller compares the result against " ".
            string strReturn = " ";

            if (efCB_CBHY_CODE.Text.Trim() == "")
            {
                strReturn += "代码、";
            }

            if (efCB_BACKLOG_CODE.Text.Trim() == "")
            {
                strReturn += "机组、";
            }

            // A blank quantity, text that is not a number and a quantity of zero count as missing.
            decimal amount;
            if (efLT_AMOUNT.EFEnterText.Trim() == "" || !decimal.TryParse(efLT_AMOUNT.EFEnterText.Trim(), out amount) || amount == 0)
            {
                strReturn += "数量";
            }

            return strReturn;
        }

        //代码查询
        private void efCB_CODE_NAME_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo inInfo = new EIInfo();


            inInfo.SetColName(1, 1, "CBHY_CODE");
            inInfo.SetColName(1, 2, "CBHY_CODE_NAME");


            inInfo.SetColVal(1, 1, 1, "");
            inInfo.SetColVal(1, 1, 2, "");


            EIInfo outInfo = EITuxedo.CallService("cahy01_inqc", inInfo);

            // A negative flag marks a service failure, and the combo is then left as it was.
            if (outInfo.sys_info.flag < 0)
            {
                System.Windows.Forms.MessageBox.Show(outInfo.sys_info.msg.ToString(),
                    "成本耗用代码查询出错");
                return;
            }

            // Shows the result rows in a pick list placed at the combo's screen rectangle; -1 is
            // treated as no pick and leaves the combo unchanged.
            int z = outInfo.GetDropDownChoice(EFFunction.EFGetRectangle(efCB_CBHY_CODE),
                10);
            if (z != -1)
            {
                efCB_CBHY_CODE.Items.Clear();
                efCB_CBHY_CODE.Items.Add(outInfo.GetColVal(z, "cbhy_code_name"));
                efCB_CBHY_CODE.SelectedIndex = 0;

                // ValueMember serves here as storage for the selected code rather than as a
                // binding member; the F3 handler reads the code back from it.
                efCB_CBHY_CODE.ValueMember = outInfo.GetColVal(z, "cbhy_code");
            }
        }

        private void FormCAHY05_EF_DO_F3(object sender, EF_Args e)
        {
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;
            string strTmp = "";

            strTmp = CheckInputData();

            // Any text beyond the initial space means at least one field failed, and nothing is
            // sent.
            if (strTmp != " ")
            {
                this.EFMsgInfo = strTmp + "不允许为空值！";
                return;
            }

            inInfo.SetColName(1, 1, "CBHY_CODE");
            inInfo.SetColName(1, 2, "WHOLE_BACKLOG_CODE");
            inInfo.SetColName(1, 3, "SHIFT_DATE");
            inInfo.SetColName(1, 4, "AMOUNT");

            inInfo.SetColVal(1, 1, "CBHY_CODE", efCB_CBHY_CODE.ValueMember);
            // Takes the letter before the comma, so "L,LF炉" gives "L".
            inInfo.SetColVal(1, 1, "WHOLE_BACKLOG_CODE", efCB_BACKLOG_CODE.Text.Substring(0, 1));
            // Sends the picker's text, which is in its yyyyMM custom format.
            inInfo.SetColVal(1, 1, "SHIFT_DATE", efDTP_MONTH.Text);
            inInfo.SetColVal(1, 1, "AMOUNT", efLT_AMOUNT.EFEnterText);            

            outInfo = EITuxedo.CallService("cahy05_ins", inInfo);

            // The service message is shown as is, and the success text below is skipped.
            if (outInfo.sys_info.flag < 0)
            {
                this.EFMsgInfo = outInfo.sys_info.msg;
                return;
            }

            this.EFMsgInfo = "成本耗用分摊成功！";
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            efGroupBox1 = new EF.EFGroupBox(components);
            efLabel2 = new EF.EFLabel();
            efLabel1 = new EF.EFLabel();
            efLT_AMOUNT = new EF.EFLabelText();
            efDTP_MONTH = new EF.EFDateTimePicker();
            efCB_CBHY_CODE = new EF.EFComboBox(components);
            efCB_BACKLOG_CODE = new EF.EFComboBox(components);
            efLabel3 = new EF.EFLabel();
            efGroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // efGroupBox1
            // 
            efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            efGroupBox1.Controls.Add(efLabel3);
            efGroupBox1.Controls.Add(efCB_BACKLOG_CODE);
            efGroupBox1.Controls.Add(efLabel2);
            efGroupBox1.Controls.Add(efLabel1);
            efGroupBox1.Controls.Add(efLT_AMOUNT);
            efGroupBox1.Controls.Add(efDTP_MONTH);
            efGroupBox1.Controls.Add(efCB_CBHY_CODE);
            efGroupBox1.Location = new System.Drawing.Point(12, 47);
            efGroupBox1.Name = "efGroupBox1";
            efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            efGroupBox1.Size = new System.Drawing.Size(1000, 618);
            efGroupBox1.TabIndex = 6;
            efGroupBox1.Text = "数据输入区";
            // 
            // efLabel2
            // 
            efLabel2.AutoSize = true;
            efLabel2.BackColor = System.Drawing.Color.Transparent;
            efLabel2.Location = new System.Drawing.Point(552, 176);
            efLabel2.Name = "efLabel2";
            efLabel2.Size = new System.Drawing.Size(29, 12);
            efLabel2.TabIndex = 5;
            efLabel2.Text = "月份";
            // 
            // efLabel1
            // 
            efLabel1.AutoSize = true;
            efLabel1.BackColor = System.Drawing.Color.Transparent;
            efLabel1.Location = new System.Drawing.Point(36, 176);
            efLabel1.Name = "efLabel1";
            efLabel1.Size = new System.Drawing.Size(29, 12);
            efLabel1.TabIndex = 4;
            efLabel1.Text = "代码";
            // 
            // efLT_AMOUNT
            // 
            efLT_AMOUNT.BackColor = System.Drawing.Color.Transparent;
            efLT_AMOUNT.EFArrange = EF.ArrangeMode.Horizontal;
            efLT_AMOUNT.EFCname = "数量";
            efLT_AMOUNT.EFEname = null;
            efLT_AMOUNT.EFEnterText = "";
            efLT_AMOUNT.EFLeaveExpression = ".*";
            efLT_AMOUNT.EFLen = 10;
            efLT_AMOUNT.EFType = EF.ValueType.IntStr;
            efLT_AMOUNT.EFUpperCase = false;
            efLT_AMOUNT.Location = new System.Drawing.Point(807, 172);
            efLT_AMOUNT.Name = "efLT_AMOUNT";
            efLT_AMOUNT.Size = new System.Drawing.Size(134, 21);
            efLT_AMOUNT.TabIndex = 3;
            // 
            // efDTP_MONTH
            // 
            efDTP_MONTH.CustomFormat = "yyyyMM";
            efDTP_MONTH.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            efDTP_MONTH.Location = new System.Drawing.Point(586, 172);
            efDTP_MONTH.Name = "efDTP_MONTH";
            efDTP_MONTH.Size = new System.Drawing.Size(118, 21);
            efDTP_MONTH.TabIndex = 2;
            // 
            // efCB_CBHY_CODE
            // 
            efCB_CBHY_CODE.ColumnName = null;
            efCB_CBHY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            efCB_CBHY_CODE.EFCname = "";
            efCB_CBHY_CODE.EFDropDown = true;
            efCB_CBHY_CODE.FormattingEnabled = true;
            efCB_CBHY_CODE.Location = new System.Drawing.Point(69, 172);
            efCB_CBHY_CODE.Name = "efCB_CBHY_CODE";
            efCB_CBHY_CODE.Size = new System.Drawing.Size(111, 20);
            efCB_CBHY_CODE.SQL = null;
            efCB_CBHY_CODE.TabIndex = 0;
            efCB_CBHY_CODE.UserValue = "";
            efCB_CBHY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(efCB_CODE_NAME_EFDropDownEvent);
            // 
            // efCB_BACKLOG_CODE
            // 
            efCB_BACKLOG_CODE.CodeClass = null;
            efCB_BACKLOG_CODE.ColumnName = null;
            efCB_BACKLOG_CODE.EFCname = "";
            efCB_BACKLOG_CODE.EFDropDown = false;
            efCB_BACKLOG_CODE.FormattingEnabled = true;
            efCB_BACKLOG_CODE.Items.AddRange(new object[] { "B,转炉", "C,连铸", "D,脱S", "L,LF炉", "R,RH炉" });
            efCB_BACKLOG_CODE.Location = new System.Drawing.Point(320, 172);
            efCB_BACKLOG_CODE.Name = "efCB_BACKLOG_CODE";
            efCB_BACKLOG_CODE.Size = new System.Drawing.Size(129, 20);
            efCB_BACKLOG_CODE.SQL = null;
            efCB_BACKLOG_CODE.TabIndex = 6;
            efCB_BACKLOG_CODE.UserValue = "";
            // 
            // efLabel3
            // 
            efLabel3.AutoSize = true;
            efLabel3.BackColor = System.Drawing.Color.Transparent;
            efLabel3.Location = new System.Drawing.Point(284, 176);
            efLabel3.Name = "efLabel3";
            efLabel3.Size = new System.Drawing.Size(29, 12);
            efLabel3.TabIndex = 7;
            efLabel3.Text = "机组";
            // 
            // FormCAHY05
            // 
            ClientSize = new System.Drawing.Size(1024, 768);
            Controls.Add(efGroupBox1);
            Name = "FormCAHY05";
            EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(FormCAHY05_EF_DO_F3);
            Controls.SetChildIndex(efGroupBox1, 0);
            efGroupBox1.ResumeLayout(false);
            efGroupBox1.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

    }
}
