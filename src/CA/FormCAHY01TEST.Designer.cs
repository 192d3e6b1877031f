using System;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using EF;

namespace CA
{
    public partial class FormCAHY01TEST : EFForm
    {
        #region - Component Designer generated code -
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCAHY01TEST));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efchaxun_code_name = new EF.EFLabelText();
            this.efchaxun_code = new EF.EFLabelText();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.efshuru_version = new EF.EFLabelText();
            this.efshuru_revise_time = new EF.EFLabelText();
            this.efshuru_revisor = new EF.EFLabelText();
            this.efshuru_unit_price = new EF.EFLabelText();
            this.efshuru_unit = new EF.EFLabelText();
            this.efshuru_code_name = new EF.EFLabelText();
            this.efshuru_code = new EF.EFLabelText();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efchaxun_code_name);
            this.efGroupBox1.Controls.Add(this.efchaxun_code);
            this.efGroupBox1.Location = new System.Drawing.Point(12, 53);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(1000, 73);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "查询区域";
            // 
            // efchaxun_code_name
            // 
            this.efchaxun_code_name.BackColor = System.Drawing.Color.Transparent;
            this.efchaxun_code_name.EFArrange = EF.ArrangeMode.Right;
            this.efchaxun_code_name.EFCname = "代码名称";
            this.efchaxun_code_name.EFEname = null;
            this.efchaxun_code_name.EFEnterText = "";
            this.efchaxun_code_name.EFLeaveExpression = ".*";
            this.efchaxun_code_name.EFLen = 32767;
            this.efchaxun_code_name.EFType = EF.ValueType.Char;
            this.efchaxun_code_name.EFUpperCase = false;
            this.efchaxun_code_name.Location = new System.Drawing.Point(271, 35);
            this.efchaxun_code_name.Name = "efchaxun_code_name";
            this.efchaxun_code_name.Size = new System.Drawing.Size(182, 21);
            this.efchaxun_code_name.TabIndex = 1;
            this.efchaxun_code_name.Load += new System.EventHandler(this.efLabelText2_Load);
            // 
            // efchaxun_code
            // 
            this.efchaxun_code.BackColor = System.Drawing.Color.Transparent;
            this.efchaxun_code.EFArrange = EF.ArrangeMode.Right;
            this.efchaxun_code.EFCname = "代码";
            this.efchaxun_code.EFEname = null;
            this.efchaxun_code.EFEnterText = "";
            this.efchaxun_code.EFLeaveExpression = ".*";
            this.efchaxun_code.EFLen = 32767;
            this.efchaxun_code.EFType = EF.ValueType.Char;
            this.efchaxun_code.EFUpperCase = false;
            this.efchaxun_code.Location = new System.Drawing.Point(32, 35);
            this.efchaxun_code.Name = "efchaxun_code";
            this.efchaxun_code.Size = new System.Drawing.Size(182, 21);
            this.efchaxun_code.TabIndex = 0;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(12, 132);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(1000, 315);
            this.efGroupBox2.TabIndex = 7;
            this.efGroupBox2.Text = "成品耗用代码查询区";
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
            this.efGrid1.EFCols = 9;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 8;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(0, 25);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(998, 285);
            this.efGrid1.TabIndex = 1;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.efshuru_version);
            this.efGroupBox3.Controls.Add(this.efshuru_revise_time);
            this.efGroupBox3.Controls.Add(this.efshuru_revisor);
            this.efGroupBox3.Controls.Add(this.efshuru_unit_price);
            this.efGroupBox3.Controls.Add(this.efshuru_unit);
            this.efGroupBox3.Controls.Add(this.efshuru_code_name);
            this.efGroupBox3.Controls.Add(this.efshuru_code);
            this.efGroupBox3.Location = new System.Drawing.Point(12, 453);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox3.Size = new System.Drawing.Size(1000, 188);
            this.efGroupBox3.TabIndex = 8;
            this.efGroupBox3.Text = "数据输入区";
            // 
            // efshuru_version
            // 
            this.efshuru_version.BackColor = System.Drawing.Color.Transparent;
            this.efshuru_version.EFArrange = EF.ArrangeMode.Right;
            this.efshuru_version.EFCname = "版本号";
            this.efshuru_version.EFEname = null;
            this.efshuru_version.EFEnterText = "";
            this.efshuru_version.EFLeaveExpression = ".*";
            this.efshuru_version.EFLen = 32767;
            this.efshuru_version.EFType = EF.ValueType.Char;
            this.efshuru_version.EFUpperCase = false;
            this.efshuru_version.Enabled = false;
            this.efshuru_version.Location = new System.Drawing.Point(62, 130);
            this.efshuru_version.Name = "efshuru_version";
            this.efshuru_version.Size = new System.Drawing.Size(152, 21);
            this.efshuru_version.TabIndex = 7;
            // 
            // efshuru_revise_time
            // 
            this.efshuru_revise_time.BackColor = System.Drawing.Color.Transparent;
            this.efshuru_revise_time.EFArrange = EF.ArrangeMode.Right;
            this.efshuru_revise_time.EFCname = "修改时间";
            this.efshuru_revise_time.EFEname = null;
            this.efshuru_revise_time.EFEnterText = "";
            this.efshuru_revise_time.EFLeaveExpression = ".*";
            this.efshuru_revise_time.EFLen = 32767;
            this.efshuru_revise_time.EFType = EF.ValueType.Char;
            this.efshuru_revise_time.EFUpperCase = false;
            this.efshuru_revise_time.Enabled = false;
            this.efshuru_revise_time.Location = new System.Drawing.Point(585, 83);
            this.efshuru_revise_time.Name = "efshuru_revise_time";
            this.efshuru_revise_time.Size = new System.Drawing.Size(192, 21);
            this.efshuru_revise_time.TabIndex = 6;
            // 
            // efshuru_revisor
            // 
            this.efshuru_revisor.BackColor = System.Drawing.Color.Transparent;
            this.efshuru_revisor.EFArrange = EF.ArrangeMode.Right;
            this.efshuru_revisor.EFCname = "修改人";
            this.efshuru_revisor.EFEname = null;
            this.efshuru_revisor.EFEnterText = "";
            this.efshuru_revisor.EFLeaveExpression = ".*";
            this.efshuru_revisor.EFLen = 32767;
            this.efshuru_revisor.EFType = EF.ValueType.Char;
            this.efshuru_revisor.EFUpperCase = false;
            this.efshuru_revisor.Enabled = false;
            this.efshuru_revisor.Location = new System.Drawing.Point(305, 83);
            this.efshuru_revisor.Name = "efshuru_revisor";
            this.efshuru_revisor.Size = new System.Drawing.Size(188, 21);
            this.efshuru_revisor.TabIndex = 5;
            // 
            // efshuru_unit_price
            // 
            this.efshuru_unit_price.BackColor = System.Drawing.Color.Transparent;
            this.efshuru_unit_price.EFArrange = EF.ArrangeMode.Right;
            this.efshuru_unit_price.EFCname = "单价";
            this.efshuru_unit_price.EFEname = null;
            this.efshuru_unit_price.EFEnterText = "";
            this.efshuru_unit_price.EFLeaveExpression = ".*";
            this.efshuru_unit_price.EFLen = 10;
            this.efshuru_unit_price.EFType = EF.ValueType.Money;
            this.efshuru_unit_price.EFUpperCase = false;
            this.efshuru_unit_price.Location = new System.Drawing.Point(74, 83);
            this.efshuru_unit_price.Name = "efshuru_unit_price";
            this.efshuru_unit_price.Size = new System.Drawing.Size(140, 21);
            this.efshuru_unit_price.TabIndex = 4;
            // 
            // efshuru_unit
            // 
            this.efshuru_unit.BackColor = System.Drawing.Color.Transparent;
            this.efshuru_unit.EFArrange = EF.ArrangeMode.Right;
            this.efshuru_unit.EFCname = "计量单位";
            this.efshuru_unit.EFEname = null;
            this.efshuru_unit.EFEnterText = "";
            this.efshuru_unit.EFLeaveExpression = ".*";
            this.efshuru_unit.EFLen = 6;
            this.efshuru_unit.EFType = EF.ValueType.Char;
            this.efshuru_unit.EFUpperCase = false;
            this.efshuru_unit.Location = new System.Drawing.Point(585, 43);
            this.efshuru_unit.Name = "efshuru_unit";
            this.efshuru_unit.Size = new System.Drawing.Size(192, 21);
            this.efshuru_unit.TabIndex = 3;
            // 
            // efshuru_code_name
            // 
            this.efshuru_code_name.BackColor = System.Drawing.Color.Transparent;
            this.efshuru_code_name.EFArrange = EF.ArrangeMode.Right;
            this.efshuru_code_name.EFCname = "代码名称";
            this.efshuru_code_name.EFEname = null;
            this.efshuru_code_name.EFEnterText = "";
            this.efshuru_code_name.EFLeaveExpression = ".*";
            this.efshuru_code_name.EFLen = 50;
            this.efshuru_code_name.EFType = EF.ValueType.Char;
            this.efshuru_code_name.EFUpperCase = false;
            this.efshuru_code_name.Location = new System.Drawing.Point(293, 43);
            this.efshuru_code_name.Name = "efshuru_code_name";
            this.efshuru_code_name.Size = new System.Drawing.Size(200, 21);
            this.efshuru_code_name.TabIndex = 2;
            // 
            // efshuru_code
            // 
            this.efshuru_code.BackColor = System.Drawing.Color.Transparent;
            this.efshuru_code.EFArrange = EF.ArrangeMode.Right;
            this.efshuru_code.EFCname = "代码";
            this.efshuru_code.EFEname = null;
            this.efshuru_code.EFEnterText = "";
            this.efshuru_code.EFLeaveExpression = ".*";
            this.efshuru_code.EFLen = 18;
            this.efshuru_code.EFType = EF.ValueType.Char;
            this.efshuru_code.EFUpperCase = false;
            this.efshuru_code.Location = new System.Drawing.Point(74, 43);
            this.efshuru_code.Name = "efshuru_code";
            this.efshuru_code.Size = new System.Drawing.Size(140, 21);
            this.efshuru_code.TabIndex = 1;
            // 
            // FormtestCAHY01
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox3);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormTESTCAHY01";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_PRE_DO_F5);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_CANCEL_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_DO_F2);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormtestCAHY01_EF_CANCEL_DO_F4);
            this.Controls.SetChildIndex(this.efGroupBox3, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private EFGroupBox efGroupBox1;
        private EFGroupBox efGroupBox2;
        private EFGroupBox efGroupBox3;
        private EFLabelText efchaxun_code;
        private EFLabelText efchaxun_code_name;
        private EFGrid efGrid1;
        private EFLabelText efshuru_code;
        private EFLabelText efshuru_code_name;
        private EFLabelText efshuru_unit;
        private EFLabelText efshuru_unit_price;
        private EFLabelText efshuru_revisor;
        private EFLabelText efshuru_revise_time;
        private EFLabelText efshuru_version;
    }
}
