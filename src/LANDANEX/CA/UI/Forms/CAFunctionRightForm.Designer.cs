using System;
using System.Collections.Generic;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
namespace LANDANEX.CA.UI.Forms
{
    public partial class CAFunctionRightForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("复制");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("复制");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAFunctionRightForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.CABaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treUser = new Infragistics.Win.UltraWinTree.UltraTree();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treMenu = new Infragistics.Win.UltraWinTree.UltraTree();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSDel = new System.Windows.Forms.Button();
            this.btnSAll = new System.Windows.Forms.Button();
            this.chkButton = new System.Windows.Forms.CheckedListBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAllClear = new System.Windows.Forms.Button();
            this.btnSelAll = new System.Windows.Forms.Button();
            this._CABaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CABaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.CABaseForm_Fill_Panel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treUser)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treMenu)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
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
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool6.SharedProps.Caption = "保存";
            buttonTool6.SharedProps.CustomizerCaption = "保存";
            buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = resources.GetObject("appearance4.Image");
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool7.SharedProps.Caption = "关闭";
            buttonTool7.SharedProps.CustomizerCaption = "退出";
            buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance5.Image = resources.GetObject("appearance5.Image");
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool8.SharedProps.Caption = "删除";
            buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance6.Image = resources.GetObject("appearance6.Image");
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool9.SharedProps.Caption = "复制";
            appearance7.Image = resources.GetObject("appearance7.Image");
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool10.SharedProps.Caption = "帮助";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // CABaseForm_Fill_Panel
            // 
            this.CABaseForm_Fill_Panel.Controls.Add(this.splitContainer1);
            this.CABaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CABaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CABaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 43);
            this.CABaseForm_Fill_Panel.Name = "CABaseForm_Fill_Panel";
            this.CABaseForm_Fill_Panel.Size = new System.Drawing.Size(678, 515);
            this.CABaseForm_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treUser);
            this.splitContainer1.Panel1.Controls.Add(this.ultraLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(678, 515);
            this.splitContainer1.SplitterDistance = 209;
            this.splitContainer1.TabIndex = 0;
            // 
            // treUser
            // 
            this.treUser.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.treUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treUser.HideSelection = false;
            this.treUser.ImageList = this.imgList;
            this.treUser.LeftImagesSize = new System.Drawing.Size(7, 11);
            this.treUser.Location = new System.Drawing.Point(0, 29);
            this.treUser.Name = "treUser";
            this.treUser.Size = new System.Drawing.Size(209, 486);
            this.treUser.TabIndex = 0;
            this.treUser.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treUser_AfterSelect);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "person.jpg");
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(209, 29);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "用户信息";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.chkButton);
            this.splitContainer2.Panel2.Controls.Add(this.ultraLabel2);
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            this.splitContainer2.Size = new System.Drawing.Size(465, 515);
            this.splitContainer2.SplitterDistance = 333;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treMenu);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 333);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用户可用菜单选择";
            // 
            // treMenu
            // 
            this.treMenu.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
            this.treMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treMenu.FlatMode = true;
            this.treMenu.FullRowSelect = true;
            this.treMenu.HideSelection = false;
            this.treMenu.Location = new System.Drawing.Point(3, 17);
            this.treMenu.Name = "treMenu";
            _override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.treMenu.Override = _override1;
            this.treMenu.Size = new System.Drawing.Size(459, 257);
            this.treMenu.TabIndex = 5;
            this.treMenu.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treMenu_AfterSelect);
            this.treMenu.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.treMenu_BeforeSelect);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSDel);
            this.panel2.Controls.Add(this.btnSAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 274);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(459, 56);
            this.panel2.TabIndex = 6;
            // 
            // btnSDel
            // 
            this.btnSDel.Location = new System.Drawing.Point(99, 17);
            this.btnSDel.Name = "btnSDel";
            this.btnSDel.Size = new System.Drawing.Size(73, 23);
            this.btnSDel.TabIndex = 3;
            this.btnSDel.Text = "全清(&T)";
            this.btnSDel.UseVisualStyleBackColor = true;
            this.btnSDel.Click += new System.EventHandler(this.btnSDel_Click);
            // 
            // btnSAll
            // 
            this.btnSAll.Location = new System.Drawing.Point(20, 17);
            this.btnSAll.Name = "btnSAll";
            this.btnSAll.Size = new System.Drawing.Size(73, 23);
            this.btnSAll.TabIndex = 2;
            this.btnSAll.Text = "全选(&Q)";
            this.btnSAll.UseVisualStyleBackColor = true;
            this.btnSAll.Click += new System.EventHandler(this.btnSAll_Click);
            // 
            // chkButton
            // 
            this.chkButton.CheckOnClick = true;
            this.chkButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkButton.FormattingEnabled = true;
            this.chkButton.Location = new System.Drawing.Point(0, 29);
            this.chkButton.Name = "chkButton";
            this.chkButton.Size = new System.Drawing.Size(465, 100);
            this.chkButton.TabIndex = 9;
            // 
            // ultraLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(465, 29);
            this.ultraLabel2.TabIndex = 10;
            this.ultraLabel2.Text = "菜单可用按钮选择";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAllClear);
            this.panel1.Controls.Add(this.btnSelAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 136);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(465, 42);
            this.panel1.TabIndex = 8;
            // 
            // btnAllClear
            // 
            this.btnAllClear.Location = new System.Drawing.Point(102, 7);
            this.btnAllClear.Name = "btnAllClear";
            this.btnAllClear.Size = new System.Drawing.Size(73, 23);
            this.btnAllClear.TabIndex = 1;
            this.btnAllClear.Text = "全清(&R)";
            this.btnAllClear.UseVisualStyleBackColor = true;
            this.btnAllClear.Click += new System.EventHandler(this.btnAllClear_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.Location = new System.Drawing.Point(23, 7);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(73, 23);
            this.btnSelAll.TabIndex = 0;
            this.btnSelAll.Text = "全选(&A)";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // _CABaseForm_Toolbars_Dock_Area_Left
            // 
            this._CABaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CABaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
            this._CABaseForm_Toolbars_Dock_Area_Left.Name = "_CABaseForm_Toolbars_Dock_Area_Left";
            this._CABaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 515);
            this._CABaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Right
            // 
            this._CABaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CABaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(678, 43);
            this._CABaseForm_Toolbars_Dock_Area_Right.Name = "_CABaseForm_Toolbars_Dock_Area_Right";
            this._CABaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 515);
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
            this._CABaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(678, 43);
            this._CABaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CABaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._CABaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 558);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Name = "_CABaseForm_Toolbars_Dock_Area_Bottom";
            this._CABaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(678, 0);
            this._CABaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CAFunctionRightForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(678, 558);
            this.Controls.Add(this.CABaseForm_Fill_Panel);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CABaseForm_Toolbars_Dock_Area_Bottom);
            this.Name = "CAFunctionRightForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "功能权限设置";
            this.Load += new System.EventHandler(this.CAFunctionRightForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.CABaseForm_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treUser)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treMenu)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel CABaseForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CABaseForm_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.SplitContainer splitContainer1;
        private UltraTree treUser;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ImageList imgList;
        private UltraLabel ultraLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private UltraTree treMenu;
        private System.Windows.Forms.CheckedListBox chkButton;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAllClear;
        private System.Windows.Forms.Button btnSelAll;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSDel;
        private System.Windows.Forms.Button btnSAll;
    }
}
