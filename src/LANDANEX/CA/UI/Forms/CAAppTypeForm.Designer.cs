namespace LANDANEX.CA.UI.Forms
{
    partial class CAAppTypeForm
    {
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAAppTypeForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lvAppType = new System.Windows.Forms.ListView();
            this.colHead0 = new System.Windows.Forms.ColumnHeader();
            this.colHead1 = new System.Windows.Forms.ColumnHeader();
            this.grpAppType = new System.Windows.Forms.GroupBox();
            this.rd3 = new System.Windows.Forms.RadioButton();
            this.rd2 = new System.Windows.Forms.RadioButton();
            this.rd1 = new System.Windows.Forms.RadioButton();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.CABaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this._CABaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.grpAppType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.CABaseForm_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvAppType
            // 
            this.lvAppType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHead0,
            this.colHead1});
            this.lvAppType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvAppType.FullRowSelect = true;
            this.lvAppType.GridLines = true;
            this.lvAppType.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lvAppType.Location = new System.Drawing.Point(0, 0);
            this.lvAppType.MultiSelect = false;
            this.lvAppType.Name = "lvAppType";
            this.lvAppType.Size = new System.Drawing.Size(184, 162);
            this.lvAppType.TabIndex = 5;
            this.lvAppType.UseCompatibleStateImageBehavior = false;
            this.lvAppType.View = System.Windows.Forms.View.Details;
            this.lvAppType.Click += new System.EventHandler(this.lvAppType_Click);
            // 
            // colHead0
            // 
            this.colHead0.Text = "编码";
            this.colHead0.Width = 40;
            // 
            // colHead1
            // 
            this.colHead1.Text = "业务类型";
            this.colHead1.Width = 137;
            // 
            // grpAppType
            // 
            this.grpAppType.Controls.Add(this.rd3);
            this.grpAppType.Controls.Add(this.rd2);
            this.grpAppType.Controls.Add(this.rd1);
            this.grpAppType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAppType.Location = new System.Drawing.Point(184, 0);
            this.grpAppType.Name = "grpAppType";
            this.grpAppType.Size = new System.Drawing.Size(238, 162);
            this.grpAppType.TabIndex = 8;
            this.grpAppType.TabStop = false;
            this.grpAppType.Text = "控制粒度";
            // 
            // rd3
            // 
            this.rd3.AutoSize = true;
            this.rd3.Location = new System.Drawing.Point(26, 103);
            this.rd3.Name = "rd3";
            this.rd3.Size = new System.Drawing.Size(47, 16);
            this.rd3.TabIndex = 2;
            this.rd3.TabStop = true;
            this.rd3.Text = "按钮";
            this.rd3.UseVisualStyleBackColor = true;
            // 
            // rd2
            // 
            this.rd2.AutoSize = true;
            this.rd2.Location = new System.Drawing.Point(26, 67);
            this.rd2.Name = "rd2";
            this.rd2.Size = new System.Drawing.Size(47, 16);
            this.rd2.TabIndex = 1;
            this.rd2.TabStop = true;
            this.rd2.Text = "菜单";
            this.rd2.UseVisualStyleBackColor = true;
            // 
            // rd1
            // 
            this.rd1.AutoSize = true;
            this.rd1.Location = new System.Drawing.Point(26, 28);
            this.rd1.Name = "rd1";
            this.rd1.Size = new System.Drawing.Size(95, 16);
            this.rd1.TabIndex = 0;
            this.rd1.TabStop = true;
            this.rd1.Text = "业务应用类型";
            this.rd1.UseVisualStyleBackColor = true;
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
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = resources.GetObject("appearance1.Image");
            buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool3.SharedProps.Caption = "保存";
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool4.SharedProps.Caption = "关闭";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // CABaseForm_Fill_Panel
            // 
            this.CABaseForm_Fill_Panel.Controls.Add(this.grpAppType);
            this.CABaseForm_Fill_Panel.Controls.Add(this.lvAppType);
            this.CABaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CABaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CABaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 40);
            this.CABaseForm_Fill_Panel.Name = "CABaseForm_Fill_Panel";
            this.CABaseForm_Fill_Panel.Size = new System.Drawing.Size(422, 162);
            this.CABaseForm_Fill_Panel.TabIndex = 0;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Left
            // 
            this._CABaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CABaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 40);
            this._CABaseForm_Toolbars_Dock_Area_Left.Name = "_CABaseForm_Toolbars_Dock_Area_Left";
            this._CABaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 162);
            this._CABaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Right
            // 
            this._CABaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CABaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(422, 40);
            this._CABaseForm_Toolbars_Dock_Area_Right.Name = "_CABaseForm_Toolbars_Dock_Area_Right";
            this._CABaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 162);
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
            this._CABaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(422, 40);
            this._CABaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._CABaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 202);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Name = "_CABaseForm_Toolbars_Dock_Area_Bottom";
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(422, 0);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CAAppTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(422, 202);
            this.Controls.Add(this.CABaseForm_Fill_Panel);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Bottom);
            this.Name = "CAAppTypeForm";
            this.Text = "业务类型控制粒度设置";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CAAppTypeForm_Load);
            this.grpAppType.ResumeLayout(false);
            this.grpAppType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.CABaseForm_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvAppType;
        private System.Windows.Forms.ColumnHeader colHead0;
        private System.Windows.Forms.GroupBox grpAppType;
        private System.Windows.Forms.RadioButton rd3;
        private System.Windows.Forms.RadioButton rd2;
        private System.Windows.Forms.RadioButton rd1;
        private System.Windows.Forms.ColumnHeader colHead1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel CABaseForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Bottom;
    }
}
