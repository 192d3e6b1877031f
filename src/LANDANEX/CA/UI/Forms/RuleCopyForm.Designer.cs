namespace LANDANEX.CA.UI.Forms
{
    partial class RuleCopyForm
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("复制");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("复制");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleCopyForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.CABaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treMenu = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.fpSpread_Menu = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_Menu_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSel = new System.Windows.Forms.Button();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMenuCode = new System.Windows.Forms.TextBox();
            this.txtMenuID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._CABaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.CABaseForm_Fill_Panel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Menu_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool3.SharedProps.Caption = "复制";
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool4.SharedProps.Caption = "关闭";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // CABaseForm_Fill_Panel
            // 
            this.CABaseForm_Fill_Panel.Controls.Add(this.splitContainer1);
            this.CABaseForm_Fill_Panel.Controls.Add(this.groupBox1);
            this.CABaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CABaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CABaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 40);
            this.CABaseForm_Fill_Panel.Name = "CABaseForm_Fill_Panel";
            this.CABaseForm_Fill_Panel.Size = new System.Drawing.Size(578, 427);
            this.CABaseForm_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 54);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treMenu);
            this.splitContainer1.Panel1.Controls.Add(this.ultraLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fpSpread_Menu);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(578, 373);
            this.splitContainer1.SplitterDistance = 192;
            this.splitContainer1.TabIndex = 7;
            // 
            // treMenu
            // 
            this.treMenu.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.treMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treMenu.FullRowSelect = true;
            this.treMenu.HideSelection = false;
            this.treMenu.Location = new System.Drawing.Point(0, 29);
            this.treMenu.Name = "treMenu";
            _override1.Multiline = Infragistics.Win.DefaultableBoolean.True;
            _override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.treMenu.Override = _override1;
            this.treMenu.Size = new System.Drawing.Size(192, 344);
            this.treMenu.TabIndex = 7;
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(192, 29);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "请选择目标菜单";
            // 
            // fpSpread_Menu
            // 
            this.fpSpread_Menu.AccessibleDescription = "fpSpread_Menu";
            this.fpSpread_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_Menu.Location = new System.Drawing.Point(95, 0);
            this.fpSpread_Menu.Name = "fpSpread_Menu";
            this.fpSpread_Menu.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.fpSpread_Menu.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_Menu_Sheet1});
            this.fpSpread_Menu.Size = new System.Drawing.Size(287, 373);
            this.fpSpread_Menu.TabIndex = 6;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpread_Menu.TextTipAppearance = tipAppearance1;
            // 
            // fpSpread_Menu_Sheet1
            // 
            this.fpSpread_Menu_Sheet1.Reset();
            this.fpSpread_Menu_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_Menu_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_Menu_Sheet1.ColumnCount = 3;
            this.fpSpread_Menu_Sheet1.RowCount = 0;
            this.fpSpread_Menu_Sheet1.AllowNoteEdit = false;
            this.fpSpread_Menu_Sheet1.AutoCalculation = false;
            this.fpSpread_Menu_Sheet1.AutoUpdateNotes = true;
            this.fpSpread_Menu_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "菜单流水号";
            this.fpSpread_Menu_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "菜单编码";
            this.fpSpread_Menu_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "名称";
            textCellType1.ReadOnly = true;
            this.fpSpread_Menu_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.fpSpread_Menu_Sheet1.Columns.Get(0).Label = "菜单流水号";
            this.fpSpread_Menu_Sheet1.Columns.Get(0).Width = 70F;
            textCellType2.ReadOnly = true;
            this.fpSpread_Menu_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.fpSpread_Menu_Sheet1.Columns.Get(1).Label = "菜单编码";
            textCellType3.ReadOnly = true;
            this.fpSpread_Menu_Sheet1.Columns.Get(2).CellType = textCellType3;
            this.fpSpread_Menu_Sheet1.Columns.Get(2).Label = "名称";
            this.fpSpread_Menu_Sheet1.Columns.Get(2).Width = 73F;
            this.fpSpread_Menu_Sheet1.DataAutoCellTypes = false;
            this.fpSpread_Menu_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread_Menu_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.fpSpread_Menu_Sheet1.Protect = false;
            this.fpSpread_Menu_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread_Menu_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread_Menu_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelAll);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Controls.Add(this.btnSel);
            this.panel1.Controls.Add(this.btnSelAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(95, 373);
            this.panel1.TabIndex = 5;
            // 
            // btnDelAll
            // 
            this.btnDelAll.Location = new System.Drawing.Point(9, 240);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(75, 23);
            this.btnDelAll.TabIndex = 3;
            this.btnDelAll.Tag = "";
            this.btnDelAll.Text = "全删(&E)";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(9, 195);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删除(&D)";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSel
            // 
            this.btnSel.Location = new System.Drawing.Point(9, 150);
            this.btnSel.Name = "btnSel";
            this.btnSel.Size = new System.Drawing.Size(75, 23);
            this.btnSel.TabIndex = 1;
            this.btnSel.Tag = "";
            this.btnSel.Text = "选择(&X)";
            this.btnSel.UseVisualStyleBackColor = true;
            this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.Location = new System.Drawing.Point(9, 105);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelAll.TabIndex = 0;
            this.btnSelAll.Text = "全选(&A)";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Info;
            this.groupBox1.Controls.Add(this.txtMenuName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtMenuCode);
            this.groupBox1.Controls.Add(this.txtMenuID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(578, 54);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "源菜单信息";
            // 
            // txtMenuName
            // 
            this.txtMenuName.Enabled = false;
            this.txtMenuName.Location = new System.Drawing.Point(403, 19);
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(103, 21);
            this.txtMenuName.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(341, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "菜单名称：";
            // 
            // txtMenuCode
            // 
            this.txtMenuCode.Enabled = false;
            this.txtMenuCode.Location = new System.Drawing.Point(250, 20);
            this.txtMenuCode.Name = "txtMenuCode";
            this.txtMenuCode.Size = new System.Drawing.Size(70, 21);
            this.txtMenuCode.TabIndex = 4;
            // 
            // txtMenuID
            // 
            this.txtMenuID.Enabled = false;
            this.txtMenuID.Location = new System.Drawing.Point(97, 20);
            this.txtMenuID.Name = "txtMenuID";
            this.txtMenuID.Size = new System.Drawing.Size(66, 21);
            this.txtMenuID.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "菜单编码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "菜单流水号：";
            // 
            // _CABaseForm_Toolbars_Dock_Area_Left
            // 
            this._CABaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CABaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 40);
            this._CABaseForm_Toolbars_Dock_Area_Left.Name = "_CABaseForm_Toolbars_Dock_Area_Left";
            this._CABaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 427);
            this._CABaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Right
            // 
            this._CABaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CABaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(578, 40);
            this._CABaseForm_Toolbars_Dock_Area_Right.Name = "_CABaseForm_Toolbars_Dock_Area_Right";
            this._CABaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 427);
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
            this._CABaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(578, 40);
            this._CABaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._CABaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 467);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Name = "_CABaseForm_Toolbars_Dock_Area_Bottom";
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(578, 0);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // RuleCopyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(578, 467);
            this.Controls.Add(this.CABaseForm_Fill_Panel);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Bottom);
            this.Name = "RuleCopyForm";
            this.Text = "复制菜单规则设置";
            this.Load += new System.EventHandler(this.RuleCopyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.CABaseForm_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Menu_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel CABaseForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtMenuCode;
        private System.Windows.Forms.TextBox txtMenuID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.UltraWinTree.UltraTree treMenu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private FarPoint.Win.Spread.FpSpread fpSpread_Menu;
        private FarPoint.Win.Spread.SheetView fpSpread_Menu_Sheet1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDelAll;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSel;
        private System.Windows.Forms.Button btnSelAll;
    }
}
