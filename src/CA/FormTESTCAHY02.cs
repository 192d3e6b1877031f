/*
 * Collects one material consumption record and sends it to a back-end service. Picking in the
 * code-name box queries the cost code service and lets the user choose one row; that row's code
 * and version go into two hidden fields. Picking a unit narrows the furnace or caster list to that
 * unit's prefix. The F3 action runs insert, which checks the fields with checkData, builds a
 * single-row EIInfo from the key prefix of each selection and shows the service result in
 * EFMsgInfo. A separate F3 pre-handler empties every text and combo box in the group box.
 */
namespace CA
{
    using EF;
    using EI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form behind the data-entry screen; all record state lives in its controls, and no other
    /// fields carry values between calls.
    /// </summary>
    public class FormTESTCAHY02 : EF.EFForm
    {
        private System.ComponentModel.IContainer components = null;
        private EFComboBox efCB_BACKLOG;
        private EFComboBox efCB_CODE_NAME;
        private EFComboBox efCB_CREW_ID;
        /// <summary>
        /// Its items are replaced whenever the unit changes, and each item starts with a
        /// two-character key that insert sends.
        /// </summary>
        private EFComboBox efCB_MAT_NO;
        private EFComboBox efCB_SHIFT_ID;
        private EFDateTimePicker efDTP_DATE;
        private EFGroupBox efGroupBox1;
        private EFLabel efLabel1;
        private EFLabel efLabel2;
        private EFLabel efLabel3;
        private EFLabel efLabel4;
        private EFLabel efLabel5;
        private EFLabel efLabel6;
        private EFLabelText efLT_AMOUNT;
        /// <summary>
        /// Hidden and disabled, so it is set only from the row picked in the code lookup; insert
        /// sends it as CBHY_CODE.
        /// </summary>
        private EFLabelText efLT_CODE;
        /// <summary>
        /// Hidden and disabled like efLT_CODE; it is filled from the picked row's version_no and
        /// sent as VERSION_NO.
        /// </summary>
        private EFLabelText efLT_VERSION_NO;

        /// <summary>
        /// Releases the container that owns the combo and group boxes, but only on an explicit
        /// Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void FormTESTCAHY02_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
        }

        private void FormTESTCAHY02_EF_DO_F3(object sender, EF_Args e)
        {
            // All validation and sending happen in insert.
            this.insert();
        }

        private void FormTESTCAHY02_EF_PRE_DO_F3(object sender, EF_Args e)
        {
            // Only direct children of the group box are cleared. Types are matched by exact full
            // name, so the date picker keeps its value.
            foreach (Control control in this.efGroupBox1.Controls)
            {
                if (control.GetType().ToString() == "EF.EFLabelText")
                {
                    EFLabelText text = (EFLabelText)control;
                    text.EFEnterText = "";
                }
                if (control.GetType().ToString() == "EF.EFComboBox")
                {
                    EFComboBox box = (EFComboBox)control;
                    box.Text = "";
                }
            }
            this.EFMsgInfo = "新增成功";
        }

        private bool checkData()
        {
            if (this.efCB_CODE_NAME.Text.Trim() == "")
            {
                return false;
            }
            if (this.efCB_BACKLOG.Text.Trim() == "")
            {
                return false;
            }
            if (this.efCB_MAT_NO.Text.Trim() == "")
            {
                return false;
            }
            if (this.efCB_CREW_ID.Text.Trim() == "")
            {
                return false;
            }
            if (this.efCB_SHIFT_ID.Text.Trim() == "")
            {
                return false;
            }
            // The amount must be a nonzero number; a negative amount passes.
            decimal amount;
            if ((this.efLT_AMOUNT.EFEnterText.Trim() == "") || !decimal.TryParse(this.efLT_AMOUNT.EFEnterText.Trim(), out amount) || (amount == 0M))
            {
                return false;
            }
            if (this.efLT_CODE.EFEnterText.Trim() == "")
            {
                return false;
            }
            if (this.efLT_VERSION_NO.EFEnterText.Trim() == "")
            {
                return false;
            }
            return true;
        }

        private void efCB_BACKLOG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item text begins with the unit letter: "C,连铸" gives "C", which loads the caster
            // items C1 and C2. Any other letter, or an emptied box, leaves the list as it was.
            if (this.efCB_BACKLOG.Text == "")
            {
                return;
            }
            string str = this.efCB_BACKLOG.Text.Substring(0, 1);
            switch (str)
            {
                case "B":
                    this.efCB_MAT_NO.Items.Clear();
                    this.efCB_MAT_NO.Items.Add("B1,1#转炉");
                    this.efCB_MAT_NO.Items.Add("B2,2#转炉");
                    break;
                case "C":
                    this.efCB_MAT_NO.Items.Clear();
                    this.efCB_MAT_NO.Items.Add("C1,1#连铸");
                    this.efCB_MAT_NO.Items.Add("C2,2#连铸");
                    break;
                case "D":
                    this.efCB_MAT_NO.Items.Clear();
                    this.efCB_MAT_NO.Items.Add("D1,脱S");
                    break;
                case "L":
                    this.efCB_MAT_NO.Items.Clear();
                    this.efCB_MAT_NO.Items.Add("L1,1#LF炉");
                    this.efCB_MAT_NO.Items.Add("L2,2#LF炉");
                    break;
                case "R":
                    this.efCB_MAT_NO.Items.Clear();
                    this.efCB_MAT_NO.Items.Add("R1,1#RH炉");
                    this.efCB_MAT_NO.Items.Add("R2,2#RH炉");
                    break;
            }
        }

        private void efCB_CODE_NAME_SelectedIndexChanged(object sender, EventArgs e)
        {
            EIInfo info = new EIInfo();
            info.SetColName(1, "CBHY_CODE");
            info.SetColName(2, "CBHY_CODE_NAME");
            info.SetColVal(1, 1, "");
            info.SetColVal(1, 2, "");
            EIInfo info2 = EITuxedo.CallService("testcahy01_inqc", info);
            if (info2.sys_info.flag < 0)
            {
                MessageBox.Show(info2.sys_info.msg.ToString(), "成本耗用代码查询出错");
            }
            else
            {
                // Shows the returned rows as a pick list placed at the combo's screen rectangle.
                // It returns the chosen row number, or -1 when nothing is picked; in that case the
                // box and hidden fields stay unchanged.
                int num = info2.GetDropDownChoice(EF.EFFunction.EFGetRectangle(this.efCB_CODE_NAME), 10, new object[0]);
                if (num != -1)
                {
                    // The box is cut down to the one chosen name, so its Text is exactly what
                    // insert sends as CBHY_CODE_NAME.
                    this.efCB_CODE_NAME.SelectedIndexChanged -= new EventHandler(this.efCB_CODE_NAME_SelectedIndexChanged);
                    this.efCB_CODE_NAME.Items.Clear();
                    this.efCB_CODE_NAME.Items.Add(info2.GetColVal(num, "cbhy_code_name"));
                    this.efCB_CODE_NAME.SelectedIndex = 0;
                    this.efCB_CODE_NAME.SelectedIndexChanged += new EventHandler(this.efCB_CODE_NAME_SelectedIndexChanged);
                    this.efLT_CODE.EFEnterText = info2.GetColVal(num, "cbhy_code");
                    this.efLT_VERSION_NO.EFEnterText = info2.GetColVal(num, "version_no");
                }
            }
        }

        private void insert()
        {
            EIInfo Eiinfo = new EIInfo();
            // When checkData fails, nothing is sent and EFMsgInfo is left unchanged.
            if (this.checkData())
            {
                Eiinfo.SetColName(1, 1, "CBHY_CODE");
                Eiinfo.SetColName(1, 2, "CBHY_CODE_NAME");
                Eiinfo.SetColName(1, 3, "WHOLE_BACKLOG_CODE");
                Eiinfo.SetColName(1, 4, "CUST_MAT_NO");
                Eiinfo.SetColName(1, 5, "SHIFT_DATE");
                Eiinfo.SetColName(1, 6, "CREW_ID");
                Eiinfo.SetColName(1, 7, "SHIFT_ID");
                Eiinfo.SetColName(1, 8, "VERSION_NO");
                Eiinfo.SetColName(1, 9, "AMOUNT");
                Eiinfo.SetColVal(1, 1, "CBHY_CODE", this.efLT_CODE.EFEnterText);
                Eiinfo.SetColVal(1, 1, "CBHY_CODE_NAME", this.efCB_CODE_NAME.Text);
                // Only the key before each comma is sent: "L2,2#LF炉" yields CUST_MAT_NO "L2", and
                // "3,丙班" yields SHIFT_ID "3".
                Eiinfo.SetColVal(1, 1, "WHOLE_BACKLOG_CODE", this.efCB_BACKLOG.Text.Substring(0, 1));
                Eiinfo.SetColVal(1, 1, "CUST_MAT_NO", this.efCB_MAT_NO.Text.Substring(0, 2));
                // The picker's custom format makes this an eight-digit yyyyMMdd string.
                Eiinfo.SetColVal(1, 1, "SHIFT_DATE", this.efDTP_DATE.Text);
                Eiinfo.SetColVal(1, 1, "CREW_ID", this.efCB_CREW_ID.Text.Substring(0, 1));
                Eiinfo.SetColVal(1, 1, "SHIFT_ID", this.efCB_SHIFT_ID.Text.Substring(0, 1));
                Eiinfo.SetColVal(1, 1, "VERSION_NO", this.efLT_VERSION_NO.EFEnterText);
                Eiinfo.SetColVal(1, 1, "AMOUNT", this.efLT_AMOUNT.EFEnterText);
                EIInfo info2 = EITuxedo.CallService("", Eiinfo);
                // Any nonzero flag shows the service's own message, whereas the code lookup treats
                // only a negative flag as an error.
                if (info2.sys_info.flag != 0)
                {
                    this.EFMsgInfo = info2.sys_info.msg;
                }
                else
                {
                    this.EFMsgInfo = "新增成功！";
                }
            }
        }

        /// <summary>
        /// Creates the group box and its controls, fills the fixed unit, furnace, crew and shift
        /// lists, hides the two code fields and wires the combo and F3 handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLT_VERSION_NO = new EF.EFLabelText();
            this.efLT_CODE = new EF.EFLabelText();
            this.efLT_AMOUNT = new EF.EFLabelText();
            this.efCB_SHIFT_ID = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efCB_CREW_ID = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efDTP_DATE = new EF.EFDateTimePicker();
            this.efLabel1 = new EF.EFLabel();
            this.efCB_MAT_NO = new EF.EFComboBox(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efCB_BACKLOG = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efCB_CODE_NAME = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efGroupBox1.SuspendLayout();
            base.SuspendLayout();
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efLT_VERSION_NO);
            this.efGroupBox1.Controls.Add(this.efLT_CODE);
            this.efGroupBox1.Controls.Add(this.efLT_AMOUNT);
            this.efGroupBox1.Controls.Add(this.efCB_SHIFT_ID);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efCB_CREW_ID);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efDTP_DATE);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efCB_MAT_NO);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efCB_BACKLOG);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efCB_CODE_NAME);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Location = new System.Drawing.Point(13, 0x30);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new Padding(2, 0x16, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(0x3e5, 0x261);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "efGroupBox1";
            this.efLT_VERSION_NO.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VERSION_NO.EFArrange = ArrangeMode.Width;
            this.efLT_VERSION_NO.EFCname = "";
            this.efLT_VERSION_NO.EFEname = null;
            this.efLT_VERSION_NO.EFEnterText = "";
            this.efLT_VERSION_NO.EFLeaveExpression = ".*";
            this.efLT_VERSION_NO.EFLen = 0x7fff;
            this.efLT_VERSION_NO.EFType = EF.ValueType.STRING;
            this.efLT_VERSION_NO.EFUpperCase = false;
            this.efLT_VERSION_NO.Enabled = false;
            this.efLT_VERSION_NO.Location = new System.Drawing.Point(0xf2, 0x18e);
            this.efLT_VERSION_NO.Name = "efLT_VERSION_NO";
            this.efLT_VERSION_NO.Size = new System.Drawing.Size(0x40, 0x15);
            this.efLT_VERSION_NO.TabIndex = 30;
            this.efLT_VERSION_NO.Visible = false;
            this.efLT_CODE.BackColor = System.Drawing.Color.Transparent;
            this.efLT_CODE.EFArrange = ArrangeMode.Width;
            this.efLT_CODE.EFCname = "";
            this.efLT_CODE.EFEname = null;
            this.efLT_CODE.EFEnterText = "";
            this.efLT_CODE.EFLeaveExpression = ".*";
            this.efLT_CODE.EFLen = 0x7fff;
            this.efLT_CODE.EFType = EF.ValueType.STRING;
            this.efLT_CODE.EFUpperCase = false;
            this.efLT_CODE.Enabled = false;
            this.efLT_CODE.Location = new System.Drawing.Point(0x7c, 0x18e);
            this.efLT_CODE.Name = "efLT_CODE";
            this.efLT_CODE.Size = new System.Drawing.Size(0x40, 0x15);
            this.efLT_CODE.TabIndex = 0x1d;
            this.efLT_CODE.Visible = false;
            this.efLT_AMOUNT.BackColor = System.Drawing.Color.Transparent;
            this.efLT_AMOUNT.EFArrange = ArrangeMode.Width;
            this.efLT_AMOUNT.EFCname = "数量";
            this.efLT_AMOUNT.EFEname = null;
            this.efLT_AMOUNT.EFEnterText = "";
            this.efLT_AMOUNT.EFLeaveExpression = ".*";
            this.efLT_AMOUNT.EFLen = 10;
            this.efLT_AMOUNT.EFType = EF.ValueType.NUMBER;
            this.efLT_AMOUNT.EFUpperCase = false;
            this.efLT_AMOUNT.Location = new System.Drawing.Point(0x5b, 0x12c);
            this.efLT_AMOUNT.Name = "efLT_AMOUNT";
            this.efLT_AMOUNT.Size = new System.Drawing.Size(0x93, 0x15);
            this.efLT_AMOUNT.TabIndex = 0x1c;
            this.efCB_SHIFT_ID.ColumnName = null;
            this.efCB_SHIFT_ID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.efCB_SHIFT_ID.EFCname = "";
            this.efCB_SHIFT_ID.EFDropDown = false;
            this.efCB_SHIFT_ID.FormattingEnabled = true;
            this.efCB_SHIFT_ID.Items.AddRange(new object[] { "1,甲班", "2,乙班", "3,丙班", "4,丁班" });
            this.efCB_SHIFT_ID.Location = new System.Drawing.Point(0x28f, 0xc1);
            this.efCB_SHIFT_ID.Name = "efCB_SHIFT_ID";
            this.efCB_SHIFT_ID.Size = new System.Drawing.Size(0x71, 20);
            this.efCB_SHIFT_ID.SQL = null;
            this.efCB_SHIFT_ID.TabIndex = 0x1b;
            this.efCB_SHIFT_ID.UserValue = "";
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(0x254, 0xc4);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(0x1d, 12);
            this.efLabel4.TabIndex = 0x1a;
            this.efLabel4.Text = "班别";
            this.efCB_CREW_ID.ColumnName = null;
            this.efCB_CREW_ID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.efCB_CREW_ID.EFCname = "";
            this.efCB_CREW_ID.EFDropDown = false;
            this.efCB_CREW_ID.FormattingEnabled = true;
            this.efCB_CREW_ID.Items.AddRange(new object[] { "1,早班", "2,中班", "3,晚班" });
            this.efCB_CREW_ID.Location = new System.Drawing.Point(0x171, 0xc1);
            this.efCB_CREW_ID.Name = "efCB_CREW_ID";
            this.efCB_CREW_ID.Size = new System.Drawing.Size(0x71, 20);
            this.efCB_CREW_ID.SQL = null;
            this.efCB_CREW_ID.TabIndex = 0x19;
            this.efCB_CREW_ID.UserValue = "";
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(0x145, 0xc4);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(0x1d, 12);
            this.efLabel3.TabIndex = 0x18;
            this.efLabel3.Text = "班次";
            this.efDTP_DATE.CustomFormat = "yyyyMMdd";
            this.efDTP_DATE.Format = DateTimePickerFormat.Custom;
            this.efDTP_DATE.Location = new System.Drawing.Point(0x7c, 0xc0);
            this.efDTP_DATE.Name = "efDTP_DATE";
            this.efDTP_DATE.Size = new System.Drawing.Size(0x72, 0x15);
            this.efDTP_DATE.TabIndex = 0x17;
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(0x4e, 0xc4);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(0x1d, 12);
            this.efLabel1.TabIndex = 0x16;
            this.efLabel1.Text = "日期";
            this.efCB_MAT_NO.ColumnName = null;
            this.efCB_MAT_NO.DropDownStyle = ComboBoxStyle.DropDownList;
            this.efCB_MAT_NO.EFCname = "";
            this.efCB_MAT_NO.EFDropDown = false;
            this.efCB_MAT_NO.FormattingEnabled = true;
            this.efCB_MAT_NO.Items.AddRange(new object[] { "B1,1#转炉", "B2,2#转炉", "C1,1#连铸", "C2,2#连铸", "D1,脱S", "L1,1#LF炉", "L2,2#LF炉", "R1,1#RH炉", "R2,2#RH炉" });
            this.efCB_MAT_NO.Location = new System.Drawing.Point(0x28f, 0x53);
            this.efCB_MAT_NO.Name = "efCB_MAT_NO";
            this.efCB_MAT_NO.Size = new System.Drawing.Size(0x71, 20);
            this.efCB_MAT_NO.SQL = null;
            this.efCB_MAT_NO.TabIndex = 0x15;
            this.efCB_MAT_NO.UserValue = "";
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(0x23a, 0x56);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(65, 12);
            this.efLabel6.TabIndex = 20;
            this.efLabel6.Text = "主键(炉号)";
            this.efCB_BACKLOG.ColumnName = null;
            this.efCB_BACKLOG.DropDownStyle = ComboBoxStyle.DropDownList;
            this.efCB_BACKLOG.EFCname = "";
            this.efCB_BACKLOG.EFDropDown = false;
            this.efCB_BACKLOG.FormattingEnabled = true;
            this.efCB_BACKLOG.Items.AddRange(new object[] { "B,转炉", "C,连铸", "D,脱S", "L,LF炉", "R,RH炉" });
            this.efCB_BACKLOG.Location = new System.Drawing.Point(0x171, 0x53);
            this.efCB_BACKLOG.Name = "efCB_BACKLOG";
            this.efCB_BACKLOG.Size = new System.Drawing.Size(0x71, 20);
            this.efCB_BACKLOG.SQL = null;
            this.efCB_BACKLOG.TabIndex = 0x13;
            this.efCB_BACKLOG.UserValue = "";
            this.efCB_BACKLOG.SelectedIndexChanged += new EventHandler(this.efCB_BACKLOG_SelectedIndexChanged);
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(0x145, 0x56);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(0x1d, 12);
            this.efLabel5.TabIndex = 0x12;
            this.efLabel5.Text = "机组";
            this.efCB_CODE_NAME.ColumnName = null;
            this.efCB_CODE_NAME.DropDownStyle = ComboBoxStyle.DropDownList;
            this.efCB_CODE_NAME.DropDownWidth = 400;
            this.efCB_CODE_NAME.EFCname = "";
            this.efCB_CODE_NAME.EFDropDown = true;
            this.efCB_CODE_NAME.FormattingEnabled = true;
            this.efCB_CODE_NAME.Location = new System.Drawing.Point(0x7d, 0x53);
            this.efCB_CODE_NAME.MaxDropDownItems = 30;
            this.efCB_CODE_NAME.Name = "efCB_CODE_NAME";
            this.efCB_CODE_NAME.Size = new System.Drawing.Size(0x71, 20);
            this.efCB_CODE_NAME.SQL = null;
            this.efCB_CODE_NAME.TabIndex = 12;
            this.efCB_CODE_NAME.UserValue = "";
            this.efCB_CODE_NAME.SelectedIndexChanged += new EventHandler(this.efCB_CODE_NAME_SelectedIndexChanged);
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(0x42, 0x56);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(0x35, 12);
            this.efLabel2.TabIndex = 11;
            this.efLabel2.Text = "代码名称";
            base.ClientSize = new System.Drawing.Size(0x400, 0x300);
            base.Controls.Add(this.efGroupBox1);
            base.Location = new System.Drawing.Point(0, 0);
            base.Name = "FormTESTCAHY02";
            base.EF_DO_F3 += new EFButtonBar.EFDoFnEventHandler(this.FormTESTCAHY02_EF_DO_F3);
            base.EF_PRE_DO_F3 += new EFButtonBar.EFDoFnEventHandler(this.FormTESTCAHY02_EF_PRE_DO_F3);
            base.EF_CANCEL_DO_F3 += new EFButtonBar.EFDoFnEventHandler(this.FormTESTCAHY02_EF_CANCEL_DO_F3);
            base.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Every control field is null until InitializeComponent has run here.
        /// </summary>
        public FormTESTCAHY02()
        {
            this.InitializeComponent();
        }
    }
}
