/*
 * Shows a read-only grid of every user's menu and data rights, driven by a toolbar whose tool keys
 * pick the action. The constructor builds the controls and then gets the user service that all
 * queries go through. The query action rebuilds the grid from the service's table. Rows whose
 * match type is "多选" also get a detail text from a second service lookup. The save action writes
 * the grid to an .xls file the user chooses.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using LANDANEX.CA.BLL.User;
#endregion

namespace LANDANEX.CA.UI.Forms
{
	public class CAUserRightForm : LANDANEX.CA.UI.Forms.CARootForm
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label lblTitle;
		private FarPoint.Win.Spread.FpSpread fpSUserRight;
		private FarPoint.Win.Spread.SheetView fpSUserRight_Sheet1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmMain;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.SaveFileDialog saveFileExcel;
		public System.Windows.Forms.Panel pnlLabel;
		/// <summary>
		/// Set once in the constructor; both the grid query and the element lookup call it.
		/// </summary>
		private LANDANEX.CA.BLL.User.IUserService userService;

		#region Infragistics Automatically Generated Code

		/// <summary>
		/// The components container also owns utmMain, which was created with it, so disposing the
		/// container releases the toolbar manager before the base form is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAUserRightForm));
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("查询");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("另存");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("查询");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("另存");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.pnlLabel = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.fpSUserRight = new FarPoint.Win.Spread.FpSpread();
			this.fpSUserRight_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.utmMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._CABaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._CABaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._CABaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._CABaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.saveFileExcel = new System.Windows.Forms.SaveFileDialog();
			this.pnlLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSUserRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSUserRight_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utmMain)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlLabel
			// 
			this.pnlLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLabel.BackgroundImage")));
			this.pnlLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlLabel.Controls.Add(this.lblTitle);
			this.pnlLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlLabel.Location = new System.Drawing.Point(0, 41);
			this.pnlLabel.Name = "pnlLabel";
			this.pnlLabel.Size = new System.Drawing.Size(1080, 58);
			this.pnlLabel.TabIndex = 0;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("隶书", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(1080, 58);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "用户权限";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fpSUserRight
			// 
			this.fpSUserRight.AccessibleDescription = "fpSUserRight, Sheet1, Row 0, Column 0, ";
			this.fpSUserRight.BackColor = System.Drawing.SystemColors.Control;
			this.fpSUserRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpSUserRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSUserRight.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpSUserRight.Location = new System.Drawing.Point(0, 99);
			this.fpSUserRight.Name = "fpSUserRight";
			this.fpSUserRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fpSUserRight.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																					  this.fpSUserRight_Sheet1});
			this.fpSUserRight.Size = new System.Drawing.Size(1080, 571);
			this.fpSUserRight.TabIndex = 20;
			this.fpSUserRight.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// fpSUserRight_Sheet1
			// 
			this.fpSUserRight_Sheet1.Reset();
			this.fpSUserRight_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSUserRight_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSUserRight_Sheet1.ColumnCount = 9;
			this.fpSUserRight_Sheet1.RowCount = 0;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "用户类别";
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "用 户";
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "菜单权限";
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "数据权限规则";
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "数据权限";
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "是否分配";
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "匹配类型";
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "具体信息";
			this.fpSUserRight_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "包含/排除";
			this.fpSUserRight_Sheet1.ColumnHeader.Rows.Get(0).Height = 24F;
			this.fpSUserRight_Sheet1.Columns.Get(0).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(0).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(0).CellType = textCellType1;
			this.fpSUserRight_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSUserRight_Sheet1.Columns.Get(0).Label = "用户类别";
			this.fpSUserRight_Sheet1.Columns.Get(0).Locked = true;
			this.fpSUserRight_Sheet1.Columns.Get(0).MergePolicy = FarPoint.Win.Spread.Model.MergePolicy.Always;
			this.fpSUserRight_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.Columns.Get(0).Width = 123F;
			this.fpSUserRight_Sheet1.Columns.Get(1).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(1).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(1).CellType = textCellType2;
			this.fpSUserRight_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSUserRight_Sheet1.Columns.Get(1).Label = "用 户";
			this.fpSUserRight_Sheet1.Columns.Get(1).Locked = true;
			this.fpSUserRight_Sheet1.Columns.Get(1).MergePolicy = FarPoint.Win.Spread.Model.MergePolicy.Always;
			this.fpSUserRight_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.Columns.Get(1).Width = 153F;
			this.fpSUserRight_Sheet1.Columns.Get(2).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(2).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(2).CellType = textCellType3;
			this.fpSUserRight_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSUserRight_Sheet1.Columns.Get(2).Label = "菜单权限";
			this.fpSUserRight_Sheet1.Columns.Get(2).Locked = true;
			this.fpSUserRight_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.Columns.Get(2).Width = 247F;
			this.fpSUserRight_Sheet1.Columns.Get(3).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(3).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(3).CellType = textCellType4;
			this.fpSUserRight_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSUserRight_Sheet1.Columns.Get(3).Label = "数据权限规则";
			this.fpSUserRight_Sheet1.Columns.Get(3).Locked = true;
			this.fpSUserRight_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.Columns.Get(3).Width = 118F;
			this.fpSUserRight_Sheet1.Columns.Get(4).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(4).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(4).CellType = textCellType5;
			this.fpSUserRight_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSUserRight_Sheet1.Columns.Get(4).Label = "数据权限";
			this.fpSUserRight_Sheet1.Columns.Get(4).Locked = true;
			this.fpSUserRight_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSUserRight_Sheet1.Columns.Get(4).Width = 136F;
			this.fpSUserRight_Sheet1.Columns.Get(5).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(5).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(5).CellType = textCellType6;
			this.fpSUserRight_Sheet1.Columns.Get(5).Label = "是否分配";
			this.fpSUserRight_Sheet1.Columns.Get(5).Width = 97F;
			this.fpSUserRight_Sheet1.Columns.Get(6).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(6).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(6).CellType = textCellType7;
			this.fpSUserRight_Sheet1.Columns.Get(6).Label = "匹配类型";
			this.fpSUserRight_Sheet1.Columns.Get(6).Width = 116F;
			this.fpSUserRight_Sheet1.Columns.Get(7).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(7).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(7).CellType = textCellType8;
			this.fpSUserRight_Sheet1.Columns.Get(7).Label = "具体信息";
			this.fpSUserRight_Sheet1.Columns.Get(7).Width = 100F;
			this.fpSUserRight_Sheet1.Columns.Get(8).AllowAutoFilter = true;
			this.fpSUserRight_Sheet1.Columns.Get(8).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.Columns.Get(8).CellType = textCellType9;
			this.fpSUserRight_Sheet1.Columns.Get(8).Label = "包含/排除";
			this.fpSUserRight_Sheet1.Columns.Get(8).Width = 100F;
			this.fpSUserRight_Sheet1.DataAutoCellTypes = false;
			this.fpSUserRight_Sheet1.DataAutoHeadings = false;
			this.fpSUserRight_Sheet1.DataAutoSizeColumns = false;
			this.fpSUserRight_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
			this.fpSUserRight_Sheet1.RowHeader.Columns.Default.Resizable = true;
			this.fpSUserRight_Sheet1.RowHeader.Columns.Get(0).AllowAutoSort = true;
			this.fpSUserRight_Sheet1.RowHeader.Columns.Get(0).Width = 38F;
			this.fpSUserRight_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSUserRight_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			this.fpSUserRight_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.fpSUserRight.SetActiveViewport(0, 1, 0);
			// 
			// utmMain
			// 
			this.utmMain.DesignerFlags = 1;
			this.utmMain.DockWithinContainer = this;
			this.utmMain.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Right;
			ultraToolbar1.Text = "UltraToolbar1";
			buttonTool2.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool1,
																							  buttonTool2,
																							  buttonTool3,
																							  buttonTool4});
			this.utmMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																									 ultraToolbar1});
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance1;
			buttonTool6.SharedProps.Caption = "查询";
			buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance2;
			buttonTool7.SharedProps.Caption = "另存";
			buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonTool8.SharedProps.Caption = "关闭";
			buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool9.SharedProps.Caption = "帮助";
			buttonTool9.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			this.utmMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							 buttonTool6,
																							 buttonTool7,
																							 buttonTool8,
																							 buttonTool9});
			this.utmMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utmMain_ToolClick);
			// 
			// _CABaseForm_Toolbars_Dock_Area_Left
			// 
			this._CABaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._CABaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._CABaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._CABaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._CABaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 41);
			this._CABaseForm_Toolbars_Dock_Area_Left.Name = "_CABaseForm_Toolbars_Dock_Area_Left";
			this._CABaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 629);
			this._CABaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmMain;
			// 
			// _CABaseForm_Toolbars_Dock_Area_Right
			// 
			this._CABaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._CABaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._CABaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._CABaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._CABaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1080, 41);
			this._CABaseForm_Toolbars_Dock_Area_Right.Name = "_CABaseForm_Toolbars_Dock_Area_Right";
			this._CABaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 629);
			this._CABaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmMain;
			// 
			// _CABaseForm_Toolbars_Dock_Area_Top
			// 
			this._CABaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._CABaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._CABaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._CABaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._CABaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._CABaseForm_Toolbars_Dock_Area_Top.Name = "_CABaseForm_Toolbars_Dock_Area_Top";
			this._CABaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1080, 41);
			this._CABaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmMain;
			// 
			// _CABaseForm_Toolbars_Dock_Area_Bottom
			// 
			this._CABaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._CABaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._CABaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._CABaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._CABaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 670);
			this._CABaseForm_Toolbars_Dock_Area_Bottom.Name = "_CABaseForm_Toolbars_Dock_Area_Bottom";
			this._CABaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1080, 0);
			this._CABaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmMain;
			// 
			// saveFileExcel
			// 
			this.saveFileExcel.Filter = "Excel文件|*.xls";
			this.saveFileExcel.Title = "另存为Excel文件";
			// 
			// CAUserRightForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(1080, 670);
			this.Controls.Add(this.fpSUserRight);
			this.Controls.Add(this.pnlLabel);
			this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Bottom);
			this.Name = "CAUserRightForm";
			this.Text = "用户权限表";
			this.pnlLabel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSUserRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSUserRight_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utmMain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		private LANDANEX.CA.BLL.User.IUserService UserService
		{
			get
			{
				return this.userService;
			}
		}

		/// <summary>
		/// InitializeComponent must run first so that the grid and toolbar exist before any tool
		/// click can reach the service.
		/// </summary>
		public CAUserRightForm()
		{
			//
			// Windows窗体设计器支持所必需的
			//
			InitializeComponent();
			
			//
			// Business Object 的初始化
			//
			this.userService = LANDANEX.CA.BLL.CABOFactory.GetUserService();
		}

		/// <summary>
		/// The nested tests amount to a switch on the tool key: "查询" queries, "关闭" closes, "另存"
		/// saves, "帮助" calls ShowHelp, and any other key does nothing.
		/// </summary>
		private void utmMain_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			string str = e.Tool.Key;
			if(!(str == "查询"))
			{
				if(!(str == "关闭"))
				{
					if(str == "另存")
					{
						this.SaveExcelFile();
						return;
					}

					if(!(str == "帮助"))
					{
						return;
					}
					this.ShowHelp();
					return;
				}
				this.Close();
				return;
			}
			this.QueryAllUserRight();		
		}

		/// <summary>
		/// 查询所有用户的权限
		/// </summary>
		private void QueryAllUserRight()
		{
			try
			{
				DataTable dt = this.userService.FindUserRight();
				// Sizing the sheet to the table's row count creates the cells written below and
				// drops rows left from an earlier query; zero rows leaves an empty grid.
				this.fpSUserRight.ActiveSheet.RowCount = dt.Rows.Count;
				for(int i=0;i<dt.Rows.Count;i++)
				{
					this.fpSUserRight.ActiveSheet.Cells[i,0].Text = dt.Rows[i]["userclass"].ToString();
					this.fpSUserRight.ActiveSheet.Cells[i,1].Text = dt.Rows[i]["username"].ToString();
					this.fpSUserRight.ActiveSheet.Cells[i,2].Text = dt.Rows[i]["menuname"].ToString();
					this.fpSUserRight.ActiveSheet.Cells[i,3].Text = dt.Rows[i]["isrule"].ToString();
					this.fpSUserRight.ActiveSheet.Cells[i,4].Text = dt.Rows[i]["elementname"].ToString();
					this.fpSUserRight.ActiveSheet.Cells[i,5].Text = dt.Rows[i]["isdistributed"].ToString();
					string matchtypename = dt.Rows[i]["matchtypename"].ToString();
					this.fpSUserRight.ActiveSheet.Cells[i,6].Text = matchtypename;
					// Only "多选" rows get a detail text; every other row gets an empty column 7.
					if(matchtypename.Equals("多选"))
					{
						string tableCode = dt.Rows[i]["tablecode"].ToString();
						string itemId = dt.Rows[i]["basevalue"].ToString();
						this.fpSUserRight.ActiveSheet.Cells[i,7].Text = this.QueryElement(tableCode,itemId);
					}
					else
					{
						this.fpSUserRight.ActiveSheet.Cells[i,7].Text = "";
					}
					this.fpSUserRight.ActiveSheet.Cells[i,8].Text = dt.Rows[i]["isclude"].ToString();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 查询要素属性值
		/// </summary>
		/// <param name="tableCode"></param>
		/// <param name="itemID"></param>
		/// <returns></returns>
		private string QueryElement(string tableCode,string itemID)
		{
			try
			{
				// DBNull values become empty strings through ToString, so rows with no table code
				// or base value return "" without calling the service.
				if(string.IsNullOrEmpty(tableCode) || string.IsNullOrEmpty(itemID))
				{
					return "";
				}
				// A non-numeric base value such as "12a" makes Convert.ToInt32 throw, which ends
				// the whole grid fill.
				return this.userService.FindElementInfo(tableCode,Convert.ToInt32(itemID));
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 保存为Excel文件
		/// </summary>
		private void SaveExcelFile()
		{
			try
			{
				System.Windows.Forms.DialogResult result = this.saveFileExcel.ShowDialog(this);
				// Cancelling the dialog leaves both the grid and the file system untouched.
				if(result != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}
				string fileName = this.saveFileExcel.FileName;
				this.fpSUserRight.SaveExcel(fileName,FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered);
			}
			catch (Exception ex)
			{
				// The failure is replaced by a new exception whose message prefixes the original
				// one; the original is not kept as the inner exception.
				throw new Exception("另存为Excel文件出错！" + ex.Message.ToString());
			}
		}
	}
}
