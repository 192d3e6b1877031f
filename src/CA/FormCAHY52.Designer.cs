namespace CA
{
    partial class FormCAHY52
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efCB_MAT_NO = new EF.EFComboBox(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efCB_BACKLOG = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efLT_VERSION_NO = new EF.EFLabelText();
            this.efLabel4 = new EF.EFLabel();
            this.efCB_SHIFT_ID = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efCB_CREW_ID = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efCB_CODE_NAME = new EF.EFComboBox(this.components);
            this.efLabel1 = new EF.EFLabel();
            this.efDTP_DATE = new EF.EFDateTimePicker();
            this.efLT_AMOUNT = new EF.EFLabelText();
            this.efGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efCB_MAT_NO);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efCB_BACKLOG);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efLT_VERSION_NO);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efCB_SHIFT_ID);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efCB_CREW_ID);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efCB_CODE_NAME);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efDTP_DATE);
            this.efGroupBox1.Controls.Add(this.efLT_AMOUNT);
            this.efGroupBox1.Location = new System.Drawing.Point(12, 47);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(998, 618);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "数据输入区";
            // 
            // efCB_MAT_NO
            // 
            this.efCB_MAT_NO.ColumnName = null;
            this.efCB_MAT_NO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_MAT_NO.EFCname = "";
            this.efCB_MAT_NO.EFDropDown = false;
            this.efCB_MAT_NO.FormattingEnabled = true;
            this.efCB_MAT_NO.Items.AddRange(new object[] {
            "B1,1#转炉",
            "B2,2#转炉",
            "C1,1#连铸",
            "C2,2#连铸",
            "D1,脱S",
            "L1,1#LF炉",
            "L2,2#LF炉",
            "R1,1#RH炉",
            "R2,2#RH炉"});
            this.efCB_MAT_NO.Location = new System.Drawing.Point(771, 126);
            this.efCB_MAT_NO.Name = "efCB_MAT_NO";
            this.efCB_MAT_NO.Size = new System.Drawing.Size(113, 20);
            this.efCB_MAT_NO.SQL = null;
            this.efCB_MAT_NO.TabIndex = 30;
            this.efCB_MAT_NO.UserValue = "";
            // 
            // efLabel6
            // 
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(699, 130);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(65, 12);
            this.efLabel6.TabIndex = 29;
            this.efLabel6.Text = "主键(炉号)";
            // 
            // efCB_BACKLOG
            // 
            this.efCB_BACKLOG.ColumnName = null;
            this.efCB_BACKLOG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_BACKLOG.EFCname = "";
            this.efCB_BACKLOG.EFDropDown = false;
            this.efCB_BACKLOG.FormattingEnabled = true;
            this.efCB_BACKLOG.Items.AddRange(new object[] {
            "B,转炉",
            "C,连铸",
            "D,脱S",
            "L,LF炉",
            "R,RH炉"});
            this.efCB_BACKLOG.Location = new System.Drawing.Point(476, 126);
            this.efCB_BACKLOG.Name = "efCB_BACKLOG";
            this.efCB_BACKLOG.Size = new System.Drawing.Size(113, 20);
            this.efCB_BACKLOG.SQL = null;
            this.efCB_BACKLOG.TabIndex = 28;
            this.efCB_BACKLOG.UserValue = "";
            this.efCB_BACKLOG.SelectedIndexChanged += new System.EventHandler(this.efCB_BACKLOG_SelectedIndexChanged);
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(443, 130);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(29, 12);
            this.efLabel5.TabIndex = 27;
            this.efLabel5.Text = "机组";
            // 
            // efLT_VERSION_NO
            // 
            this.efLT_VERSION_NO.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VERSION_NO.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_VERSION_NO.EFCname = "";
            this.efLT_VERSION_NO.EFEname = null;
            this.efLT_VERSION_NO.EFEnterText = "";
            this.efLT_VERSION_NO.EFLeaveExpression = ".*";
            this.efLT_VERSION_NO.EFLen = 32767;
            this.efLT_VERSION_NO.EFType = EF.ValueType.String;
            this.efLT_VERSION_NO.EFUpperCase = false;
            this.efLT_VERSION_NO.Location = new System.Drawing.Point(428, 387);
            this.efLT_VERSION_NO.Name = "efLT_VERSION_NO";
            this.efLT_VERSION_NO.Size = new System.Drawing.Size(89, 21);
            this.efLT_VERSION_NO.TabIndex = 26;
            this.efLT_VERSION_NO.Visible = false;
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(736, 254);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(29, 12);
            this.efLabel4.TabIndex = 25;
            this.efLabel4.Text = "班别";
            // 
            // efCB_SHIFT_ID
            // 
            this.efCB_SHIFT_ID.ColumnName = null;
            this.efCB_SHIFT_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_SHIFT_ID.EFCname = "";
            this.efCB_SHIFT_ID.EFDropDown = false;
            this.efCB_SHIFT_ID.FormattingEnabled = true;
            this.efCB_SHIFT_ID.Items.AddRange(new object[] {
            "1,甲班",
            "2,乙班",
            "3,丙班",
            "4,丁班"});
            this.efCB_SHIFT_ID.Location = new System.Drawing.Point(771, 251);
            this.efCB_SHIFT_ID.Name = "efCB_SHIFT_ID";
            this.efCB_SHIFT_ID.Size = new System.Drawing.Size(113, 20);
            this.efCB_SHIFT_ID.SQL = null;
            this.efCB_SHIFT_ID.TabIndex = 24;
            this.efCB_SHIFT_ID.UserValue = "";
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(441, 258);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(29, 12);
            this.efLabel3.TabIndex = 23;
            this.efLabel3.Text = "班次";
            // 
            // efCB_CREW_ID
            // 
            this.efCB_CREW_ID.ColumnName = null;
            this.efCB_CREW_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_CREW_ID.EFCname = "";
            this.efCB_CREW_ID.EFDropDown = false;
            this.efCB_CREW_ID.FormattingEnabled = true;
            this.efCB_CREW_ID.Items.AddRange(new object[] {
            "1,早班",
            "2,中班",
            "3,夜班"});
            this.efCB_CREW_ID.Location = new System.Drawing.Point(476, 255);
            this.efCB_CREW_ID.Name = "efCB_CREW_ID";
            this.efCB_CREW_ID.Size = new System.Drawing.Size(113, 20);
            this.efCB_CREW_ID.SQL = null;
            this.efCB_CREW_ID.TabIndex = 22;
            this.efCB_CREW_ID.UserValue = "";
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(134, 129);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 12);
            this.efLabel2.TabIndex = 21;
            this.efLabel2.Text = "代码名称";
            // 
            // efCB_CODE_NAME
            // 
            this.efCB_CODE_NAME.ColumnName = null;
            this.efCB_CODE_NAME.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_CODE_NAME.DropDownWidth = 40;
            this.efCB_CODE_NAME.EFCname = "";
            this.efCB_CODE_NAME.EFDropDown = true;
            this.efCB_CODE_NAME.FormattingEnabled = true;
            this.efCB_CODE_NAME.Location = new System.Drawing.Point(192, 126);
            this.efCB_CODE_NAME.Name = "efCB_CODE_NAME";
            this.efCB_CODE_NAME.Size = new System.Drawing.Size(113, 20);
            this.efCB_CODE_NAME.SQL = null;
            this.efCB_CODE_NAME.TabIndex = 20;
            this.efCB_CODE_NAME.UserValue = "";
            this.efCB_CODE_NAME.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_CODE_NAME_EFDropDownEvent);
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(156, 259);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(29, 12);
            this.efLabel1.TabIndex = 19;
            this.efLabel1.Text = "日期";
            // 
            // efDTP_DATE
            // 
            this.efDTP_DATE.CustomFormat = "yyyyMMdd";
            this.efDTP_DATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.efDTP_DATE.Location = new System.Drawing.Point(191, 255);
            this.efDTP_DATE.Name = "efDTP_DATE";
            this.efDTP_DATE.Size = new System.Drawing.Size(114, 21);
            this.efDTP_DATE.TabIndex = 18;
            // 
            // efLT_AMOUNT
            // 
            this.efLT_AMOUNT.BackColor = System.Drawing.Color.Transparent;
            this.efLT_AMOUNT.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_AMOUNT.EFCname = "数量";
            this.efLT_AMOUNT.EFEname = null;
            this.efLT_AMOUNT.EFEnterText = "";
            this.efLT_AMOUNT.EFLeaveExpression = ".*";
            this.efLT_AMOUNT.EFLen = 10;
            this.efLT_AMOUNT.EFType = EF.ValueType.Number;
            this.efLT_AMOUNT.EFUpperCase = false;
            this.efLT_AMOUNT.Location = new System.Drawing.Point(158, 384);
            this.efLT_AMOUNT.Name = "efLT_AMOUNT";
            this.efLT_AMOUNT.Size = new System.Drawing.Size(147, 21);
            this.efLT_AMOUNT.TabIndex = 17;
            // 
            // FormCAHY52
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormCAHY52";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY02_EF_DO_F3);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private EF.EFGroupBox efGroupBox1;
        private EF.EFLabel efLabel4;
        private EF.EFComboBox efCB_SHIFT_ID;
        private EF.EFLabel efLabel3;
        private EF.EFComboBox efCB_CREW_ID;
        private EF.EFLabel efLabel2;
        private EF.EFComboBox efCB_CODE_NAME;
        private EF.EFLabel efLabel1;
        private EF.EFDateTimePicker efDTP_DATE;
        private EF.EFLabelText efLT_AMOUNT;
        private EF.EFLabelText efLT_VERSION_NO;
        private EF.EFComboBox efCB_MAT_NO;
        private EF.EFLabel efLabel6;
        private EF.EFComboBox efCB_BACKLOG;
        private EF.EFLabel efLabel5;
    }
}
