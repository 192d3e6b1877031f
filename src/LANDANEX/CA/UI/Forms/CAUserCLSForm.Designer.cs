namespace LANDANEX.CA.UI.Forms
{
    partial class CAUserCLSForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("添加根节点");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("添加子节点");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("添加根节点");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAUserCLSForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("添加子节点");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.treUserCls = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.CABaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblUserClsName = new System.Windows.Forms.Label();
            this.txtUserCls = new System.Windows.Forms.TextBox();
            this._CABaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.treUserCls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.CABaseForm_Fill_Panel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treUserCls
            // 
            this.treUserCls.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.treUserCls.Dock = System.Windows.Forms.DockStyle.Left;
            this.treUserCls.HideSelection = false;
            this.treUserCls.Location = new System.Drawing.Point(0, 0);
            this.treUserCls.Name = "treUserCls";
            this.treUserCls.Size = new System.Drawing.Size(199, 242);
            this.treUserCls.TabIndex = 0;
            this.treUserCls.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treUserCls_AfterSelect);
            this.treUserCls.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.treUserCls_BeforeSelect);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = resources.GetObject("appearance1.Image");
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool7.SharedProps.Caption = "添加用户类别";
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool8.SharedProps.Caption = "添加子类别";
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool9.SharedProps.Caption = "保存";
            appearance4.Image = resources.GetObject("appearance4.Image");
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool10.SharedProps.Caption = "删除";
            appearance5.Image = resources.GetObject("appearance5.Image");
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool11.SharedProps.Caption = "关闭";
            appearance6.Image = resources.GetObject("appearance6.Image");
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool12.SharedProps.Caption = "帮助";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // CABaseForm_Fill_Panel
            // 
            this.CABaseForm_Fill_Panel.Controls.Add(this.tabControl1);
            this.CABaseForm_Fill_Panel.Controls.Add(this.treUserCls);
            this.CABaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CABaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CABaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 66);
            this.CABaseForm_Fill_Panel.Name = "CABaseForm_Fill_Panel";
            this.CABaseForm_Fill_Panel.Size = new System.Drawing.Size(645, 242);
            this.CABaseForm_Fill_Panel.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(199, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(446, 242);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(438, 217);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "用户类别设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Controls.Add(this.lblUserClsName);
            this.groupBox1.Controls.Add(this.txtUserCls);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 211);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(118, 86);
            this.txtRemark.MaxLength = 200;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(119, 21);
            this.txtRemark.TabIndex = 10;
            // 
            // lblUserClsName
            // 
            this.lblUserClsName.AutoSize = true;
            this.lblUserClsName.Location = new System.Drawing.Point(23, 49);
            this.lblUserClsName.Name = "lblUserClsName";
            this.lblUserClsName.Size = new System.Drawing.Size(89, 12);
            this.lblUserClsName.TabIndex = 9;
            this.lblUserClsName.Text = "用户类别名称：";
            // 
            // txtUserCls
            // 
            this.txtUserCls.Location = new System.Drawing.Point(118, 40);
            this.txtUserCls.MaxLength = 40;
            this.txtUserCls.Name = "txtUserCls";
            this.txtUserCls.Size = new System.Drawing.Size(119, 21);
            this.txtUserCls.TabIndex = 8;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Left
            // 
            this._CABaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CABaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 66);
            this._CABaseForm_Toolbars_Dock_Area_Left.Name = "_CABaseForm_Toolbars_Dock_Area_Left";
            this._CABaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 242);
            this._CABaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Right
            // 
            this._CABaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CABaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(645, 66);
            this._CABaseForm_Toolbars_Dock_Area_Right.Name = "_CABaseForm_Toolbars_Dock_Area_Right";
            this._CABaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 242);
            this._CABaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Top
            // 
            this._CABaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CABaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CABaseForm_Toolbars_Dock_Area_Top.Name = "_CABaseForm_Toolbars_Dock_Area_Top";
            this._CABaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(645, 66);
            this._CABaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._CABaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 308);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Name = "_CABaseForm_Toolbars_Dock_Area_Bottom";
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(645, 0);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CAUserCLSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(645, 308);
            this.Controls.Add(this.CABaseForm_Fill_Panel);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Bottom);
            this.Name = "CAUserCLSForm";
            this.Text = "用户类别";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CAUserCLSForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treUserCls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.CABaseForm_Fill_Panel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinTree.UltraTree treUserCls;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel CABaseForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblUserClsName;
        private System.Windows.Forms.TextBox txtUserCls;
    }
}
