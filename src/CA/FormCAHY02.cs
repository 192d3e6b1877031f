/*
 * Collects one cost-consumption record on a form and submits it to the back-end service cahy02_ins
 * when F3 is pressed. Picking a code name opens a lookup fed by the cahy01_inqc service. That
 * lookup also fills two hidden fields, the code and its version number, which the submit step
 * reads later. Choosing a production unit refills the furnace/caster list with the entries whose
 * first letter matches that unit. Before anything is sent, CheckInputData must report no missing
 * fields. Each submitted combo value is then cut down to the leading key of its "key,label" item.
 */
namespace CA
{
    public class FormCAHY02 : EF.EFForm
    {
        /// <summary> 
        /// 必要的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFLabelText efLT_AMOUNT;
        private EF.EFLabel efLabel1;
        private EF.EFDateTimePicker efDTP_DATE;
        private EF.EFLabel efLabel4;
        private EF.EFComboBox efCB_SHIFT_ID;
        private EF.EFLabel efLabel3;
        private EF.EFComboBox efCB_CREW_ID;
        private EF.EFLabel efLabel2;
        private EF.EFComboBox efCB_CODE_NAME;
        /// <summary>
        /// Hidden and disabled field that holds the version number set by the code-name lookup and
        /// sent as VERSION_NO.
        /// </summary>
        private EF.EFLabelText efLT_VERSION_NO;
        /// <summary>
        /// Hidden and disabled field that holds the consumption code set by the code-name lookup
        /// and sent as CBHY_CODE.
        /// </summary>
        private EF.EFLabelText efLT_CODE;
        private EF.EFComboBox efCB_BACKLOG;
        private EF.EFLabel efLabel5;
        private EF.EFComboBox efCB_MAT_NO;
        private EF.EFLabel efLabel6;

        public FormCAHY02()
        {
            // Builds the controls and wires up the F3 handler and both combo events, so it must
            // run before any handler reads the fields.
            InitializeComponent();
          
        }
        /// <summary>
        /// Appends the name of each missing field to a string that starts as a single space. A
        /// result still equal to " " means every check passed, and that is exactly what the F3
        /// handler tests for. For example, a blank unit and a blank shift give " 机组、班别、".
        /// </summary>
        string CheckInputData()
        {
            string chk_data = " ";
        
            if (this.efCB_CODE_NAME.Text.Trim() == "")
            {
                chk_data = chk_data + "代码、";
            }
            if (this.efCB_BACKLOG.Text.Trim() == "")
            {
                chk_data = chk_data + "机组、";
            }
            if (this.efCB_MAT_NO.Text.Trim() == "")
            {
                chk_data = chk_data + "主键(炉号)、";
            }

            // A blank amount, text that is not a number, and a value that parses to zero, such as
            // 0.00, count as missing.
            decimal amount;
            if (this.efLT_AMOUNT.EFEnterText.Trim() == "" || !decimal.TryParse(this.efLT_AMOUNT.EFEnterText.Trim(), out amount) || amount == 0)
            {
                chk_data = chk_data + "数量、";
            }
            
            if (this.efCB_CREW_ID.Text.Trim() == "")
            {
                chk_data = chk_data + "班次、";
            }
            if (this.efCB_SHIFT_ID.Text.Trim() == "")
            {
                chk_data = chk_data + "班别、";
            }
  
            return chk_data;
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCAHY02_EF_DO_F3(object sender, EF.EF_Args e)
        {
            EI.EIInfo inSrvInfo = new EI.EIInfo();
            EI.EIInfo outSrvInfo;
            string chk_data = "";
           
            int col = 0;
            // Stops before any service call when something is missing, and shows the collected
            // names followed by a not-empty message in the form's message area.
            chk_data = CheckInputData();
            if (chk_data != " ")
            {

                EFMsgInfo = chk_data + "不允许为空值！";
                return;
            }

            // Declares the nine column names in order 1 to 9 by pre-incrementing col. The values
            // are written by name into row 1 only after all the names are declared.
            inSrvInfo.SetColName(1, ++col, "CBHY_CODE");
            inSrvInfo.SetColName(1, ++col, "CBHY_CODE_NAME");
            
            inSrvInfo.SetColName(1, ++col, "WHOLE_BACKLOG_CODE");
            inSrvInfo.SetColName(1, ++col, "CUST_MAT_NO");
           
            inSrvInfo.SetColName(1, ++col, "SHIFT_DATE");
            inSrvInfo.SetColName(1, ++col, "CREW_ID");
            inSrvInfo.SetColName(1, ++col, "SHIFT_ID");
            inSrvInfo.SetColName(1, ++col, "VERSION_NO");
            inSrvInfo.SetColName(1, ++col, "AMOUNT");
           

            inSrvInfo.SetColVal(1, 1, "CBHY_CODE", efLT_CODE.EFEnterText); 
            inSrvInfo.SetColVal(1, 1, "CBHY_CODE_NAME", this.efCB_CODE_NAME.Text);
            // Each combo item has the form "key,label", so only the leading key is sent. That is
            // one letter for the unit, crew and shift, and two characters for the furnace or
            // caster; for example, "L2,2#LF炉" becomes "L2".
            inSrvInfo.SetColVal(1, 1, "WHOLE_BACKLOG_CODE", this.efCB_BACKLOG.Text.Substring(0, 1));
            inSrvInfo.SetColVal(1, 1, "CUST_MAT_NO", this.efCB_MAT_NO.Text.Substring(0,2));
         
            // The picker's custom format is yyyyMMdd, so the date is sent as an eight-digit
            // string.
            inSrvInfo.SetColVal(1, 1, "SHIFT_DATE", this.efDTP_DATE.Text);
            inSrvInfo.SetColVal(1, 1, "CREW_ID", this.efCB_CREW_ID.Text.Substring(0, 1));
            inSrvInfo.SetColVal(1, 1, "SHIFT_ID", this.efCB_SHIFT_ID.Text.Substring(0, 1)); 
            inSrvInfo.SetColVal(1, 1, "VERSION_NO", this.efLT_VERSION_NO.EFEnterText);
            inSrvInfo.SetColVal(1, 1, "AMOUNT", this.efLT_AMOUNT.EFEnterText);

            outSrvInfo = EI.EITuxedo.CallService("cahy02_ins", inSrvInfo); 
            // Any nonzero flag is treated as a failure and its message is shown. Only a flag of 0
            // reports success.
            if (outSrvInfo.sys_info.flag != 0)
            {
                EFMsgInfo = outSrvInfo.sys_info.msg;
                return;

            }
            else
            {
                EFMsgInfo = "新增成功！";
            }




        }
          /// <summary>
          /// Queries every code with empty filter values and shows the rows in a pick list. On a
          /// choice, it replaces the box's items with that one name and copies the code and version
          /// into the hidden fields.
          /// </summary>
          private void efCB_CODE_NAME_EFDropDownEvent(object sender, System.EventArgs e)
        {
            EI.EIInfo inSrvInfo = new EI.EIInfo();
            inSrvInfo.SetColName(1, 1, "CBHY_CODE");
            inSrvInfo.SetColName(1, 2, "CBHY_CODE_NAME");
            
           
                inSrvInfo.SetColVal(1, 1, 1, "");
                inSrvInfo.SetColVal(1, 1, 2, "");

            EI.EIInfo outSrvInfo = EI.EITuxedo.CallService("cahy01_inqc", inSrvInfo);
            // Only a negative flag aborts here, whereas the submit handler treats any nonzero flag
            // as an error.
            if (outSrvInfo.sys_info.flag < 0)
            {
                System.Windows.Forms.MessageBox.Show(outSrvInfo.sys_info.msg.ToString(), "成本耗用代码查询出错");
                return;
            }
            // The code treats -1 as no choice, in which case the box and the hidden fields keep
            // their previous contents.
            int i = outSrvInfo.GetDropDownChoice(EF.EFFunction.EFGetRectangle(this.efCB_CODE_NAME), 10);
            if (i != -1)
            {
                // Clearing first leaves exactly one item, so index 0 selects the chosen name and
                // gives the box non-empty Text for validation.
                this.efCB_CODE_NAME.Items.Clear();
                this.efCB_CODE_NAME.Items.Add(outSrvInfo.GetColVal(i, "cbhy_code_name"));
                this.efCB_CODE_NAME.SelectedIndex = 0;
                efLT_CODE.EFEnterText = outSrvInfo.GetColVal(i, "cbhy_code");
                efLT_VERSION_NO.EFEnterText = outSrvInfo.GetColVal(i, "version_no");
            }
        }

       
         
        /// <summary>
        /// Takes the first letter of the unit item (for example, "C,连铸" gives "C") and replaces the
        /// furnace/caster list with that unit's entries. The designer list holds all nine entries
        /// until a unit is chosen.
        /// </summary>
        private void efCB_BACKLOG_SelectedIndexChanged(object sender, System.EventArgs e)
        {
           
            switch (efCB_BACKLOG.Text.Substring(0,1))
            {
                case "B":
                  
                    this.efCB_MAT_NO.Items.Clear();
                    this.efCB_MAT_NO.Items.Add("B1,1#转炉");
                    this.efCB_MAT_NO.Items.Add("B2,2#转炉");
                    break;
                case "C":
                  this.efCB_MAT_NO.Items.Clear();
                   this.efCB_MAT_NO.Items.Add("C1,1#连铸");
                    this.efCB_MAT_NO.Items.Add("C2,2#连铸" );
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
                // An unrecognised letter leaves the furnace/caster list unchanged.
                default:
                    break;
            }
            
            
        }
        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's container, which owns the controls created with it, but only
            // when the method is called with disposing set to true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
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
            this.efLT_CODE = new EF.EFLabelText();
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
            this.efGroupBox1.Controls.Add(this.efLT_CODE);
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
            this.efGroupBox1.Size = new System.Drawing.Size(998, 614);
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
            this.efCB_MAT_NO.Location = new System.Drawing.Point(704, 117);
            this.efCB_MAT_NO.Name = "efCB_MAT_NO";
            this.efCB_MAT_NO.Size = new System.Drawing.Size(113, 20);
            this.efCB_MAT_NO.SQL = null;
            this.efCB_MAT_NO.TabIndex = 20;
            this.efCB_MAT_NO.UserValue = "";
            // 
            // efLabel6
            // 
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(632, 120);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(65, 12);
            this.efLabel6.TabIndex = 19;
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
            this.efCB_BACKLOG.Location = new System.Drawing.Point(411, 117);
            this.efCB_BACKLOG.Name = "efCB_BACKLOG";
            this.efCB_BACKLOG.Size = new System.Drawing.Size(113, 20);
            this.efCB_BACKLOG.SQL = null;
            this.efCB_BACKLOG.TabIndex = 18;
            this.efCB_BACKLOG.UserValue = "";
            this.efCB_BACKLOG.SelectedIndexChanged += new System.EventHandler(this.efCB_BACKLOG_SelectedIndexChanged);
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(376, 120);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(29, 12);
            this.efLabel5.TabIndex = 17;
            this.efLabel5.Text = "机组";
            // 
            // efLT_VERSION_NO
            // 
            this.efLT_VERSION_NO.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VERSION_NO.EFArrange = EF.ArrangeMode.Both;
            this.efLT_VERSION_NO.EFCname = "";
            this.efLT_VERSION_NO.EFEname = null;
            this.efLT_VERSION_NO.EFEnterText = "";
            this.efLT_VERSION_NO.EFLeaveExpression = ".*";
            this.efLT_VERSION_NO.EFLen = 32767;
            this.efLT_VERSION_NO.EFType = EF.ValueType.All;
            this.efLT_VERSION_NO.EFUpperCase = false;
            this.efLT_VERSION_NO.Enabled = false;
            this.efLT_VERSION_NO.Location = new System.Drawing.Point(229, 426);
            this.efLT_VERSION_NO.Name = "efLT_VERSION_NO";
            this.efLT_VERSION_NO.Size = new System.Drawing.Size(64, 21);
            this.efLT_VERSION_NO.TabIndex = 16;
            this.efLT_VERSION_NO.Visible = false;
            // 
            // efLT_CODE
            // 
            this.efLT_CODE.BackColor = System.Drawing.Color.Transparent;
            this.efLT_CODE.EFArrange = EF.ArrangeMode.Both;
            this.efLT_CODE.EFCname = "";
            this.efLT_CODE.EFEname = null;
            this.efLT_CODE.EFEnterText = "";
            this.efLT_CODE.EFLeaveExpression = ".*";
            this.efLT_CODE.EFLen = 32767;
            this.efLT_CODE.EFType = EF.ValueType.All;
            this.efLT_CODE.EFUpperCase = false;
            this.efLT_CODE.Enabled = false;
            this.efLT_CODE.Location = new System.Drawing.Point(126, 426);
            this.efLT_CODE.Name = "efLT_CODE";
            this.efLT_CODE.Size = new System.Drawing.Size(64, 21);
            this.efLT_CODE.TabIndex = 15;
            this.efLT_CODE.Visible = false;
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(671, 245);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(29, 12);
            this.efLabel4.TabIndex = 14;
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
            this.efCB_SHIFT_ID.Location = new System.Drawing.Point(706, 242);
            this.efCB_SHIFT_ID.Name = "efCB_SHIFT_ID";
            this.efCB_SHIFT_ID.Size = new System.Drawing.Size(113, 20);
            this.efCB_SHIFT_ID.SQL = null;
            this.efCB_SHIFT_ID.TabIndex = 13;
            this.efCB_SHIFT_ID.UserValue = "";
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(376, 249);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(29, 12);
            this.efLabel3.TabIndex = 12;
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
            "3,晚班"});
            this.efCB_CREW_ID.Location = new System.Drawing.Point(411, 246);
            this.efCB_CREW_ID.Name = "efCB_CREW_ID";
            this.efCB_CREW_ID.Size = new System.Drawing.Size(113, 20);
            this.efCB_CREW_ID.SQL = null;
            this.efCB_CREW_ID.TabIndex = 11;
            this.efCB_CREW_ID.UserValue = "";
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(69, 120);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 12);
            this.efLabel2.TabIndex = 10;
            this.efLabel2.Text = "代码名称";
            // 
            // efCB_CODE_NAME
            // 
            this.efCB_CODE_NAME.ColumnName = null;
            this.efCB_CODE_NAME.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_CODE_NAME.DropDownWidth = 400;
            this.efCB_CODE_NAME.EFCname = "";
            this.efCB_CODE_NAME.EFDropDown = true;
            this.efCB_CODE_NAME.FormattingEnabled = true;
            this.efCB_CODE_NAME.Location = new System.Drawing.Point(127, 117);
            this.efCB_CODE_NAME.MaxDropDownItems = 30;
            this.efCB_CODE_NAME.Name = "efCB_CODE_NAME";
            this.efCB_CODE_NAME.Size = new System.Drawing.Size(113, 20);
            this.efCB_CODE_NAME.SQL = null;
            this.efCB_CODE_NAME.TabIndex = 9;
            this.efCB_CODE_NAME.UserValue = "";
            this.efCB_CODE_NAME.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_CODE_NAME_EFDropDownEvent);
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(91, 250);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(29, 12);
            this.efLabel1.TabIndex = 8;
            this.efLabel1.Text = "日期";
            // 
            // efDTP_DATE
            // 
            this.efDTP_DATE.CustomFormat = "yyyyMMdd";
            this.efDTP_DATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.efDTP_DATE.Location = new System.Drawing.Point(126, 246);
            this.efDTP_DATE.Name = "efDTP_DATE";
            this.efDTP_DATE.Size = new System.Drawing.Size(114, 21);
            this.efDTP_DATE.TabIndex = 7;
            // 
            // efLT_AMOUNT
            // 
            this.efLT_AMOUNT.BackColor = System.Drawing.Color.Transparent;
            this.efLT_AMOUNT.EFArrange = EF.ArrangeMode.Both;
            this.efLT_AMOUNT.EFCname = "数量";
            this.efLT_AMOUNT.EFEname = null;
            this.efLT_AMOUNT.EFEnterText = "";
            this.efLT_AMOUNT.EFLeaveExpression = ".*";
            this.efLT_AMOUNT.EFLen = 10;
            this.efLT_AMOUNT.EFType = EF.ValueType.NumberA;
            this.efLT_AMOUNT.EFUpperCase = false;
            this.efLT_AMOUNT.Location = new System.Drawing.Point(93, 375);
            this.efLT_AMOUNT.Name = "efLT_AMOUNT";
            this.efLT_AMOUNT.Size = new System.Drawing.Size(147, 21);
            this.efLT_AMOUNT.TabIndex = 5;
            // 
            // FormCAHY02
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormCAHY02";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY02_EF_DO_F3);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
