/*
 * Maintains a table of consumption codes through four back-end services (query, insert, update and
 * delete), each fed by an EIInfo block whose column names and first-row values are set one by one.
 * The function keys drive the flow. F2 searches with the two criteria boxes, and F3 inserts from
 * the input area. F4 first copies the current grid row into the input area and locks the code,
 * then updates, and F5 deletes the current row. Clicking a row checks it alone and fills the input
 * area, which is how a record is picked before F4 or F5, and after each successful change the grid
 * is reloaded through Query and left with only the checkbox column editable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EF;
using EI;
using C1.Win.C1FlexGrid;

namespace CA
{
    public class FormCAHY01 : EFForm
    {
        /// <summary>
        /// Container that Dispose releases; the designer registers the group boxes, grid and combo
        /// boxes with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFLabelText efLT_code;
        private EF.EFLabelText efLT_code_name;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFGrid efGrid1;
        private EF.EFGroupBox efGroupBox3;
        private EF.EFLabelText efLT_IN_VERSION;
        private EF.EFLabelText efLT_IN_MODIFY_TIME;
        private EF.EFLabelText efLT_IN_MODIFY_USER;
        private EF.EFLabelText efLT_IN_PRICE;
        private EF.EFLabelText efLT_IN_UNIT;
        private EF.EFLabelText efLT_IN_CODE_NAME;
        private EF.EFLabelText efLT_IN_CODE;
        private EF.EFLabel efLabel1;
        private EF.EFComboBox efComboBox1;
        private EF.EFComboBox efComboBox2;
        private EF.EFLabel efLabel2;
        protected EF.EFFormAction _formAction;
       
        //**************************************** Designer 自动产生**********************************************//
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true; a finalizer call skips them and
            // goes straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //*******************************************************************************************************//

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCAHY01));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLT_code_name = new EF.EFLabelText();
            this.efLT_code = new EF.EFLabelText();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.efComboBox2 = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLT_IN_VERSION = new EF.EFLabelText();
            this.efLT_IN_MODIFY_TIME = new EF.EFLabelText();
            this.efLT_IN_MODIFY_USER = new EF.EFLabelText();
            this.efLT_IN_PRICE = new EF.EFLabelText();
            this.efLT_IN_UNIT = new EF.EFLabelText();
            this.efLT_IN_CODE_NAME = new EF.EFLabelText();
            this.efLT_IN_CODE = new EF.EFLabelText();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efLT_code_name);
            this.efGroupBox1.Controls.Add(this.efLT_code);
            this.efGroupBox1.Location = new System.Drawing.Point(12, 46);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(1000, 53);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efLT_code_name
            // 
            this.efLT_code_name.BackColor = System.Drawing.Color.Transparent;
            this.efLT_code_name.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_code_name.EFCname = "代码名称";
            this.efLT_code_name.EFEname = null;
            this.efLT_code_name.EFEnterText = "";
            this.efLT_code_name.EFLeaveExpression = ".*";
            this.efLT_code_name.EFLen = 32767;
            this.efLT_code_name.EFType = EF.ValueType.Char;
            this.efLT_code_name.EFUpperCase = false;
            this.efLT_code_name.Location = new System.Drawing.Point(297, 25);
            this.efLT_code_name.Name = "efLT_code_name";
            this.efLT_code_name.Size = new System.Drawing.Size(298, 21);
            this.efLT_code_name.TabIndex = 1;
            // 
            // efLT_code
            // 
            this.efLT_code.BackColor = System.Drawing.Color.Transparent;
            this.efLT_code.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_code.EFCname = "代码";
            this.efLT_code.EFEname = null;
            this.efLT_code.EFEnterText = "";
            this.efLT_code.EFLeaveExpression = ".*";
            this.efLT_code.EFLen = 18;
            this.efLT_code.EFType = EF.ValueType.Char;
            this.efLT_code.EFUpperCase = true;
            this.efLT_code.Location = new System.Drawing.Point(72, 25);
            this.efLT_code.Name = "efLT_code";
            this.efLT_code.Size = new System.Drawing.Size(137, 21);
            this.efLT_code.TabIndex = 0;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(12, 105);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(1000, 368);
            this.efGroupBox2.TabIndex = 7;
            this.efGroupBox2.Text = "成本耗用代码信息区";
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 11;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 10;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(5, 25);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(993, 338);
            this.efGrid1.TabIndex = 0;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.efComboBox2);
            this.efGroupBox3.Controls.Add(this.efLabel2);
            this.efGroupBox3.Controls.Add(this.efLabel1);
            this.efGroupBox3.Controls.Add(this.efComboBox1);
            this.efGroupBox3.Controls.Add(this.efLT_IN_VERSION);
            this.efGroupBox3.Controls.Add(this.efLT_IN_MODIFY_TIME);
            this.efGroupBox3.Controls.Add(this.efLT_IN_MODIFY_USER);
            this.efGroupBox3.Controls.Add(this.efLT_IN_PRICE);
            this.efGroupBox3.Controls.Add(this.efLT_IN_UNIT);
            this.efGroupBox3.Controls.Add(this.efLT_IN_CODE_NAME);
            this.efGroupBox3.Controls.Add(this.efLT_IN_CODE);
            this.efGroupBox3.Location = new System.Drawing.Point(12, 479);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox3.Size = new System.Drawing.Size(998, 180);
            this.efGroupBox3.TabIndex = 8;
            this.efGroupBox3.Text = "数据输入区";
            // 
            // efComboBox2
            // 
            this.efComboBox2.ColumnName = null;
            this.efComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = false;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Items.AddRange(new object[] {
            "熔剂",
            "合金",
            "废钢"});
            this.efComboBox2.Location = new System.Drawing.Point(685, 140);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(121, 20);
            this.efComboBox2.SQL = null;
            this.efComboBox2.TabIndex = 11;
            this.efComboBox2.UserValue = "";
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(627, 143);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 12);
            this.efLabel2.TabIndex = 10;
            this.efLabel2.Text = "物料区分";
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(345, 92);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(59, 12);
            this.efLabel1.TabIndex = 9;
            this.efLabel1.Text = "送ERP标志";
            // 
            // efComboBox1
            // 
            this.efComboBox1.ColumnName = null;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = false;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(405, 89);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(142, 20);
            this.efComboBox1.SQL = null;
            this.efComboBox1.TabIndex = 8;
            this.efComboBox1.UserValue = "";
            // 
            // efLT_IN_VERSION
            // 
            this.efLT_IN_VERSION.BackColor = System.Drawing.Color.Transparent;
            this.efLT_IN_VERSION.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_IN_VERSION.EFCname = "版本号";
            this.efLT_IN_VERSION.EFEname = null;
            this.efLT_IN_VERSION.EFEnterText = "";
            this.efLT_IN_VERSION.EFLeaveExpression = ".*";
            this.efLT_IN_VERSION.EFLen = 32767;
            this.efLT_IN_VERSION.EFType = EF.ValueType.Char;
            this.efLT_IN_VERSION.EFUpperCase = false;
            this.efLT_IN_VERSION.Enabled = false;
            this.efLT_IN_VERSION.Location = new System.Drawing.Point(74, 143);
            this.efLT_IN_VERSION.Name = "efLT_IN_VERSION";
            this.efLT_IN_VERSION.Size = new System.Drawing.Size(152, 21);
            this.efLT_IN_VERSION.TabIndex = 6;
            // 
            // efLT_IN_MODIFY_TIME
            // 
            this.efLT_IN_MODIFY_TIME.BackColor = System.Drawing.Color.Transparent;
            this.efLT_IN_MODIFY_TIME.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_IN_MODIFY_TIME.EFCname = "修改时间";
            this.efLT_IN_MODIFY_TIME.EFEname = null;
            this.efLT_IN_MODIFY_TIME.EFEnterText = "";
            this.efLT_IN_MODIFY_TIME.EFLeaveExpression = ".*";
            this.efLT_IN_MODIFY_TIME.EFLen = 32767;
            this.efLT_IN_MODIFY_TIME.EFType = EF.ValueType.Char;
            this.efLT_IN_MODIFY_TIME.EFUpperCase = false;
            this.efLT_IN_MODIFY_TIME.Enabled = false;
            this.efLT_IN_MODIFY_TIME.Location = new System.Drawing.Point(624, 89);
            this.efLT_IN_MODIFY_TIME.Name = "efLT_IN_MODIFY_TIME";
            this.efLT_IN_MODIFY_TIME.Size = new System.Drawing.Size(192, 21);
            this.efLT_IN_MODIFY_TIME.TabIndex = 5;
            // 
            // efLT_IN_MODIFY_USER
            // 
            this.efLT_IN_MODIFY_USER.BackColor = System.Drawing.Color.Transparent;
            this.efLT_IN_MODIFY_USER.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_IN_MODIFY_USER.EFCname = "修改人";
            this.efLT_IN_MODIFY_USER.EFEname = null;
            this.efLT_IN_MODIFY_USER.EFEnterText = "";
            this.efLT_IN_MODIFY_USER.EFLeaveExpression = ".*";
            this.efLT_IN_MODIFY_USER.EFLen = 32767;
            this.efLT_IN_MODIFY_USER.EFType = EF.ValueType.Char;
            this.efLT_IN_MODIFY_USER.EFUpperCase = false;
            this.efLT_IN_MODIFY_USER.Enabled = false;
            this.efLT_IN_MODIFY_USER.Location = new System.Drawing.Point(347, 143);
            this.efLT_IN_MODIFY_USER.Name = "efLT_IN_MODIFY_USER";
            this.efLT_IN_MODIFY_USER.Size = new System.Drawing.Size(200, 21);
            this.efLT_IN_MODIFY_USER.TabIndex = 4;
            // 
            // efLT_IN_PRICE
            // 
            this.efLT_IN_PRICE.BackColor = System.Drawing.Color.Transparent;
            this.efLT_IN_PRICE.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_IN_PRICE.EFCname = "单价";
            this.efLT_IN_PRICE.EFEname = null;
            this.efLT_IN_PRICE.EFEnterText = "";
            this.efLT_IN_PRICE.EFLeaveExpression = ".*";
            this.efLT_IN_PRICE.EFLen = 10;
            this.efLT_IN_PRICE.EFType = EF.ValueType.Number;
            this.efLT_IN_PRICE.EFUpperCase = false;
            this.efLT_IN_PRICE.Location = new System.Drawing.Point(86, 89);
            this.efLT_IN_PRICE.Name = "efLT_IN_PRICE";
            this.efLT_IN_PRICE.Size = new System.Drawing.Size(140, 21);
            this.efLT_IN_PRICE.TabIndex = 3;
            // 
            // efLT_IN_UNIT
            // 
            this.efLT_IN_UNIT.BackColor = System.Drawing.Color.Transparent;
            this.efLT_IN_UNIT.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_IN_UNIT.EFCname = "计量单位";
            this.efLT_IN_UNIT.EFEname = null;
            this.efLT_IN_UNIT.EFEnterText = "";
            this.efLT_IN_UNIT.EFLeaveExpression = ".*";
            this.efLT_IN_UNIT.EFLen = 6;
            this.efLT_IN_UNIT.EFType = EF.ValueType.Char;
            this.efLT_IN_UNIT.EFUpperCase = false;
            this.efLT_IN_UNIT.Location = new System.Drawing.Point(624, 35);
            this.efLT_IN_UNIT.Name = "efLT_IN_UNIT";
            this.efLT_IN_UNIT.Size = new System.Drawing.Size(192, 21);
            this.efLT_IN_UNIT.TabIndex = 2;
            // 
            // efLT_IN_CODE_NAME
            // 
            this.efLT_IN_CODE_NAME.BackColor = System.Drawing.Color.Transparent;
            this.efLT_IN_CODE_NAME.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_IN_CODE_NAME.EFCname = "代码名称";
            this.efLT_IN_CODE_NAME.EFEname = null;
            this.efLT_IN_CODE_NAME.EFEnterText = "";
            this.efLT_IN_CODE_NAME.EFLeaveExpression = ".*";
            this.efLT_IN_CODE_NAME.EFLen = 50;
            this.efLT_IN_CODE_NAME.EFType = EF.ValueType.Char;
            this.efLT_IN_CODE_NAME.EFUpperCase = false;
            this.efLT_IN_CODE_NAME.Location = new System.Drawing.Point(347, 25);
            this.efLT_IN_CODE_NAME.Name = "efLT_IN_CODE_NAME";
            this.efLT_IN_CODE_NAME.Size = new System.Drawing.Size(200, 21);
            this.efLT_IN_CODE_NAME.TabIndex = 1;
            // 
            // efLT_IN_CODE
            // 
            this.efLT_IN_CODE.BackColor = System.Drawing.Color.Transparent;
            this.efLT_IN_CODE.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_IN_CODE.EFCname = "代码";
            this.efLT_IN_CODE.EFEname = null;
            this.efLT_IN_CODE.EFEnterText = "";
            this.efLT_IN_CODE.EFLeaveExpression = ".*";
            this.efLT_IN_CODE.EFLen = 18;
            this.efLT_IN_CODE.EFType = EF.ValueType.Char;
            this.efLT_IN_CODE.EFUpperCase = false;
            this.efLT_IN_CODE.Location = new System.Drawing.Point(86, 35);
            this.efLT_IN_CODE.Name = "efLT_IN_CODE";
            this.efLT_IN_CODE.Size = new System.Drawing.Size(140, 21);
            this.efLT_IN_CODE.TabIndex = 0;
            // 
            // FormCAHY01
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox3);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormCAHY01";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY01_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY01_EF_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY01_EF_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY01_EF_DO_F2);
            this.Load += new System.EventHandler(this.FormCAHY01_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY01_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormCAHY01_EF_CANCEL_DO_F4);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox3, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox3.ResumeLayout(false);
            this.efGroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        //--------------------------------------------------------------
        public FormCAHY01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tags the checkbox column with UserData 1 so SetEdit_EFGrid can tell it apart; the other
        /// columns keep null UserData, which Convert.ToInt32 reads as 0.
        /// </summary>
        private void InitUserData_efGrid(EFGrid efGrid)
        {
            efGrid.Cols["check_option"].UserData = 1;                                                   /*1, 勾选框, 2, 左对齐, 3, 右对齐 */
        }

        /// <summary>
        /// Sets AllowEditing per column by mode, skipping column 0: mode 1 locks all columns, 2
        /// unlocks all, 3 locks columns tagged 2 or 3, and 4 unlocks only columns tagged 1. With
        /// only check_option tagged, mode 4 leaves just the checkbox editable. Any other flag value
        /// changes nothing.
        /// </summary>
        private void SetEdit_EFGrid(Int32 flag, EFGrid efGrid)
        {
            Int32 i;
            int iFlag;
            iFlag = flag;

            switch (iFlag)
            {
                case 1:
                    for (i = 1; i < efGrid.EFCols; i++)
                    {
                        efGrid.Cols[i].AllowEditing = false;
                    }
                    return;

                case 2:
                    for (i = 1; i < efGrid.EFCols; i++)                         /*全部可编辑 */
                    {
                        efGrid.Cols[i].AllowEditing = true;
                    }
                    return;

                case 3:
                    for (i = 1; i < efGrid.EFCols; i++)
                    {
                        // Untagged columns read as 0 here and so stay editable in this mode.
                        if (System.Convert.ToInt32(efGrid.Cols[i].UserData) == 2 || System.Convert.ToInt32(efGrid.Cols[i].UserData) == 3)      /*左、右对齐不可编辑 */
                        {
                            efGrid.Cols[i].AllowEditing = false;
                        }
                        else
                        {
                            efGrid.Cols[i].AllowEditing = true;
                        }
                    }
                    return;

                case 4:
                    for (i = 1; i < efGrid1.EFCols; i++) /*仅勾选框可编辑 */
                    {
                        if (System.Convert.ToInt32(efGrid.Cols[i].UserData) == 1)
                        {
                            efGrid.Cols[i].AllowEditing = true;
                        }
                        else
                        {
                            efGrid.Cols[i].AllowEditing = false;
                        }
                    }
                    return;
            }

        } 
        //--------------------------------------------------------------

        /*--- 查询  Function -------------------------------------------------------------*/
        private void Query(string cbhy_code, string cbhy_code_name)
        {
            // EIInfo is addressed by block, row and column; both criteria go into block 1, row 1,
            // so the column numbers in SetColVal must match the names set just before.
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;
            int i;

            inInfo.SetColName(1, 1, "CBHY_CODE");
            inInfo.SetColName(1, 2, "CBHY_CODE_NAME");

            inInfo.SetColVal(1, 1, 1, cbhy_code);
            inInfo.SetColVal(1, 1, 2, cbhy_code_name);

            // Empty strings are passed as they are; what an empty criterion matches is decided by
            // the service.
            outInfo = EITuxedo.CallService("cahy01_inq", inInfo);

            // A nonzero flag is treated as failure: the service message is shown and the grid is
            // cut back to its header row, so rows from an earlier search do not remain.
            if (outInfo.sys_info.flag != 0)
            {
                EFMsgInfo = outInfo.sys_info.msg;
                efGrid1.Rows.Count = 1;
            }
            else
            {
                // GetBlockVal refills the grid from the reply, so column settings are reapplied
                // afterwards. The "选择" column is made editable, and ERP_FLAG gets a DataMap so
                // each stored flag value is displayed as its mapped text.
                outInfo.GetBlockVal(efGrid1);

                for (i = 0; i < efGrid1.Cols.Count; i++)
                {
                    if (efGrid1.Cols[i].Caption == "选择")
                    {
                        efGrid1.Cols[i].AllowEditing = true;
                    }
                    else if (efGrid1.Cols[i].Name == "ERP_FLAG")
                    {
                        efGrid1.Cols[i].DataMap = psSource.ERPFlag();
                    }
                }

                // Row 0 is the header, so a count of 1 means the service returned no data rows.
                if (efGrid1.Rows.Count <= 1)
                {
                    EFMsgInfo = "没有查询到数据！";
                }
            }
        }

        /* -- 输入校验 ----------------------------------------------------------------*/
        private string CheckInputData()
        {
            // Collects the names of missing required fields. It starts as a single space, so
            // callers compare against " " to mean nothing is missing. For example, an empty code
            // and unit give " 代码、计量单位、", which the caller shows followed by "不允许为空值！".
            string head;

            head = " ";

            if (efLT_IN_CODE.EFEnterText.Trim() == "")
            {
                head = head + "代码、";
            }

            if (efLT_IN_CODE_NAME.EFEnterText.Trim() == "")
            {
                head = head + "代码名称、";
            }

            if (efLT_IN_UNIT.EFEnterText.Trim() == "")
            {
                head = head + "计量单位、";
            }

            // A price that is blank, not a number, or zero counts as missing.
            Decimal price;
            if (efLT_IN_PRICE.EFEnterText.Trim() == "" || !Decimal.TryParse(efLT_IN_PRICE.EFEnterText.Trim(), out price) || price == 0)
            {
                head = head + "单价、";
            }

            // The two combo-box checks end with "!" rather than "、" as separator.
            if (efComboBox1.Text == "")                                     /*  送ERP标志 	*/
            {
                head = head + "送ERP标志!";
            }

            if (efComboBox2.Text == "")                                     /*  物料区分 		*/
            {
                head = head + "物料区分!";
            }

            return (head);
        }
        /*--- 增加  Function -------------------------------------------------------------*/
        private Int32 Insert()
        {
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;

            string head;
            string Flag;
            string iFlag;

            head = "";
            Flag = "";
            iFlag = "";

            head = CheckInputData();

            if (head != " ")
            {
                EFMsgInfo = head + "不允许为空值！";
                return -1;
            }

            // The ERP flag is sent as "1" only when the text is exactly "是". Any other text
            // becomes "0", including text typed into this combo box, which is not set to
            // DropDownList.
            if (efComboBox1.Text == "是")
            {
                Flag = "1";
            }
            else
            {
                Flag = "0";
            }

            if (efComboBox2.Text == "")
            {
                EFMsgInfo = "请选择物料区分[溶剂或合金]！";
                return -1;
            }

            // The material category is sent as the combo box's display text itself.
            iFlag = efComboBox2.Text;

            inInfo.SetColName(1, 1, "CBHY_CODE");
            inInfo.SetColName(1, 2, "CBHY_CODE_NAME");
            inInfo.SetColName(1, 3, "UNIT");
            inInfo.SetColName(1, 4, "UNIT_PRICE");
            inInfo.SetColName(1, 5, "ERP_FLAG");
            inInfo.SetColName(1, 6, "MAT_CODE");

            inInfo.SetColVal(1, 1, 1, efLT_IN_CODE.EFEnterText);
            inInfo.SetColVal(1, 1, 2, efLT_IN_CODE_NAME.EFEnterText);
            inInfo.SetColVal(1, 1, 3, efLT_IN_UNIT.EFEnterText);
            inInfo.SetColVal(1, 1, 4, efLT_IN_PRICE.EFEnterText);
            inInfo.SetColVal(1, 1, 5, Flag);
            inInfo.SetColVal(1, 1, 6, iFlag);

            outInfo = EITuxedo.CallService("cahy01_ins", inInfo);

            if (outInfo.sys_info.flag != 0)
            {
                EFMsgInfo = outInfo.sys_info.msg;
                return -1;
            }

            // On success the grid is reloaded with empty criteria; the F3 handler then applies
            // editing mode 4.
            Query("", "");

            return (0);
        }
        /*--- 修改  Function -------------------------------------------------------------*/
        private Int32 Update_Data()
        {
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;

            string head;
            string Flag;

            head = "";
            Flag = "";

            head = CheckInputData();

            if (head != " ")
            {
                EFMsgInfo = head + "不允许为空值！";
                return -1;
            }

            if (efComboBox1.Text == "是")
            {
                Flag = "1";
            }
            else
            {
                Flag = "0";
            }

            if (efComboBox2.Text == "")
            {
                EFMsgInfo = "请选择物料区分[溶剂或合金]！";
                return -1;
            }

            inInfo.SetColName(1, 1, "CBHY_CODE");
            inInfo.SetColName(1, 2, "CBHY_CODE_NAME");
            inInfo.SetColName(1, 3, "UNIT");
            inInfo.SetColName(1, 4, "UNIT_PRICE");
            // The version number comes from the read-only version box, which is filled from the
            // grid's version_no when a row is clicked or F4 starts.
            inInfo.SetColName(1, 5, "VERSION_NO");
            inInfo.SetColName(1, 6, "ERP_FLAG");
            inInfo.SetColName(1, 7, "MAT_CODE");
            
            inInfo.SetColVal(1, 1, 1, efLT_IN_CODE.EFEnterText);
            inInfo.SetColVal(1, 1, 2, efLT_IN_CODE_NAME.EFEnterText);
            inInfo.SetColVal(1, 1, 3, efLT_IN_UNIT.EFEnterText);
            inInfo.SetColVal(1, 1, 4, efLT_IN_PRICE.EFEnterText);
            inInfo.SetColVal(1, 1, 5, efLT_IN_VERSION.EFEnterText);
            inInfo.SetColVal(1, 1, 6, Flag);
            inInfo.SetColVal(1, 1, 7, efComboBox2.Text.Trim());

            outInfo = EITuxedo.CallService("cahy01_upd", inInfo);

            if (outInfo.sys_info.flag != 0)
            {
                EFMsgInfo = outInfo.sys_info.msg;
                return -1;
            }
            // Reloads using the edited code and name as criteria rather than the search boxes. The
            // grid then holds what the service returns for those values, not the earlier search.
            Query(efLT_IN_CODE.EFEnterText, efLT_IN_CODE_NAME.EFEnterText);
            return (0);
        }
        /*--- 删除  Function -------------------------------------------------------------*/
        private Int32 DeleteData(EF.EFGrid efGrid)
        {
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;

            inInfo.SetColName(1, 1, "CBHY_CODE");
            inInfo.SetColName(1, 2, "VERSION_NO");

            // Deletes by the grid's current row (efGrid.Row), not by scanning the check column;
            // efGrid1_Click makes the clicked row both current and checked. The row's version_no
            // is sent along with its code.
            inInfo.SetColVal(1, 1, 1, efGrid[efGrid.Row, "cbhy_code"].ToString());
            inInfo.SetColVal(1, 1, 2, efGrid[efGrid.Row, "version_no"].ToString());

            outInfo = EITuxedo.CallService("cahy01_del", inInfo);

            if (outInfo.sys_info.flag != 0)
            {
                EFMsgInfo = outInfo.sys_info.msg;
                return -1;
            }
            Query("", "");             /*查询 */
            return (0);
        }
        
        private void FormCAHY01_Load(object sender, EventArgs e)
        {
            // The ERP flag choices: Insert and Update_Data map "是" to "1" and anything else to
            // "0", and row loading maps "1" back to "是".
            efComboBox1.Items.AddRange(new object[] { "是", "否" });
            // Must run before any SetEdit_EFGrid mode 4 call, because mode 4 relies on the
            // check_option tag.
            InitUserData_efGrid(efGrid1);
            efGrid1.Rows.Count = 1; /* 清表头*/
        }

        private void FormCAHY01_EF_DO_F2(object sender, EF_Args e)
        {
            string code = efLT_code.EFEnterText;
            string code_name = efLT_code_name.EFEnterText;

            // Only the criteria boxes feed the search; the code box is set to upper case in the
            // designer and the name box is not.
            Query(code, code_name);

            // Mode 4 is applied only when rows came back, leaving just the checkbox column
            // editable.
            if (efGrid1.Rows.Count > 1)
            {
                SetEdit_EFGrid(4, efGrid1);
            }
        }

        private void FormCAHY01_EF_DO_F3(object sender, EF_Args e)
        {
            // A negative result means validation or the service failed and the message is already
            // set, so the editing mode is left unchanged.
            if (Insert() < 0)
                return;

            if (efGrid1.Rows.Count > 1)
            {
                SetEdit_EFGrid(4, efGrid1);
            }
        }

        /// <summary>
        /// First stage of F4, which does nothing when there are no data rows. Otherwise it copies
        /// the current row into the input area and disables the code box, so the key of the record
        /// being edited cannot be changed.
        /// </summary>
        private void FormCAHY01_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            if (efGrid1.Rows.Count <= 1)
            {
                return;
            }

            this.efLT_IN_CODE.Enabled = false;                              /* 不允许修改代码  */

            this.efLT_IN_CODE.EFEnterText = efGrid1[efGrid1.Row, "cbhy_code"].ToString();
            this.efLT_IN_CODE_NAME.EFEnterText = efGrid1[efGrid1.Row, "cbhy_code_name"].ToString();
            this.efLT_IN_UNIT.EFEnterText = efGrid1[efGrid1.Row, "unit"].ToString();
            this.efLT_IN_PRICE.EFEnterText = efGrid1[efGrid1.Row, "unit_price"].ToString();
            this.efLT_IN_MODIFY_USER.EFEnterText = efGrid1[efGrid1.Row, "REC_REVISOR"].ToString();
            this.efLT_IN_MODIFY_TIME.EFEnterText = efGrid1[efGrid1.Row, "REC_REVISE_TIME"].ToString();
            this.efLT_IN_VERSION.EFEnterText = efGrid1[efGrid1.Row, "version_no"].ToString();
            this.efComboBox2.Text = efGrid1[efGrid1.Row, "MAT_CODE"].ToString();

            // Any ERP_FLAG value other than "1", including an empty cell, shows as "否".
            if (efGrid1[efGrid1.Row, "ERP_FLAG"].ToString() == "1")
            {
                this.efComboBox1.Text = "是";
            }
            else
            {
                this.efComboBox1.Text = "否";
            }
        }

        /// <summary>
        /// Second stage of F4. With no rows it only re-enables the code box. Otherwise it needs
        /// EFChoiceCount above zero, calls Update_Data, and re-enables the code box only after a
        /// successful update. On the no-selection and failure paths the box stays disabled until
        /// the edit is cancelled or an update succeeds.
        /// </summary>
        private void FormCAHY01_EF_DO_F4(object sender, EF_Args e)
        {
            if (efGrid1.Rows.Count <= 1)
            {
                this.efLT_IN_CODE.Enabled = true;
                return;
            }

            if (efGrid1.EFChoiceCount <= 0)
            {
                EFMsgInfo = "请选择需要修改的记录!";
                ef_args.buttonStatusHold = true;
                return;
            }

            if (Update_Data() < 0)
            {
                return;
            }

            if (efGrid1.Rows.Count > 1)
            {
                SetEdit_EFGrid(4, efGrid1);
            }

            this.efLT_IN_CODE.Enabled = true;
        }

        /// <summary>
        /// Cancelling F4 unlocks the code box that the first stage disabled.
        /// </summary>
        private void FormCAHY01_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            this.efLT_IN_CODE.Enabled = true;
        }

        /// <summary>
        /// Deletes the current row only when rows exist and EFChoiceCount is above zero; otherwise
        /// it returns without a message.
        /// </summary>
        private void FormCAHY01_EF_DO_F5(object sender, EF_Args e)
        {
            if (efGrid1.Rows.Count <= 1)
            {
                return;
            }

            if (efGrid1.EFChoiceCount <= 0)
            {
                return;
            }

            if (DeleteData(efGrid1) < 0)
            {
                return;
            }

            if (efGrid1.Rows.Count > 1)
            {
                SetEdit_EFGrid(4, efGrid1);
            }
        }

        /// <summary>
        /// Makes the clicked row the only checked one: every data row from 1 onward is cleared
        /// first, then the current row is set.
        /// </summary>
        private void efGrid1_Click(object sender, EventArgs e)
        {
            if (this.efGrid1.Rows.Count <= 1)
            {
                return;
            }

            for (int i = 1; i <= efGrid1.Rows.Count - 1; i++)
            {
                efGrid1[i, "check_option"] = false;
            }

            efGrid1[efGrid1.Row, "check_option"] = true;

            // Copies the row into the input area as the first F4 stage does, except that the code
            // box stays enabled.
            this.efLT_IN_CODE.EFEnterText = efGrid1[efGrid1.Row, "cbhy_code"].ToString();
            this.efLT_IN_CODE_NAME.EFEnterText = efGrid1[efGrid1.Row, "cbhy_code_name"].ToString();
            this.efLT_IN_UNIT.EFEnterText = efGrid1[efGrid1.Row, "unit"].ToString();
            this.efLT_IN_PRICE.EFEnterText = efGrid1[efGrid1.Row, "unit_price"].ToString();

            if (efGrid1[efGrid1.Row, "ERP_FLAG"].ToString() == "1")
            {
                this.efComboBox1.Text = "是";
            }
            else
            {
                this.efComboBox1.Text = "否";
            }
            this.efLT_IN_MODIFY_USER.EFEnterText = efGrid1[efGrid1.Row, "REC_REVISOR"].ToString();
            this.efLT_IN_MODIFY_TIME.EFEnterText = efGrid1[efGrid1.Row, "REC_REVISE_TIME"].ToString();
            // The version loaded here is what Update_Data later sends as VERSION_NO.
            this.efLT_IN_VERSION.EFEnterText = efGrid1[efGrid1.Row, "version_no"].ToString();
            this.efComboBox2.Text = efGrid1[efGrid1.Row, "MAT_CODE"].ToString();

        }

        private void efLabelText1_Load(object sender, EventArgs e)
        {

        }
    }
}
