/*
 * Edits per-user permissions in a modal Windows Forms dialog with seven tabs: one tab assigns menu
 * functions and six tabs assign data-range rules. Each tab pairs a user tree on the left with an
 * editor on the right. Selecting a tab sets CurFunc and reloads that tab's user tree, rebuilding
 * the shared UserClassTreeUIC and MenuTreeUIC helpers and, for data tabs, the shared rule data
 * source type and match-type list. Selecting a user node (Tag 2) pulls that user's stored rights
 * from the function-right and data-right services into the editor. The toolbar's save, delete and
 * copy buttons dispatch on CurFunc, so they act on the tab last selected. Save and delete first
 * resolve the user's function-right ID for a menu code before writing or removing a rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

using FarPoint.Excel;

using LANDANEX.CA.Model;
using LANDANEX.CA.Model.Rule;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.FunctionRight;
using LANDANEX.CA.BLL.AppType;
using LANDANEX.CA.BLL.DataRight;
using LANDANEX.CA.BLL.Rule;
using LANDANEX.CA.UI.UIController;

namespace LANDANEX.CA.UI.Forms
{
    /// <summary>
    /// Shown modally through ShowForm. The services are fetched once in the constructor, while the
    /// tree helpers and the rule lookup data are rebuilt each time a tab is loaded.
    /// </summary>
    public class CASimpleFunctionForm : CARootForm
    {
        private IContainer components;
        private TabControl tabFunRight;
        private TabPage tabMenu;
        private TabPage tabPlan;
        private TabPage tabPay;
        private SplitContainer splitContainer1;
        private Infragistics.Win.UltraWinTree.UltraTree trVUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private SplitContainer splitContainer2;
        private GroupBox groupBox1;
        private Infragistics.Win.UltraWinTree.UltraTree trVMenu;
        private Button btnUnSelectAllMenu;
        private Button btnSelectAllMenu;
        private SplitContainer splitContainer3;
        private Infragistics.Win.UltraWinTree.UltraTree trVPlanUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private SplitContainer splitContainer5;
        private Infragistics.Win.UltraWinTree.UltraTree trVPay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private GroupBox groupBox3;
        private Panel panel1;
        private Control.DataRightDomainCtrl dataRightDomainManager;
        private GroupBox groupBox2;
        private Panel panel2;
        private Control.DataRightDomainCtrl dataRightDomainUnit;
        private ToolStripButton btnDel;
        private ToolStripButton btnSave;
        private ToolStripButton btnCopy;
        private ToolStripButton 帮助;
        private ToolStripButton 关闭;
        private ToolStrip tsToolStrip;
        private ImageList imgList;
        private TabPage tabPlanQuery;
        private TabPage tabPayCheck;
        private TabPage tabPayQuery;
        private SplitContainer splitContainer4;
        private Infragistics.Win.UltraWinTree.UltraTree trVPlanQuery;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private GroupBox groupBox4;
        private Panel panel3;
        private Control.DataRightDomainCtrl dataRightDomainManagerQuery;
        private SplitContainer splitContainer6;
        private Infragistics.Win.UltraWinTree.UltraTree trVPayCheck;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private GroupBox groupBox5;
        private Panel panel4;
        private Control.DataRightDomainCtrl dataRightDomainUnitCheck;
        private SplitContainer splitContainer7;
        private Infragistics.Win.UltraWinTree.UltraTree trVPayQuery;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private GroupBox groupBox6;
        private Panel panel5;
        private Control.DataRightDomainCtrl dataRightDomainUnitQuery;
        private TabPage tabSFAccout;
        private SplitContainer splitContainer8;
        private Infragistics.Win.UltraWinTree.UltraTree trVSFAccount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private GroupBox groupBox7;
        private Panel panel6;
        private Control.DataRightDomainCtrl dataRightDomainSFAccount;
        private AppState CurState = AppState.Add;
        /// <summary>
        /// Starts at UserFuncMenuRight because tabMenu is the page shown at start, and
        /// tabFunRight_Selected runs only when the selection changes. The toolbar handler reads
        /// this value to pick the save, delete or copy routine, and only tabFunRight_Selected
        /// changes it.
        /// </summary>
        private AppFunction CurFunc = AppFunction.UserFuncMenuRight;

        /// <summary>
        /// Used both to find a user's function-right ID per menu (FindacFuncId) and to write or
        /// delete menu-function rights.
        /// </summary>
        private IFunctionRightService functionRightService;
        /// <summary>
        /// Reassigned by LoadFuncData, LoadDataRight and LoadSFDataRight, so it always wraps the
        /// user tree of the tab loaded most recently.
        /// </summary>
        private UserClassTreeUIC userClassTreeUIC;
        private IAppTypeService appTypeService;
        /// <summary>
        /// Also rebuilt on every load. LoadFuncData binds it to trVMenu, but the data-right loaders
        /// bind it to their own user tree. trVUser_AfterSelect and DeleteUserFunc refill the menu
        /// tree through it, which works because both run only while the menu tab is current, after
        /// LoadFuncData has rebound it.
        /// </summary>
        private MenuTreeUIC menuTreeUIC;

        /// <summary>
        /// Created once in the constructor and passed to MenuTreeUIC.LoadSimpleMenuTree and
        /// LoadMenuTree; this form never reads or writes its entries itself.
        /// </summary>
        private Dictionary<int, RightCtrlLevel> ctrlCatch;

        /// <summary>
        /// Resolves menu codes to menu IDs and reads, writes and deletes a user's stored data-range
        /// rule keyed by the function-right ID.
        /// </summary>
        private IDataRightService dataRightService;
        private IRuleManageService ruleManageService;
        /// <summary>
        /// Filled from RuleManageService.FindRUMatchTypes on every data tab load and handed to that
        /// tab's editor as its match-type list.
        /// </summary>
        private List<RUMatchType> ruMatchTypes;
        /// <summary>
        /// Set by LoadDataRight or LoadSFDataRight for the current tab, and read by
        /// SaveUserDataRight. SaveSpecialAccountDataRight overwrites it once per menu code, so
        /// after a special-account save it holds the type of the last code it was called with.
        /// </summary>
        private RUDataSourceType ruDataSourceType;

        #region 释放
        /// <summary>
        /// Disposes the components container first. That container owns items created with it, such
        /// as imgList. The base form then disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds a toolbar above a seven-page tab control, with each page split into a labelled
        /// user tree and an editor. It also wires the Load, toolbar ItemClicked, tab Selected, tree
        /// AfterSelect and select/clear button handlers. The toolbar button Text values set here
        /// are the exact keys that tsToolStrip_ItemClicked switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CASimpleFunctionForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override ultraTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet4 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet5 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet6 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet7 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet8 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.帮助 = new System.Windows.Forms.ToolStripButton();
            this.关闭 = new System.Windows.Forms.ToolStripButton();
            this.tabFunRight = new System.Windows.Forms.TabControl();
            this.tabMenu = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.trVUser = new Infragistics.Win.UltraWinTree.UltraTree();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.trVMenu = new Infragistics.Win.UltraWinTree.UltraTree();
            this.btnUnSelectAllMenu = new System.Windows.Forms.Button();
            this.btnSelectAllMenu = new System.Windows.Forms.Button();
            this.tabPlan = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.trVPlanUser = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataRightDomainManager = new LANDANEX.CA.UI.Control.DataRightDomainCtrl();
            this.tabPlanQuery = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.trVPlanQuery = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataRightDomainManagerQuery = new LANDANEX.CA.UI.Control.DataRightDomainCtrl();
            this.tabPay = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.trVPay = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataRightDomainUnit = new LANDANEX.CA.UI.Control.DataRightDomainCtrl();
            this.tabPayCheck = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.trVPayCheck = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataRightDomainUnitCheck = new LANDANEX.CA.UI.Control.DataRightDomainCtrl();
            this.tabPayQuery = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.trVPayQuery = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dataRightDomainUnitQuery = new LANDANEX.CA.UI.Control.DataRightDomainCtrl();
            this.tabSFAccout = new System.Windows.Forms.TabPage();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.trVSFAccount = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dataRightDomainSFAccount = new LANDANEX.CA.UI.Control.DataRightDomainCtrl();
            this.tsToolStrip.SuspendLayout();
            this.tabFunRight.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trVUser)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trVMenu)).BeginInit();
            this.tabPlan.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trVPlanUser)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tabPlanQuery.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trVPlanQuery)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tabPay.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trVPay)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPayCheck.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trVPayCheck)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabPayQuery.SuspendLayout();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trVPayQuery)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.tabSFAccout.SuspendLayout();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trVSFAccount)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnDel,
            this.btnCopy,
            this.帮助,
            this.关闭});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsToolStrip.Size = new System.Drawing.Size(746, 39);
            this.tsToolStrip.TabIndex = 17;
            this.tsToolStrip.Text = "toolStrip1";
            this.tsToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsToolStrip_ItemClicked);
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = false;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 36);
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnSave.ToolTipText = "保存权限";
            // 
            // btnDel
            // 
            this.btnDel.AutoSize = false;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(36, 36);
            this.btnDel.Text = "删除";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // btnCopy
            // 
            this.btnCopy.AutoSize = false;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(36, 36);
            this.btnCopy.Text = "复制";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 帮助
            // 
            this.帮助.AutoSize = false;
            this.帮助.Image = ((System.Drawing.Image)(resources.GetObject("帮助.Image")));
            this.帮助.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.帮助.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.帮助.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.帮助.Name = "帮助";
            this.帮助.Size = new System.Drawing.Size(36, 36);
            this.帮助.Text = "帮助";
            this.帮助.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.帮助.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.帮助.ToolTipText = "显示帮助信息";
            // 
            // 关闭
            // 
            this.关闭.AutoSize = false;
            this.关闭.Image = ((System.Drawing.Image)(resources.GetObject("关闭.Image")));
            this.关闭.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.关闭.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.关闭.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.关闭.Name = "关闭";
            this.关闭.Size = new System.Drawing.Size(36, 36);
            this.关闭.Text = "关闭";
            this.关闭.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.关闭.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.关闭.ToolTipText = "关闭当前窗体";
            // 
            // tabFunRight
            // 
            this.tabFunRight.Controls.Add(this.tabMenu);
            this.tabFunRight.Controls.Add(this.tabPlan);
            this.tabFunRight.Controls.Add(this.tabPlanQuery);
            this.tabFunRight.Controls.Add(this.tabPay);
            this.tabFunRight.Controls.Add(this.tabPayCheck);
            this.tabFunRight.Controls.Add(this.tabPayQuery);
            this.tabFunRight.Controls.Add(this.tabSFAccout);
            this.tabFunRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFunRight.Location = new System.Drawing.Point(0, 39);
            this.tabFunRight.Name = "tabFunRight";
            this.tabFunRight.SelectedIndex = 0;
            this.tabFunRight.ShowToolTips = true;
            this.tabFunRight.Size = new System.Drawing.Size(746, 515);
            this.tabFunRight.TabIndex = 18;
            this.tabFunRight.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabFunRight_Selected);
            // 
            // tabMenu
            // 
            this.tabMenu.Controls.Add(this.splitContainer1);
            this.tabMenu.Location = new System.Drawing.Point(4, 21);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.Size = new System.Drawing.Size(738, 490);
            this.tabMenu.TabIndex = 0;
            this.tabMenu.Text = "功能权限";
            this.tabMenu.ToolTipText = "分配功能菜单权限";
            this.tabMenu.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.trVUser);
            this.splitContainer1.Panel1.Controls.Add(this.ultraLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(738, 490);
            this.splitContainer1.SplitterDistance = 246;
            this.splitContainer1.TabIndex = 0;
            // 
            // trVUser
            // 
            appearance1.Image = "HOME_16.ICO";
            this.trVUser.Appearance = appearance1;
            this.trVUser.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.trVUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trVUser.HideSelection = false;
            this.trVUser.ImageList = this.imgList;
            this.trVUser.LeftImagesSize = new System.Drawing.Size(11, 12);
            this.trVUser.Location = new System.Drawing.Point(0, 29);
            this.trVUser.Name = "trVUser";
            this.trVUser.Size = new System.Drawing.Size(246, 461);
            this.trVUser.TabIndex = 2;
            this.trVUser.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trVUser_AfterSelect);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "USER_16.ICO");
            this.imgList.Images.SetKeyName(1, "HOME_16.ICO");
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(246, 29);
            this.ultraLabel1.TabIndex = 3;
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
            this.splitContainer2.Panel2.Controls.Add(this.btnUnSelectAllMenu);
            this.splitContainer2.Panel2.Controls.Add(this.btnSelectAllMenu);
            this.splitContainer2.Size = new System.Drawing.Size(488, 490);
            this.splitContainer2.SplitterDistance = 442;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.trVMenu);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 442);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "可用功能选择";
            // 
            // trVMenu
            // 
            this.trVMenu.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
            this.trVMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trVMenu.FlatMode = true;
            this.trVMenu.FullRowSelect = true;
            this.trVMenu.HideSelection = false;
            this.trVMenu.Location = new System.Drawing.Point(3, 17);
            this.trVMenu.Name = "trVMenu";
            ultraTreeOverride1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.trVMenu.Override = ultraTreeOverride1;
            this.trVMenu.Size = new System.Drawing.Size(482, 422);
            this.trVMenu.TabIndex = 6;
            // 
            // btnUnSelectAllMenu
            // 
            this.btnUnSelectAllMenu.Location = new System.Drawing.Point(253, 10);
            this.btnUnSelectAllMenu.Name = "btnUnSelectAllMenu";
            this.btnUnSelectAllMenu.Size = new System.Drawing.Size(73, 23);
            this.btnUnSelectAllMenu.TabIndex = 5;
            this.btnUnSelectAllMenu.Text = "全清(&T)";
            this.btnUnSelectAllMenu.UseVisualStyleBackColor = true;
            this.btnUnSelectAllMenu.Click += new System.EventHandler(this.btnUnSelectAllMenu_Click);
            // 
            // btnSelectAllMenu
            // 
            this.btnSelectAllMenu.Location = new System.Drawing.Point(122, 10);
            this.btnSelectAllMenu.Name = "btnSelectAllMenu";
            this.btnSelectAllMenu.Size = new System.Drawing.Size(73, 23);
            this.btnSelectAllMenu.TabIndex = 4;
            this.btnSelectAllMenu.Text = "全选(&Q)";
            this.btnSelectAllMenu.UseVisualStyleBackColor = true;
            this.btnSelectAllMenu.Click += new System.EventHandler(this.btnSelectAllMenu_Click);
            // 
            // tabPlan
            // 
            this.tabPlan.Controls.Add(this.splitContainer3);
            this.tabPlan.Location = new System.Drawing.Point(4, 21);
            this.tabPlan.Name = "tabPlan";
            this.tabPlan.Size = new System.Drawing.Size(738, 490);
            this.tabPlan.TabIndex = 1;
            this.tabPlan.Text = "计划填报权限";
            this.tabPlan.ToolTipText = "按照业务科室管理不同预算单位的指标，主要用来填报一般用款计划信息";
            this.tabPlan.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.trVPlanUser);
            this.splitContainer3.Panel1.Controls.Add(this.ultraLabel2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer3.Size = new System.Drawing.Size(738, 490);
            this.splitContainer3.SplitterDistance = 246;
            this.splitContainer3.TabIndex = 0;
            // 
            // trVPlanUser
            // 
            appearance3.Image = "HOME_16.ICO";
            this.trVPlanUser.Appearance = appearance3;
            this.trVPlanUser.ColumnSettings.RootColumnSet = ultraTreeColumnSet3;
            this.trVPlanUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trVPlanUser.HideSelection = false;
            this.trVPlanUser.ImageList = this.imgList;
            this.trVPlanUser.LeftImagesSize = new System.Drawing.Size(11, 11);
            this.trVPlanUser.Location = new System.Drawing.Point(0, 29);
            this.trVPlanUser.Name = "trVPlanUser";
            this.trVPlanUser.Size = new System.Drawing.Size(246, 461);
            this.trVPlanUser.TabIndex = 4;
            this.trVPlanUser.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trVPlanUser_AfterSelect);
            // 
            // ultraLabel2
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(246, 29);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "计划填报用户信息";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.dataRightDomainManager);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(488, 490);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "可选主管科室";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(82, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(313, 48);
            this.panel1.TabIndex = 1;
            // 
            // dataRightDomainManager
            // 
            this.dataRightDomainManager.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataRightDomainManager.DefaultSelectedIndex = -1;
            this.dataRightDomainManager.FourBorderColor = System.Drawing.Color.Empty;
            this.dataRightDomainManager.Index = -1;
            this.dataRightDomainManager.Location = new System.Drawing.Point(102, 3);
            this.dataRightDomainManager.Name = "dataRightDomainManager";
            this.dataRightDomainManager.RuFields = null;
            this.dataRightDomainManager.RuMatchTypes = null;
            this.dataRightDomainManager.Size = new System.Drawing.Size(275, 466);
            this.dataRightDomainManager.TabIndex = 3;
            // 
            // tabPlanQuery
            // 
            this.tabPlanQuery.Controls.Add(this.splitContainer4);
            this.tabPlanQuery.Location = new System.Drawing.Point(4, 21);
            this.tabPlanQuery.Name = "tabPlanQuery";
            this.tabPlanQuery.Size = new System.Drawing.Size(738, 490);
            this.tabPlanQuery.TabIndex = 3;
            this.tabPlanQuery.Text = "计划查询权限";
            this.tabPlanQuery.ToolTipText = "按照业务科室管理不同预算单位的指标，主要用来查询一般用款计划信息";
            this.tabPlanQuery.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.trVPlanQuery);
            this.splitContainer4.Panel1.Controls.Add(this.ultraLabel4);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer4.Size = new System.Drawing.Size(738, 490);
            this.splitContainer4.SplitterDistance = 246;
            this.splitContainer4.TabIndex = 0;
            // 
            // trVPlanQuery
            // 
            appearance5.Image = "HOME_16.ICO";
            this.trVPlanQuery.Appearance = appearance5;
            this.trVPlanQuery.ColumnSettings.RootColumnSet = ultraTreeColumnSet4;
            this.trVPlanQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trVPlanQuery.HideSelection = false;
            this.trVPlanQuery.ImageList = this.imgList;
            this.trVPlanQuery.LeftImagesSize = new System.Drawing.Size(11, 11);
            this.trVPlanQuery.Location = new System.Drawing.Point(0, 29);
            this.trVPlanQuery.Name = "trVPlanQuery";
            this.trVPlanQuery.Size = new System.Drawing.Size(246, 461);
            this.trVPlanQuery.TabIndex = 6;
            this.trVPlanQuery.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trVPlanQuery_AfterSelect);
            // 
            // ultraLabel4
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel4.Appearance = appearance6;
            this.ultraLabel4.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel4.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(246, 29);
            this.ultraLabel4.TabIndex = 7;
            this.ultraLabel4.Text = "计划查询用户信息";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel3);
            this.groupBox4.Controls.Add(this.dataRightDomainManagerQuery);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(488, 490);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "可选主管科室";
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(82, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(313, 48);
            this.panel3.TabIndex = 1;
            // 
            // dataRightDomainManagerQuery
            // 
            this.dataRightDomainManagerQuery.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataRightDomainManagerQuery.DefaultSelectedIndex = -1;
            this.dataRightDomainManagerQuery.FourBorderColor = System.Drawing.Color.Empty;
            this.dataRightDomainManagerQuery.Index = -1;
            this.dataRightDomainManagerQuery.Location = new System.Drawing.Point(102, 3);
            this.dataRightDomainManagerQuery.Name = "dataRightDomainManagerQuery";
            this.dataRightDomainManagerQuery.RuFields = null;
            this.dataRightDomainManagerQuery.RuMatchTypes = null;
            this.dataRightDomainManagerQuery.Size = new System.Drawing.Size(275, 466);
            this.dataRightDomainManagerQuery.TabIndex = 3;
            // 
            // tabPay
            // 
            this.tabPay.Controls.Add(this.splitContainer5);
            this.tabPay.Location = new System.Drawing.Point(4, 21);
            this.tabPay.Name = "tabPay";
            this.tabPay.Size = new System.Drawing.Size(738, 490);
            this.tabPay.TabIndex = 2;
            this.tabPay.Text = "申请填报权限";
            this.tabPay.ToolTipText = "按照支付中心不同柜组分配预算单位信息，主要用来填报支付申请信息";
            this.tabPay.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.trVPay);
            this.splitContainer5.Panel1.Controls.Add(this.ultraLabel3);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer5.Size = new System.Drawing.Size(738, 490);
            this.splitContainer5.SplitterDistance = 246;
            this.splitContainer5.TabIndex = 0;
            // 
            // trVPay
            // 
            appearance7.Image = "HOME_16.ICO";
            this.trVPay.Appearance = appearance7;
            this.trVPay.ColumnSettings.RootColumnSet = ultraTreeColumnSet5;
            this.trVPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trVPay.HideSelection = false;
            this.trVPay.ImageList = this.imgList;
            this.trVPay.LeftImagesSize = new System.Drawing.Size(11, 11);
            this.trVPay.Location = new System.Drawing.Point(0, 29);
            this.trVPay.Name = "trVPay";
            this.trVPay.Size = new System.Drawing.Size(246, 461);
            this.trVPay.TabIndex = 6;
            this.trVPay.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trVPay_AfterSelect);
            // 
            // ultraLabel3
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance8;
            this.ultraLabel3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel3.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(246, 29);
            this.ultraLabel3.TabIndex = 7;
            this.ultraLabel3.Text = "申请填报用户信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.dataRightDomainUnit);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(488, 490);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "可选预算部门";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(25, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(413, 36);
            this.panel2.TabIndex = 1;
            // 
            // dataRightDomainUnit
            // 
            this.dataRightDomainUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataRightDomainUnit.DefaultSelectedIndex = -1;
            this.dataRightDomainUnit.FourBorderColor = System.Drawing.Color.Empty;
            this.dataRightDomainUnit.Index = -1;
            this.dataRightDomainUnit.Location = new System.Drawing.Point(33, 3);
            this.dataRightDomainUnit.Name = "dataRightDomainUnit";
            this.dataRightDomainUnit.RuFields = null;
            this.dataRightDomainUnit.RuMatchTypes = null;
            this.dataRightDomainUnit.Size = new System.Drawing.Size(405, 462);
            this.dataRightDomainUnit.TabIndex = 0;
            // 
            // tabPayCheck
            // 
            this.tabPayCheck.Controls.Add(this.splitContainer6);
            this.tabPayCheck.Location = new System.Drawing.Point(4, 21);
            this.tabPayCheck.Name = "tabPayCheck";
            this.tabPayCheck.Size = new System.Drawing.Size(738, 490);
            this.tabPayCheck.TabIndex = 4;
            this.tabPayCheck.Text = "申请终审权限";
            this.tabPayCheck.ToolTipText = "按照支付中心不同柜组分配预算单位信息，主要是用来审核支付申请信息";
            this.tabPayCheck.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.trVPayCheck);
            this.splitContainer6.Panel1.Controls.Add(this.ultraLabel5);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.groupBox5);
            this.splitContainer6.Size = new System.Drawing.Size(738, 490);
            this.splitContainer6.SplitterDistance = 246;
            this.splitContainer6.TabIndex = 0;
            // 
            // trVPayCheck
            // 
            appearance9.Image = "HOME_16.ICO";
            this.trVPayCheck.Appearance = appearance9;
            this.trVPayCheck.ColumnSettings.RootColumnSet = ultraTreeColumnSet6;
            this.trVPayCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trVPayCheck.HideSelection = false;
            this.trVPayCheck.ImageList = this.imgList;
            this.trVPayCheck.LeftImagesSize = new System.Drawing.Size(11, 11);
            this.trVPayCheck.Location = new System.Drawing.Point(0, 29);
            this.trVPayCheck.Name = "trVPayCheck";
            this.trVPayCheck.Size = new System.Drawing.Size(246, 461);
            this.trVPayCheck.TabIndex = 8;
            this.trVPayCheck.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trVPayCheck_AfterSelect);
            // 
            // ultraLabel5
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel5.Appearance = appearance10;
            this.ultraLabel5.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel5.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(246, 29);
            this.ultraLabel5.TabIndex = 9;
            this.ultraLabel5.Text = "申请终审用户信息";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel4);
            this.groupBox5.Controls.Add(this.dataRightDomainUnitCheck);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(488, 490);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "可选预算部门";
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(25, 13);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(413, 36);
            this.panel4.TabIndex = 1;
            // 
            // dataRightDomainUnitCheck
            // 
            this.dataRightDomainUnitCheck.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataRightDomainUnitCheck.DefaultSelectedIndex = -1;
            this.dataRightDomainUnitCheck.FourBorderColor = System.Drawing.Color.Empty;
            this.dataRightDomainUnitCheck.Index = -1;
            this.dataRightDomainUnitCheck.Location = new System.Drawing.Point(33, 3);
            this.dataRightDomainUnitCheck.Name = "dataRightDomainUnitCheck";
            this.dataRightDomainUnitCheck.RuFields = null;
            this.dataRightDomainUnitCheck.RuMatchTypes = null;
            this.dataRightDomainUnitCheck.Size = new System.Drawing.Size(405, 462);
            this.dataRightDomainUnitCheck.TabIndex = 0;
            // 
            // tabPayQuery
            // 
            this.tabPayQuery.Controls.Add(this.splitContainer7);
            this.tabPayQuery.Location = new System.Drawing.Point(4, 21);
            this.tabPayQuery.Name = "tabPayQuery";
            this.tabPayQuery.Size = new System.Drawing.Size(738, 490);
            this.tabPayQuery.TabIndex = 5;
            this.tabPayQuery.Text = "申请查询权限";
            this.tabPayQuery.ToolTipText = "按照支付中心不同柜组分配预算单位的权限，主要用来查询支付申请信息";
            this.tabPayQuery.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.trVPayQuery);
            this.splitContainer7.Panel1.Controls.Add(this.ultraLabel6);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.groupBox6);
            this.splitContainer7.Size = new System.Drawing.Size(738, 490);
            this.splitContainer7.SplitterDistance = 246;
            this.splitContainer7.TabIndex = 0;
            // 
            // trVPayQuery
            // 
            appearance11.Image = "HOME_16.ICO";
            this.trVPayQuery.Appearance = appearance11;
            this.trVPayQuery.ColumnSettings.RootColumnSet = ultraTreeColumnSet7;
            this.trVPayQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trVPayQuery.HideSelection = false;
            this.trVPayQuery.ImageList = this.imgList;
            this.trVPayQuery.LeftImagesSize = new System.Drawing.Size(11, 11);
            this.trVPayQuery.Location = new System.Drawing.Point(0, 29);
            this.trVPayQuery.Name = "trVPayQuery";
            this.trVPayQuery.Size = new System.Drawing.Size(246, 461);
            this.trVPayQuery.TabIndex = 10;
            this.trVPayQuery.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trVPayQuery_AfterSelect);
            // 
            // ultraLabel6
            // 
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel6.Appearance = appearance12;
            this.ultraLabel6.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel6.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(246, 29);
            this.ultraLabel6.TabIndex = 11;
            this.ultraLabel6.Text = "申请查询用户信息";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.panel5);
            this.groupBox6.Controls.Add(this.dataRightDomainUnitQuery);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(488, 490);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "可选预算部门";
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(25, 13);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(413, 36);
            this.panel5.TabIndex = 1;
            // 
            // dataRightDomainUnitQuery
            // 
            this.dataRightDomainUnitQuery.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataRightDomainUnitQuery.DefaultSelectedIndex = -1;
            this.dataRightDomainUnitQuery.FourBorderColor = System.Drawing.Color.Empty;
            this.dataRightDomainUnitQuery.Index = -1;
            this.dataRightDomainUnitQuery.Location = new System.Drawing.Point(33, 3);
            this.dataRightDomainUnitQuery.Name = "dataRightDomainUnitQuery";
            this.dataRightDomainUnitQuery.RuFields = null;
            this.dataRightDomainUnitQuery.RuMatchTypes = null;
            this.dataRightDomainUnitQuery.Size = new System.Drawing.Size(405, 462);
            this.dataRightDomainUnitQuery.TabIndex = 0;
            // 
            // tabSFAccout
            // 
            this.tabSFAccout.Controls.Add(this.splitContainer8);
            this.tabSFAccout.Location = new System.Drawing.Point(4, 21);
            this.tabSFAccout.Name = "tabSFAccout";
            this.tabSFAccout.Size = new System.Drawing.Size(738, 490);
            this.tabSFAccout.TabIndex = 6;
            this.tabSFAccout.Text = "专户管理权限";
            this.tabSFAccout.ToolTipText = "根据用户所管理的财政专户信息分权限";
            this.tabSFAccout.UseVisualStyleBackColor = true;
            // 
            // splitContainer8
            // 
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.trVSFAccount);
            this.splitContainer8.Panel1.Controls.Add(this.ultraLabel7);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.groupBox7);
            this.splitContainer8.Size = new System.Drawing.Size(738, 490);
            this.splitContainer8.SplitterDistance = 246;
            this.splitContainer8.TabIndex = 0;
            // 
            // trVSFAccount
            // 
            appearance13.Image = "HOME_16.ICO";
            this.trVSFAccount.Appearance = appearance13;
            this.trVSFAccount.ColumnSettings.RootColumnSet = ultraTreeColumnSet8;
            this.trVSFAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trVSFAccount.HideSelection = false;
            this.trVSFAccount.ImageList = this.imgList;
            this.trVSFAccount.LeftImagesSize = new System.Drawing.Size(11, 11);
            this.trVSFAccount.Location = new System.Drawing.Point(0, 29);
            this.trVSFAccount.Name = "trVSFAccount";
            this.trVSFAccount.Size = new System.Drawing.Size(246, 461);
            this.trVSFAccount.TabIndex = 12;
            this.trVSFAccount.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trVSFAccount_AfterSelect);
            // 
            // ultraLabel7
            // 
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance14.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel7.Appearance = appearance14;
            this.ultraLabel7.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel7.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(246, 29);
            this.ultraLabel7.TabIndex = 13;
            this.ultraLabel7.Text = "专户管理用户信息";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.panel6);
            this.groupBox7.Controls.Add(this.dataRightDomainSFAccount);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(488, 490);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "可选财政专户";
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(25, 13);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(413, 36);
            this.panel6.TabIndex = 1;
            // 
            // dataRightDomainSFAccount
            // 
            this.dataRightDomainSFAccount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataRightDomainSFAccount.DefaultSelectedIndex = -1;
            this.dataRightDomainSFAccount.FourBorderColor = System.Drawing.Color.Empty;
            this.dataRightDomainSFAccount.Index = -1;
            this.dataRightDomainSFAccount.Location = new System.Drawing.Point(33, 3);
            this.dataRightDomainSFAccount.Name = "dataRightDomainSFAccount";
            this.dataRightDomainSFAccount.RuFields = null;
            this.dataRightDomainSFAccount.RuMatchTypes = null;
            this.dataRightDomainSFAccount.Size = new System.Drawing.Size(405, 462);
            this.dataRightDomainSFAccount.TabIndex = 0;
            // 
            // CASimpleFunctionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(746, 554);
            this.Controls.Add(this.tabFunRight);
            this.Controls.Add(this.tsToolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CASimpleFunctionForm";
            this.Text = "权限维护";
            this.Load += new System.EventHandler(this.CASimpleFunctionForm_Load);
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.tabFunRight.ResumeLayout(false);
            this.tabMenu.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trVUser)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trVMenu)).EndInit();
            this.tabPlan.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trVPlanUser)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tabPlanQuery.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trVPlanQuery)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tabPay.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trVPay)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tabPayCheck.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trVPayCheck)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.tabPayQuery.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trVPayQuery)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.tabSFAccout.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            this.splitContainer8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trVSFAccount)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 类枚举
        private enum AppState
        {
            Add,
            Modify,
            Browse
        };

        /// <summary>
        /// Holds one value per tab. tabFunRight_Selected maps each tab Name to a value, and the
        /// toolbar handler maps the value back to the tree, menu code and editor to act on.
        /// </summary>
        private enum AppFunction
        {
            UserFuncMenuRight,
            DataRightOfUserManager,
            PlanQueryOfUserManager,
            DataRightOfUserUnit,
            PayCheckOfUserUnit,
            PayQueryOfUserUnit,
            SFAccountOfUser
        };
        #endregion


        #region 属性

        private IFunctionRightService FunctionRightService
        {
            get
            {
                return functionRightService;
            }
        }

        private IDataRightService DataRightService
        {
            get
            {
                return dataRightService;
            }
        }

        /// <summary>
        /// 数据范围规则管理服务
        /// </summary>
        public IRuleManageService RuleManageService
        {
            get
            {
                return ruleManageService;
            }
        }

        /// <summary>
        /// 规则匹配类型信息
        /// </summary>
        public List<RUMatchType> RuMatchTypes
        {
            // Null until a data tab has been loaded; replaced with a fresh list from the rule
            // service on each such load.
            get
            {
                return ruMatchTypes;
            }
        }

        /// <summary>
        /// 数据对象类型
        /// </summary>
        public RUDataSourceType RuDataSourceType
        {
            // Null until a data tab has been loaded, and null again whenever the rule service
            // finds no type for the tab's menu.
            get
            {
                return ruDataSourceType;
            }
        }

        private UserClassTreeUIC UserClassTreeUIC
        {
            get
            {
                return userClassTreeUIC;
            }
        }

        private IAppTypeService AppTypeService
        {
            get
            {
                return appTypeService;
            }
        }

        private MenuTreeUIC MenuTreeUIC
        {
            get
            {
                return menuTreeUIC;
            }
        }


        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CASimpleFunctionForm()
        {
            // InitializeComponent runs first so the controls exist before anything touches them.
            // The service objects then come from CABOFactory. The tree helpers are created later,
            // when Load calls LoadFuncData.
            InitializeComponent();
            functionRightService = CABOFactory.GetFunctionRightService();
            appTypeService = CABOFactory.GetAppTypeService();
            ctrlCatch = new Dictionary<int, RightCtrlLevel>();
            dataRightService = CABOFactory.GetDataRightService();
            ruleManageService = CABOFactory.GetRuleManageService();
        }

        /// <summary>
        /// 重写父窗体的ShowForm方法，在父窗体的ShowForm方法中调用该方法来显示该窗体
        /// </summary>
        protected override void ShowForm()
        {
            // WinForms cannot show an MDI child modally. The form is therefore detached from its
            // MDI parent, and that parent is passed to ShowDialog as the owner. CenterParent then
            // centres the dialog over it.
            Form mdiParentForm = this.MdiParent;
            this.MdiParent = null;
            this.StartPosition = FormStartPosition.CenterParent;//窗口居中
            this.WindowState = FormWindowState.Normal;
            this.ShowDialog(mdiParentForm);
        }

        /// <summary>
        /// 窗体加载时初始化用户权限树形控件信息
        /// </summary>
        private void CASimpleFunctionForm_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadFuncData shows its own errors, so this catch mostly sees failures from
                // setting the hint text or attaching the editor event.
                LoadFuncData();
                SetButtonHint("功能权限维护");
                // Attached in Load rather than in InitializeComponent; Load runs once per form
                // instance, so the handler is subscribed once.
                dataRightDomainUnit.DataRightValueOfTreeViewNodesChanged += new Control.DataRightValueOfTreeViewNodesChangedEventHandler(dataRightDomainUnit_DataRightValueOfTreeViewNodesChanged);
            }
            catch (Exception exp)
            {
                MessageBoxEx.Show(exp, Resource.ERROR_13001 + "\r\n\r\n" + exp.Message, Resource.AppTitle,
                    MessageBoxIcon.Error);
            }
        }

        private void dataRightDomainUnit_DataRightValueOfTreeViewNodesChanged(Infragistics.Win.UltraWinTree.UltraTree treeViewControl)
        {
            if (trVPay.SelectedNodes.Count > 0
                && Convert.ToInt32(trVPay.SelectedNodes[0].Tag) == 2)
            {
                UserTreeNode userTreeNode = (UserTreeNode)trVPay.SelectedNodes[0];
            }
        }

        /// <summary>
        /// 工具条上按钮点击时间
        /// </summary>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Dispatches on the clicked item's Text, so these literals must match the texts
                // set in InitializeComponent exactly. Any other item falls to default and does
                // nothing.
                switch (e.ClickedItem.Text)
                {
                    case "保存":
                        // Each data branch resolves its menu ID from the same code its tab passes
                        // to LoadDataRight; keep the two lists in step. The menu-function and
                        // special-account branches resolve their own IDs.
                        int treeMenuID = 0;
                        switch (CurFunc)
                        {
                            case AppFunction.UserFuncMenuRight:
                                SaveCAUser();
                                break;
                            case AppFunction.DataRightOfUserManager:
                                treeMenuID = dataRightService.GetMenuID("66050101");
                                SaveUserDataRight(trVPlanUser, treeMenuID, dataRightDomainManager);
                                break;
                            case AppFunction.PlanQueryOfUserManager:
                                treeMenuID = dataRightService.GetMenuID("66050103");
                                SaveUserDataRight(trVPlanQuery, treeMenuID, dataRightDomainManagerQuery);
                                break;
                            case AppFunction.DataRightOfUserUnit:
                                treeMenuID = dataRightService.GetMenuID("66061001");
                                SaveUserDataRight(trVPay, treeMenuID, dataRightDomainUnit);
                                break;
                            case AppFunction.PayCheckOfUserUnit:
                                treeMenuID = dataRightService.GetMenuID("66061002");
                                SaveUserDataRight(trVPayCheck, treeMenuID, dataRightDomainUnitCheck);
                                break;
                            case AppFunction.PayQueryOfUserUnit:
                                treeMenuID = dataRightService.GetMenuID("66061003");
                                SaveUserDataRight(trVPayQuery, treeMenuID, dataRightDomainUnitQuery);
                                break;
                            case AppFunction.SFAccountOfUser:
                                SaveSFUserDataRight();
                                break;
                        }
                        break;
                    // Follows the same CurFunc-to-tree mapping as the save branch. Each delete
                    // routine checks the selection and asks for confirmation itself.
                    case "删除":
                        if (CurFunc == AppFunction.UserFuncMenuRight)
                        {
                            DeleteUserFunc();
                        }
                        else if (CurFunc == AppFunction.DataRightOfUserManager)
                        {
                            int treeMenuIDPlanManager = dataRightService.GetMenuID("66050101");
                            DeleteUserDataRight(trVPlanUser, treeMenuIDPlanManager, dataRightDomainManager);
                        }
                        else if (CurFunc == AppFunction.PlanQueryOfUserManager)
                        {
                            int treeMenuIDPlanQueryManager = dataRightService.GetMenuID("66050103");
                            DeleteUserDataRight(trVPlanQuery, treeMenuIDPlanQueryManager, dataRightDomainManagerQuery);
                        }
                        else if (CurFunc == AppFunction.DataRightOfUserUnit)
                        {
                            int treeMenuID1 = dataRightService.GetMenuID("66061001");
                            DeleteUserDataRight(trVPay, treeMenuID1, dataRightDomainUnit);
                        }
                        else if (CurFunc == AppFunction.PayCheckOfUserUnit)
                        {
                            int treeMenuID2 = dataRightService.GetMenuID("66061002");
                            DeleteUserDataRight(trVPayCheck, treeMenuID2, dataRightDomainUnitCheck);
                        }
                        else if (CurFunc == AppFunction.PayQueryOfUserUnit)
                        {
                            int treeMenuID3 = dataRightService.GetMenuID("66061003");
                            DeleteUserDataRight(trVPayQuery, treeMenuID3, dataRightDomainUnitQuery);
                        }
                        else if (CurFunc == AppFunction.SFAccountOfUser)
                        {
                            DeleteSFUserDataRight();
                        }
                        break;
                    // Copy always opens CACopyForm for the user selected in the current tab's
                    // tree, whichever tab that is.
                    case "复制":
                        if (CurFunc == AppFunction.UserFuncMenuRight)
                        {
                            ShowCopyForm(trVUser);
                        }
                        else if (CurFunc == AppFunction.DataRightOfUserManager)
                        {
                            ShowCopyForm(trVPlanUser);
                        }
                        else if (CurFunc == AppFunction.PlanQueryOfUserManager)
                        {
                            ShowCopyForm(trVPlanQuery);
                        }
                        else if (CurFunc == AppFunction.DataRightOfUserUnit)
                        {
                            ShowCopyForm(trVPay);
                        }
                        else if (CurFunc == AppFunction.PayCheckOfUserUnit)
                        {
                            ShowCopyForm(trVPayCheck);
                        }
                        else if (CurFunc == AppFunction.PayQueryOfUserUnit)
                        {
                            ShowCopyForm(trVPayQuery);
                        }
                        else if (CurFunc == AppFunction.SFAccountOfUser)
                        {
                            ShowCopyForm(trVSFAccount);
                        }
                        break;
                    case "帮助":
                        ShowHelp();
                        break;
                    case "关闭":
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                // Catches exceptions that escaped a dispatched routine's own handler and shows
                // them with ERROR_13001, so they never reach the message loop.
                MessageBoxEx.Show(exp, Resource.ERROR_13001 + "\r\n\r\n" + exp.Message, Resource.AppTitle,
                    MessageBoxIcon.Error);
            }
        }

        #region 刷新权限

        /// <summary>
        /// tab页的切换
        /// </summary>
        private void tabFunRight_Selected(object sender, TabControlEventArgs e)
        {
            // Switches on the tab's Name, not its caption or index, so reordering pages in the
            // designer does not change the mapping. Every visit reloads that tab's user tree from
            // the services.
            switch (tabFunRight.SelectedTab.Name)
            {
                case "tabMenu":
                    CurFunc = AppFunction.UserFuncMenuRight;
                    LoadFuncData();
                    break;
                case "tabPlan":
                    CurFunc = AppFunction.DataRightOfUserManager;
                    LoadDataRight(trVPlanUser, "66050101", dataRightDomainManager);
                    break;
                case "tabPlanQuery":
                    CurFunc = AppFunction.PlanQueryOfUserManager;
                    LoadDataRight(trVPlanQuery, "66050103", dataRightDomainManagerQuery);
                    break;
                case "tabPay":
                    CurFunc = AppFunction.DataRightOfUserUnit;
                    LoadDataRight(trVPay, "66061001", dataRightDomainUnit);
                    break;
                case "tabPayCheck":
                    CurFunc = AppFunction.PayCheckOfUserUnit;
                    LoadDataRight(trVPayCheck, "66061002", dataRightDomainUnitCheck);
                    break;
                case "tabPayQuery":
                    CurFunc = AppFunction.PayQueryOfUserUnit;
                    LoadDataRight(trVPayQuery, "66061003", dataRightDomainUnitQuery);
                    break;
                case "tabSFAccout":
                    CurFunc = AppFunction.SFAccountOfUser;
                    LoadSFDataRight();
                    break;
            }
            // Uses the new tab's caption, so each toolbar tooltip reads as the button's verb
            // followed by that caption.
            SetButtonHint(e.TabPage.Text);
        }

        /// <summary>
        /// 在功能权限维护界面的全选和全清按钮的响应事件
        /// </summary>
        private void btnSelectAllMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets only top-level nodes. SaveCAUser reads the roots' CheckedState for app
                // rights, and LookEachNode reads each descendant's own state for account rights.
                for (int i = 0; i < trVMenu.Nodes.Count; i++)
                {
                    MenuTreeNode treeNode = (MenuTreeNode)trVMenu.Nodes[i];
                    treeNode.CheckedState = CheckState.Checked;
                }
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, exp, Resource.AppTitle, "全选出现错误！");
            }
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        private void btnUnSelectAllMenu_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < trVMenu.Nodes.Count; i++)
                {
                    MenuTreeNode treeNode = (MenuTreeNode)trVMenu.Nodes[i];
                    treeNode.CheckedState = CheckState.Unchecked;
                }
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, exp, Resource.AppTitle, "全清出现错误！");
            }
        }

        /// <summary>
        /// 选择功能权限树树形树点击事件
        /// </summary>
        private void trVUser_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                // Tag 2 marks a user node, which is then cast to UserTreeNode. Any other selection
                // disables the menu tree and both bulk-check buttons instead.
                if (trVUser.SelectedNodes.Count > 0
                    && Convert.ToInt32(trVUser.SelectedNodes[0].Tag) == 2)
                {
                    trVMenu.Enabled = true;
                    this.btnSelectAllMenu.Enabled = true;
                    this.btnUnSelectAllMenu.Enabled = true;
                    // Cleared first so the loader rebuilds the tree for this user only.
                    // menuTreeUIC is bound to trVMenu at this point because LoadFuncData ran when
                    // the menu tab was last selected.
                    trVMenu.Nodes.Clear();
                    UserTreeNode treeNode = (UserTreeNode)trVUser.SelectedNodes[0];
                    menuTreeUIC.LoadSimpleMenuTreeByUserID(treeNode.User.UserID);
                }
                else
                {
                    trVMenu.Enabled = false;
                    this.btnSelectAllMenu.Enabled = false;
                    this.btnUnSelectAllMenu.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.Show(exp, Resource.ERROR_13002 + "\r\n\r\n" + exp.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 计划权限树形树点击事件
        /// </summary>
        private void trVPlanUser_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                // Reset before the node check, so an empty or non-user selection leaves the editor
                // blank as well as disabled.
                dataRightDomainManager.cboMatchRule.SelectedIndex = -1;
                dataRightDomainManager.treElementCode.Nodes.Clear();
                if (trVPlanUser.SelectedNodes.Count > 0
                    && Convert.ToInt32(trVPlanUser.SelectedNodes[0].Tag) == 2)
                {
                    dataRightDomainManager.cboMatchRule.Enabled = true;
                    // Index 0 is selected before the stored rule is applied, so the editor has a
                    // match rule selected even when the user has no stored scope items.
                    dataRightDomainManager.cboMatchRule.SelectedIndex = 0;
                    dataRightDomainManager.treElementCode.Enabled = true;
                    //显示当前用户已具有的数据权限信息
                    UserTreeNode userTreeNode = (UserTreeNode)trVPlanUser.SelectedNodes[0];
                    int menuID = dataRightService.GetMenuID("66050101");
                    // Lookup chain: menu code to menu ID, menu ID to the user's function-right ID,
                    // then that ID to the stored scope rule. Only the rule's first scope item is
                    // shown in the editor.
                    int acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, menuID);//功能权限ID
                    RUScopeMain scopeMain = dataRightService.FindDataRightRule(acfunID);
                    if (scopeMain.ScopeItems.Count > 0)
                    {
                        dataRightDomainManager.SetRUScopeItem(scopeMain.ScopeItems[0]);
                    }
                }
                else
                {
                    dataRightDomainManager.cboMatchRule.Enabled = false;
                    dataRightDomainManager.treElementCode.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.Show(exp, Resource.ERROR_13002 + "\r\n\r\n" + exp.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///  计划查询权限树形树点击事件
        /// </summary>
        private void trVPlanQuery_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                // Mirrors trVPlanUser_AfterSelect for the plan-query tree, its own menu code and
                // its own editor.
                dataRightDomainManagerQuery.cboMatchRule.SelectedIndex = -1;
                dataRightDomainManagerQuery.treElementCode.Nodes.Clear();
                if (trVPlanQuery.SelectedNodes.Count > 0
                    && Convert.ToInt32(trVPlanQuery.SelectedNodes[0].Tag) == 2)
                {
                    dataRightDomainManagerQuery.cboMatchRule.Enabled = true;
                    dataRightDomainManagerQuery.cboMatchRule.SelectedIndex = 0;
                    dataRightDomainManagerQuery.treElementCode.Enabled = true;
                    //显示当前用户已具有的数据权限信息
                    UserTreeNode userTreeNode = (UserTreeNode)trVPlanQuery.SelectedNodes[0];
                    int menuID = dataRightService.GetMenuID("66050103");
                    int acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, menuID);//功能权限ID
                    RUScopeMain scopeMain = dataRightService.FindDataRightRule(acfunID);
                    if (scopeMain.ScopeItems.Count > 0)
                    {
                        dataRightDomainManagerQuery.SetRUScopeItem(scopeMain.ScopeItems[0]);
                    }
                }
                else
                {
                    dataRightDomainManagerQuery.cboMatchRule.Enabled = false;
                    dataRightDomainManagerQuery.treElementCode.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.Show(exp, Resource.ERROR_13002 + "\r\n\r\n" + exp.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///  申请填报权限树形树点击事件
        /// </summary>
        private void trVPay_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                // Same reset-then-check sequence as the plan tabs. The pay tabs delegate the
                // lookup to DisplayPayUnitOfCurUser, which also maps the stored match type to a
                // combo index.
                dataRightDomainUnit.cboMatchRule.SelectedIndex = -1;
                dataRightDomainUnit.treElementCode.Nodes.Clear();
                if (trVPay.SelectedNodes.Count > 0
                    && Convert.ToInt32(trVPay.SelectedNodes[0].Tag) == 2)
                {
                    dataRightDomainUnit.cboMatchRule.Enabled = true;
                    dataRightDomainUnit.cboMatchRule.SelectedIndex = 0;
                    dataRightDomainUnit.treElementCode.Enabled = true;
                    //显示当前用户已具有的数据权限信息
                    UserTreeNode userTreeNode = (UserTreeNode)trVPay.SelectedNodes[0];
                    DisplayPayUnitOfCurUser(userTreeNode.User.UserID, "66061001", dataRightDomainUnit);
                }
                else
                {
                    dataRightDomainUnit.cboMatchRule.Enabled = false;
                    dataRightDomainUnit.treElementCode.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.Show(exp, Resource.ERROR_13002 + "\r\n\r\n" + exp.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 申请权限树形树点击事件
        /// </summary>
        private void trVPayCheck_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                // Mirrors trVPay_AfterSelect for the pay-check tree, menu code and editor.
                dataRightDomainUnitCheck.cboMatchRule.SelectedIndex = -1;
                dataRightDomainUnitCheck.treElementCode.Nodes.Clear();
                if (trVPayCheck.SelectedNodes.Count > 0
                    && Convert.ToInt32(trVPayCheck.SelectedNodes[0].Tag) == 2)
                {
                    dataRightDomainUnitCheck.cboMatchRule.Enabled = true;
                    dataRightDomainUnitCheck.cboMatchRule.SelectedIndex = 0;
                    dataRightDomainUnitCheck.treElementCode.Enabled = true;
                    //显示当前用户已具有的数据权限信息
                    UserTreeNode userTreeNode = (UserTreeNode)trVPayCheck.SelectedNodes[0];
                    DisplayPayUnitOfCurUser(userTreeNode.User.UserID, "66061002", dataRightDomainUnitCheck);
                }
                else
                {
                    dataRightDomainUnitCheck.cboMatchRule.Enabled = false;
                    dataRightDomainUnitCheck.treElementCode.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.Show(exp, Resource.ERROR_13002 + "\r\n\r\n" + exp.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 申请查询权限树形树点击事件
        /// </summary>
        private void trVPayQuery_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                // Mirrors trVPay_AfterSelect for the pay-query tree, menu code and editor.
                dataRightDomainUnitQuery.cboMatchRule.SelectedIndex = -1;
                dataRightDomainUnitQuery.treElementCode.Nodes.Clear();
                if (trVPayQuery.SelectedNodes.Count > 0
                    && Convert.ToInt32(trVPayQuery.SelectedNodes[0].Tag) == 2)
                {
                    dataRightDomainUnitQuery.cboMatchRule.Enabled = true;
                    dataRightDomainUnitQuery.cboMatchRule.SelectedIndex = 0;
                    dataRightDomainUnitQuery.treElementCode.Enabled = true;
                    //显示当前用户已具有的数据权限信息
                    UserTreeNode userTreeNode = (UserTreeNode)trVPayQuery.SelectedNodes[0];
                    DisplayPayUnitOfCurUser(userTreeNode.User.UserID, "66061003", dataRightDomainUnitQuery);
                }
                else
                {
                    dataRightDomainUnitQuery.cboMatchRule.Enabled = false;
                    dataRightDomainUnitQuery.treElementCode.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.Show(exp, Resource.ERROR_13002 + "\r\n\r\n" + exp.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 专户权限树形树点击事件
        /// </summary>
        private void trVSFAccount_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                dataRightDomainSFAccount.cboMatchRule.SelectedIndex = -1;
                dataRightDomainSFAccount.treElementCode.Nodes.Clear();
                if (trVSFAccount.SelectedNodes.Count > 0
                    && Convert.ToInt32(trVSFAccount.SelectedNodes[0].Tag) == 2)
                {
                    dataRightDomainSFAccount.cboMatchRule.Enabled = true;
                    dataRightDomainSFAccount.cboMatchRule.SelectedIndex = 0;
                    dataRightDomainSFAccount.treElementCode.Enabled = true;
                    //显示当前用户已具有的数据权限信息
                    UserTreeNode userTreeNode = (UserTreeNode)trVSFAccount.SelectedNodes[0];
                    // Tries eight special-account menu codes in a fixed order and keeps the first
                    // non-negative function-right ID. For example, a user with no right on the
                    // first two codes but one on the third gets the third call's ID. If every call
                    // is negative, the last call's value goes to FindDataRightRule.
                    int acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, dataRightService.GetMenuID("070301"));
                    if (acfunID < 0)
                    {
                        acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, dataRightService.GetMenuID("070310"));
                        if (acfunID < 0)
                        {
                            acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, dataRightService.GetMenuID("070320"));
                            if (acfunID < 0)
                            {
                                acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, dataRightService.GetMenuID("070401"));//功能权限ID
                                if (acfunID < 0)
                                {
                                    acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, dataRightService.GetMenuID("070410"));
                                    if (acfunID < 0)
                                    {
                                        acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, dataRightService.GetMenuID("070420"));
                                        if (acfunID < 0)
                                        {
                                            acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, dataRightService.GetMenuID("070601"));
                                            if (acfunID < 0)
                                            {
                                                acfunID = functionRightService.FindacFuncId(userTreeNode.User.UserID, 0, dataRightService.GetMenuID("070602"));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    RUScopeMain scopeMain = dataRightService.FindDataRightRule(acfunID);
                    if (scopeMain.ScopeItems.Count > 0)
                    {
                        RUMatchType matchType = (RUMatchType)dataRightDomainSFAccount.cboMatchRule.SelectedItem.DataValue;

                        // Match type 5 selects combo index 2 and type 3 selects index 0; any other
                        // type keeps the index 0 set above. The indices are fixed positions in the
                        // combo filled from RuMatchTypes, so reordering that list changes the
                        // mapping.
                        if (scopeMain.ScopeItems[0].MatchTypeID == 5)
                        {
                            dataRightDomainSFAccount.cboMatchRule.SelectedIndex = 2;
                        }
                        else if (scopeMain.ScopeItems[0].MatchTypeID == 3)
                        {
                            dataRightDomainSFAccount.cboMatchRule.SelectedIndex = 0;
                        }
                        dataRightDomainSFAccount.SetRUScopeItem(scopeMain.ScopeItems[0]);
                    }
                }
                else
                {
                    dataRightDomainSFAccount.cboMatchRule.Enabled = false;
                    dataRightDomainSFAccount.treElementCode.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.Show(exp, Resource.ERROR_13002 + "\r\n\r\n" + exp.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载用户功能权限树和菜单权限树
        /// </summary>     
        private void LoadFuncData()
        {
            try
            {
                // Rebinds both helpers to the menu tab's controls: users in trVUser and menus in
                // trVMenu. Its errors are shown here and not rethrown to the caller.
                userClassTreeUIC = new UserClassTreeUIC(trVUser);
                menuTreeUIC = new MenuTreeUIC(trVMenu);
                userClassTreeUIC.LoadUserTree();
                menuTreeUIC.LoadSimpleMenuTree(ctrlCatch);
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx
                    .ShowEx(this, exp, Resource.AppTitle, "加载功能权限出现错误！");
            }
        }

        /// <summary>
        /// 加载用户计划权限，用款计划、支付申请等权限树
        /// </summary>
        private void LoadDataRight(Infragistics.Win.UltraWinTree.UltraTree trVRightUser, string menuCode, Control.DataRightDomainCtrl dataRightDomain)
        {
            try
            {
                int menuID = dataRightService.GetMenuID(menuCode);
                // Both helpers are bound to the same user tree here, so menuTreeUIC stops pointing
                // at trVMenu until LoadFuncData runs again.
                userClassTreeUIC = new UserClassTreeUIC(trVRightUser);
                menuTreeUIC = new MenuTreeUIC(trVRightUser);
                userClassTreeUIC.LoadUserTreeOfDataRight(menuCode);

                //加载数据权限的相关信息
                ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(menuID);
                // Stores this menu's data source type and the full match-type list in the shared
                // fields. SaveUserDataRight later reads the data source type, so a save relies on
                // this tab having been loaded.
                ruMatchTypes = RuleManageService.FindRUMatchTypes();

                dataRightDomain.RuMatchTypes = this.ruMatchTypes;
                dataRightDomain.optInclude.Checked = true;
                dataRightDomain.Index = 1;
                dataRightDomain.BorderStyle = BorderStyle.None;
                dataRightDomain.DefaultSelectedIndex = 0;
                // The editor is configured before the null check. When the menu has no data source
                // type, the editor still gets the match types, but RuFields keeps its earlier
                // value, which is null from the designer on the first load.
                dataRightDomain.cboRuFields.Enabled = false;
                if (ruDataSourceType == null)
                {
                    return;
                }
                dataRightDomain.RuFields = ruDataSourceType.RuFields;
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx
                    .ShowEx(this, exp, Resource.AppTitle, "加载计划权限或支付申请权限出现错误！");
            }
        }

        /// <summary>
        /// 加载专户权限树
        /// </summary>
        private void LoadSFDataRight()
        {
            try
            {
                userClassTreeUIC = new UserClassTreeUIC(trVSFAccount);
                menuTreeUIC = new MenuTreeUIC(trVSFAccount);
                // The user tree is loaded with the code 07, which every special-account menu code
                // tried below begins with.
                userClassTreeUIC.LoadUserTreeOfDataRight("07");

                //加载数据权限的相关信息
                ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(dataRightService.GetMenuID("070301"));
                // Falls through the same eight menu codes, in the same order as
                // trVSFAccount_AfterSelect, and keeps the first data source type found. If none is
                // found, the editor is configured without fields.
                if (ruDataSourceType == null)
                {
                    ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(dataRightService.GetMenuID("070310"));
                    if (ruDataSourceType == null)
                    {
                        ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(dataRightService.GetMenuID("070320"));
                        if (ruDataSourceType == null)
                        {
                            ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(dataRightService.GetMenuID("070401"));
                            if (ruDataSourceType == null)
                            {
                                ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(dataRightService.GetMenuID("070410"));
                                if (ruDataSourceType == null)
                                {
                                    ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(dataRightService.GetMenuID("070420"));
                                    if (ruDataSourceType == null)
                                    {
                                        ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(dataRightService.GetMenuID("070601"));
                                        if (ruDataSourceType == null)
                                        {
                                            ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(dataRightService.GetMenuID("070602"));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                ruMatchTypes = RuleManageService.FindRUMatchTypes();

                dataRightDomainSFAccount.RuMatchTypes = this.ruMatchTypes;
                dataRightDomainSFAccount.optInclude.Checked = true;
                dataRightDomainSFAccount.Index = 1;
                dataRightDomainSFAccount.BorderStyle = BorderStyle.None;
                dataRightDomainSFAccount.DefaultSelectedIndex = 0;
                dataRightDomainSFAccount.cboRuFields.Enabled = false;
                if (ruDataSourceType == null)
                {
                    return;
                }
                dataRightDomainSFAccount.RuFields = ruDataSourceType.RuFields;
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx
                    .ShowEx(this, exp, Resource.AppTitle, "加载专户管理权限出现错误！");
            }
        }

        /// <summary>
        ///  保存专户数据权限权限
        /// </summary>
        private void SaveSFUserDataRight()
        {
            try
            {
                // An empty selection or a Tag 1 node is rejected with INFO_13001 before anything
                // is written.
                if (trVSFAccount.SelectedNodes.Count == 0
                    || Convert.ToInt32(trVSFAccount.SelectedNodes[0].Tag) == 1)
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }
                UserTreeNode treeNode = (UserTreeNode)trVSFAccount.SelectedNodes[0];
                // A single scope item read from the editor is passed to every menu code's save.
                RUScopeItem scopeItem = dataRightDomainSFAccount.GetRUScopeItem();

                // The || chain stops at the first code whose save returns an error text, so later
                // codes are not written. Codes the user holds no function right for return an
                // empty string and count as success. Example: an error on the third code leaves
                // the first two saved and the last five untouched.
                if (!string.IsNullOrEmpty(SaveSpecialAccountDataRight(treeNode.User.UserID, "070301", scopeItem))
                    || !string.IsNullOrEmpty(SaveSpecialAccountDataRight(treeNode.User.UserID, "070310", scopeItem))
                    || !string.IsNullOrEmpty(SaveSpecialAccountDataRight(treeNode.User.UserID, "070320", scopeItem))
                    || !string.IsNullOrEmpty(SaveSpecialAccountDataRight(treeNode.User.UserID, "070401", scopeItem))
                    || !string.IsNullOrEmpty(SaveSpecialAccountDataRight(treeNode.User.UserID, "070410", scopeItem))
                    || !string.IsNullOrEmpty(SaveSpecialAccountDataRight(treeNode.User.UserID, "070420", scopeItem))
                    || !string.IsNullOrEmpty(SaveSpecialAccountDataRight(treeNode.User.UserID, "070601", scopeItem))
                    || !string.IsNullOrEmpty(SaveSpecialAccountDataRight(treeNode.User.UserID, "070602", scopeItem))
                    )
                {
                    Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show("保存用户专户权限失败！", Resource.AppTitle);
                }
                else
                {
                    Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show("保存用户专户权限成功！", Resource.AppTitle);
                }
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, exp, "保存用户专户权限失败！", Resource.AppTitle);
            }
        }
        /// <summary>
        /// Returns an empty string when the code is skipped or the service reports no error;
        /// otherwise it returns the service's error text.
        /// </summary>
        private string SaveSpecialAccountDataRight(int userID, string menuCode, RUScopeItem scopeItem)
        {
            string errMsg = "";
            int menuID = dataRightService.GetMenuID(menuCode);
            int acfunID = functionRightService.FindacFuncId(userID, 0, menuID);//功能权限ID
            // Overwrites the shared ruDataSourceType field on every call.
            ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(menuID);
            // Both a positive function-right ID and a data source type are required; if either is
            // missing, the code is skipped without an error.
            if (acfunID > 0 && ruDataSourceType != null)
            {
                CADataRight dataRight = new CADataRight();
                dataRight.AcFuncID = acfunID;

                RUScopeMain scopeMain = new RUScopeMain();
                // The rule name is the menu code followed by a fixed suffix, so each code gets its
                // own rule name.
                scopeMain.ScopeRuleName = menuCode + "数据权限";
                scopeMain.DataSourceTypeID = ruDataSourceType.DataSourceTypeID;
                // Mutates the shared scope item, so its FieldID takes the first field of each
                // menu's data source type in turn. That data source type must list at least one
                // field.
                scopeItem.FieldID = ruDataSourceType.RuFields[0].FieldID;
                scopeMain.ScopeItems.Add(scopeItem);

                dataRightService.UpdateUserDataRight(dataRight, scopeMain, ref errMsg);
            }
            return errMsg;
        }

        /// <summary>
        /// 删除专户数据权限
        /// </summary>
        private void DeleteSFUserDataRight()
        {
            try
            {
                if (trVSFAccount.SelectedNodes.Count == 0
                    || Convert.ToInt32(trVSFAccount.SelectedNodes[0].Tag) == 1)
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }
                UserTreeNode treeNode = (UserTreeNode)trVSFAccount.SelectedNodes[0];

                // Asks once for the whole set of codes; answering No writes nothing.
                DialogResult dr = MessageBox.Show(this, "是否要将用户 " + treeNode.User.Name + " 的专户管理数据权限删除？",
                    Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Same short-circuit chain as the save: the first code whose delete reports an
                    // error stops the remaining deletes and shows the failure message.
                    if (!string.IsNullOrEmpty(DeleteSpecialAccountDataRight(treeNode.User.UserID, "070301"))
                        || !string.IsNullOrEmpty(DeleteSpecialAccountDataRight(treeNode.User.UserID, "070310"))
                        || !string.IsNullOrEmpty(DeleteSpecialAccountDataRight(treeNode.User.UserID, "070320"))
                        || !string.IsNullOrEmpty(DeleteSpecialAccountDataRight(treeNode.User.UserID, "070401"))
                        || !string.IsNullOrEmpty(DeleteSpecialAccountDataRight(treeNode.User.UserID, "070410"))
                        || !string.IsNullOrEmpty(DeleteSpecialAccountDataRight(treeNode.User.UserID, "070420"))
                        || !string.IsNullOrEmpty(DeleteSpecialAccountDataRight(treeNode.User.UserID, "070601"))
                        || !string.IsNullOrEmpty(DeleteSpecialAccountDataRight(treeNode.User.UserID, "070602"))
                        )
                    {
                        Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show("删除用户专户权限失败！", Resource.AppTitle);
                    }
                    else
                    {
                        Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.Show("删除用户专户权限成功！", Resource.AppTitle);
                    }

                }
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, exp, "删除用户专户权限失败！", Resource.AppTitle);
            }
        }

        /// <summary>
        /// Deletes only when the user's function-right ID for the code is positive; otherwise it
        /// returns an empty string, which the caller treats as success.
        /// </summary>
        private string DeleteSpecialAccountDataRight(int userID, string menuCode)
        {
            string errMsg = "";
            int acfunID = functionRightService.FindacFuncId(userID, 0, dataRightService.GetMenuID(menuCode));
            if (acfunID > 0)
            {
                CADataRight dataRight = new CADataRight();
                dataRight.AcFuncID = acfunID;
                dataRightService.DeleteUserDataRight(dataRight, ref errMsg);
            }
            return errMsg;
        }

        /// <summary>
        /// 只显示单位下属科室树
        /// </summary>
        private void DisplayOnlyDepartOfUnitTree(Infragistics.Win.UltraWinTree.TreeNodesCollection trVUnitNodes)
        {
            try
            {
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode treeNode in trVUnitNodes)
                {
                    if (treeNode.Nodes.Count == 0)
                    {
                        treeNode.Parent.Nodes.Clear();
                    }
                    DisplayOnlyDepartOfUnitTree(treeNode.Nodes);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 显示支付中心下的每个柜组具有的单位情况
        /// </summary>
        private void DisplayPayUnitOfCurUser(int userID, string menuCode, Control.DataRightDomainCtrl dataRightDomain)
        {
            //显示当前用户已具有的数据权限信息
            try
            {
                // Resolves the menu code to the user's function-right ID, then loads the stored
                // rule and shows only its first scope item.
                int menuID = dataRightService.GetMenuID(menuCode);
                int acfunID = functionRightService.FindacFuncId(userID, 0, menuID);
                RUScopeMain ruScopeMain = dataRightService.FindDataRightRule(acfunID);
                if (ruScopeMain.ScopeItems.Count > 0)
                {
                    RUMatchType matchType = (RUMatchType)dataRightDomain.cboMatchRule.SelectedItem.DataValue;

                    // Maps match type 5 to index 2, 3 to 0 and 4 to 1; other types keep the index
                    // 0 set by the caller. Example: a stored item with MatchTypeID 4 selects the
                    // second combo entry before SetRUScopeItem fills the element tree.
                    if (ruScopeMain.ScopeItems[0].MatchTypeID == 5)
                    {
                        dataRightDomain.cboMatchRule.SelectedIndex = 2;
                    }
                    else if (ruScopeMain.ScopeItems[0].MatchTypeID == 3)
                    {
                        dataRightDomain.cboMatchRule.SelectedIndex = 0;
                    }
                    else if (ruScopeMain.ScopeItems[0].MatchTypeID == 4)
                    {
                        dataRightDomain.cboMatchRule.SelectedIndex = 1;
                    }
                    dataRightDomain.SetRUScopeItem(ruScopeMain.ScopeItems[0]);
                }
            }
            catch (Exception exp)
            {
                // Errors are shown here, so the calling AfterSelect handler's catch never sees
                // them.
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this, exp, Resource.AppTitle,
                    "显示支付申请权限的当前用户具有的单位权限信息出现错误！");
            }
        }

        /// <summary>
        /// 保存用户功能权限
        /// </summary>
        private void SaveCAUser()
        {
            try
            {
                CAUser user = new CAUser();
                // An empty selection or a Tag 1 node is rejected before any rights are built.
                if (trVUser.SelectedNodes.Count == 0
                    || Convert.ToInt32(trVUser.SelectedNodes[0].Tag) == 1)
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }
                UserTreeNode rootNode = (UserTreeNode)trVUser.SelectedNodes[0];
                user.UserID = rootNode.User.UserID;//用户ID
                MenuTreeNode menuNode = null;
                List<CAAppRight> appRightList = new List<CAAppRight>();//定义应用权限
                CAAppRight appRight = null;

                //加入应用权限
                for (int i = 0; i < trVMenu.Nodes.Count; i++)
                {
                    // Each checked or partly checked top-level node adds one app right with that
                    // node's app type. Unchecked roots add nothing, even if they have checked
                    // children.
                    if (trVMenu.Nodes[i].CheckedState == CheckState.Checked ||
                        trVMenu.Nodes[i].CheckedState == CheckState.Indeterminate)
                    {
                        appRight = new CAAppRight();
                        menuNode = (MenuTreeNode)trVMenu.Nodes[i];
                        appRight.AppTypeID = menuNode.Menu.ApptypeID;
                        appRight.UserID = user.UserID;
                        appRightList.Add(appRight);
                    }
                }
                user.AppRight = appRightList;
                //加入账务权限
                List<CAAccRight> accRightList = new List<CAAccRight>();
                List<CAAccFunc> accFuncList = new List<CAAccFunc>();

                // accRight gathers the menu entries under the virtual account ID and is added only
                // if some root was checked, because only a checked root sets its UserID.
                CAAccRight accRight = new CAAccRight();
                List<CAAccFunc> conAccList = new List<CAAccFunc>();
                CAAccRight conAccRight = new CAAccRight();//挂账
                MenuTreeNode conAccMenuNode = null;

                CAAccFunc accFunc = null;
                //定义账务权限建立方法
                for (int i = 0; i < trVMenu.Nodes.Count; i++)
                {
                    accFunc = new CAAccFunc();
                    menuNode = (MenuTreeNode)trVMenu.Nodes[i];

                    if (menuNode.CheckedState == CheckState.Checked ||
                        menuNode.CheckedState == CheckState.Indeterminate)//已选中
                    {
                        accRight.AcctID = appTypeService.VirtualACCTID;
                        accRight.UserID = user.UserID;

                        // Roots of any app type other than the account type feed the shared list.
                        // A root with children goes through LookEachNode, which adds the root with
                        // its buttons plus checked descendants; a leaf root adds a bare menu ID
                        // with no button rights.
                        if (menuNode.Menu.ApptypeID != AppTypeService.AcctAppTypeID)//账务处理相关的放在一起
                        {
                            if (menuNode.Nodes.Count > 0)
                            {
                                accFuncList = LookEachNode(accFuncList, menuNode);
                            }
                            else
                            {
                                accFunc.MenuID = menuNode.Menu.MenuID;
                                accFuncList.Add(accFunc);
                            }
                        }
                        else//挂账的特殊处理
                        {
                            // An account-type root adds its own menu ID to the shared list. Each
                            // of its children then becomes a separate account right whose AcctID
                            // is that child's menu ID.
                            accFunc.MenuID = menuNode.Menu.MenuID;
                            accFuncList.Add(accFunc);

                            for (int j = 0; j < menuNode.Nodes.Count; j++)
                            {
                                conAccRight = new CAAccRight();
                                conAccMenuNode = (MenuTreeNode)menuNode.Nodes[j];
                                conAccList = new List<CAAccFunc>();

                                if (conAccMenuNode.Nodes.Count > 0)
                                {
                                    conAccList = LookEachNode(conAccList, conAccMenuNode);
                                    if (conAccList.Count != 0)
                                    {
                                        // When the child is checked, LookEachNode puts the child's
                                        // own entry first, so RemoveAt(0) leaves only its
                                        // descendants. Example: child K with checked grandchildren
                                        // G1 and G2 yields K, G1, G2, and K's right keeps G1 and
                                        // G2.
                                        conAccList.RemoveAt(0);
                                        conAccRight.AccFunction = conAccList;
                                    }
                                }
                                if (conAccMenuNode.CheckedState == CheckState.Checked ||
                                    conAccMenuNode.CheckedState == CheckState.Indeterminate)
                                {
                                    conAccRight.UserID = user.UserID;
                                    conAccRight.AcctID = conAccMenuNode.Menu.MenuID;
                                }
                                // UserID is set only for checked or partly checked children, so an
                                // unchecked child's right is dropped along with any entries
                                // gathered for it.
                                if (conAccRight.UserID != 0)
                                {
                                    accRightList.Add(conAccRight);
                                }

                            }
                        }
                    }
                }
                if (accRight.UserID != 0)
                {
                    accRight.AccFunction = accFuncList;
                    accRightList.Add(accRight);
                }
                user.AccRight = accRightList;

                string errMsg = "";
                // The service fills errMsg on failure. An empty string means success and shows
                // INFO_13002.
                functionRightService.UpdateUserFunctionRight(user, ref errMsg);

                if (errMsg == "")
                {
                    MessageBoxEx.Show(Resource.INFO_13002, Resource.AppTitle);
                }
                else
                {
                    MessageBoxEx.Show(errMsg, Resource.AppTitle);
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.ShowEx(this, exp, Resource.ERROR_13004, Resource.AppTitle);
            }
        }

        /// <summary>
        /// 删除用户权限
        /// </summary>
        private void DeleteUserFunc()
        {
            try
            {
                if (trVUser.SelectedNodes.Count == 0
                    || Convert.ToInt32(trVUser.SelectedNodes[0].Tag) == 1)
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }
                UserTreeNode userTreeNode = (UserTreeNode)trVUser.SelectedNodes[0];
                string errMsg = "";

                DialogResult dr = MessageBox.Show(this, "是否要将用户" + userTreeNode.User.Name + "的权限删除？",
                    Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // On success the menu tree is reloaded through menuTreeUIC. This path runs
                    // only while the menu tab is current, where LoadFuncData last bound the helper
                    // to trVMenu.
                    if (!functionRightService.DeleteUserFunctionRight(userTreeNode.User, ref errMsg))
                    {
                        MessageBoxEx.Show(this, errMsg,
                        Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        MessageBoxEx.Show(Resource.INFO_13003, Resource.AppTitle);
                        menuTreeUIC.LoadMenuTree(ctrlCatch);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.ShowEx(this, exp, Resource.AppTitle, Resource.ERROR_13003);
            }
        }

        /// <summary>
        ///  保存用户数据权限
        /// </summary>
        private void SaveUserDataRight(Infragistics.Win.UltraWinTree.UltraTree trVRightUser,
            int menuID, Control.DataRightDomainCtrl dataRightDomain)
        {
            try
            {
                // The same selection guard as the other save and delete routines: an empty
                // selection or a Tag 1 node shows INFO_13001.
                if (trVRightUser.SelectedNodes.Count == 0
                    || Convert.ToInt32(trVRightUser.SelectedNodes[0].Tag) == 1)
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }
                UserTreeNode treeNode = (UserTreeNode)trVRightUser.SelectedNodes[0];
                CADataRight dataRight = new CADataRight();

                // Only -1 is treated as a missing function right. In that case dataRight becomes
                // null, and the next check reports that the user's function right may have been
                // deleted.
                int acfunID = functionRightService.FindacFuncId(treeNode.User.UserID, 0, menuID);//功能权限ID
                if (acfunID == -1)
                {
                    dataRight = null;
                }
                else
                {
                    dataRight.AcFuncID = acfunID;
                }
                if (dataRight == null)
                {
                    MessageBoxEx.Show(this, "无法查询到用户功能权限！用户" + treeNode.User.Name + "的功能权限可能被删除！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string errMsg = "";
                RUScopeMain scopeMain = new RUScopeMain();
                // The editor's current scope item becomes the rule's single item.
                RUScopeItem scopeItem = dataRightDomain.GetRUScopeItem();
                scopeMain.ScopeRuleName = "数据权限规则名称";
                // Reads the shared field loaded by LoadDataRight for this tab. If that load found
                // no type, the field is null here and the save ends in the catch with ERROR_14001.
                scopeMain.DataSourceTypeID = ruDataSourceType.DataSourceTypeID;
                scopeMain.ScopeItems.Add(scopeItem);

                dataRightService.UpdateUserDataRight(dataRight, scopeMain, ref errMsg);
                if (errMsg == "")
                {
                    MessageBoxEx.Show("保存用户权限信息成功！", Resource.AppTitle);
                }
                else
                {
                    MessageBoxEx.Show(errMsg, Resource.AppTitle);
                }
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx
                    .ShowEx(this, exp, Resource.ERROR_14001, Resource.AppTitle);
            }
        }

        /// <summary>
        /// 删除用户数据权限
        /// </summary>
        private void DeleteUserDataRight(Infragistics.Win.UltraWinTree.UltraTree trVRightUser, int menuID, Control.DataRightDomainCtrl dataRightDomain)
        {
            try
            {
                if (trVRightUser.SelectedNodes.Count == 0
                    || Convert.ToInt32(trVRightUser.SelectedNodes[0].Tag) == 1)
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }
                UserTreeNode treeNode = (UserTreeNode)trVRightUser.SelectedNodes[0];
                CADataRight dataRight = new CADataRight();
                // The lookup runs before the confirmation, so a user without a function right sees
                // the error instead of the question.
                int acfunID = functionRightService.FindacFuncId(treeNode.User.UserID, 0, menuID);
                if (acfunID == -1)
                {
                    dataRight = null;
                }
                else
                {
                    dataRight.AcFuncID = acfunID;
                }
                if (dataRight == null)
                {
                    MessageBoxEx.Show(this, "无法查询到用户菜单权限！用户" + treeNode.User.Name + "的功能权限可能被删除！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string errMsg = "";

                DialogResult dr = MessageBox.Show(this, "是否要将用户 " + treeNode.User.Name + " 的数据权限删除？",
                    Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    if (!dataRightService.DeleteUserDataRight(dataRight, ref errMsg))
                    {
                        MessageBoxEx.Show(this, errMsg, Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBoxEx.Show(Resource.INFO_14003, Resource.AppTitle);
                        // After a successful delete, the editor's match rule is cleared to match
                        // the removed rule.
                        dataRightDomain.cboMatchRule.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception exp)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx
                    .ShowEx(this, exp, Resource.ERROR_14001, Resource.AppTitle);
            }
        }

        /// <summary>
        /// 显示复制页
        /// </summary>
        private void ShowCopyForm(Infragistics.Win.UltraWinTree.UltraTree trVUserInfo)
        {
            try
            {
                // Only user nodes (Tag 2) open CACopyForm, and this form always passes false as
                // its second argument. The using block disposes the dialog once it closes.
                if (trVUserInfo.SelectedNodes.Count > 0
                    && Convert.ToInt32(trVUserInfo.SelectedNodes[0].Tag) == 2)
                {
                    UserTreeNode userTreeNode = (UserTreeNode)trVUserInfo.SelectedNodes[0];
                    CAUser user = userTreeNode.User;
                    using (CACopyForm copyForm = new CACopyForm(user, false))
                    {
                        copyForm.ShowDialog();
                    }
                }
                else
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                }
            }
            catch (Exception exp)
            {
                MessageBoxEx.ShowEx(this, exp, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        /// <summary>
        /// 设置工具条上按钮提示按钮
        /// </summary>
        private void SetButtonHint(string name)
        {
            try
            {
                // Prefixes each tooltip with the button's verb; for example, switching to the plan
                // tab makes the save tooltip read save plus that tab's caption.
                this.btnSave.ToolTipText = "保存" + name;
                this.btnDel.ToolTipText = "删除" + name;
                this.btnCopy.ToolTipText = "复制" + name;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        ///  功能菜单树选中的结点有子树时，遍历子树下的所有结点
        /// </summary>
        /// <param name="funcList">账务处理操作权限列表</param>
        /// <param name="currNode">当前结点</param>
        /// <returns> 操作权限列表</returns>
        private List<CAAccFunc> LookEachNode(List<CAAccFunc> funcList, MenuTreeNode currNode)
        {
            // Appends to and returns the same list object passed as funcList, so the caller's list
            // is changed in place. Traversal is pre-order: a checked or partly checked node is
            // added, with one operation right per public button, before its children. An unchecked
            // node is skipped, but its children are still visited. Example: R checked, with child
            // A (checked, buttons b1 and b2) and child B (unchecked) whose child C is checked,
            // gives R, A with b1 and b2, then C.
            CAAccFunc accFunc = new CAAccFunc();
            List<CAAccFunc> accFuncList = new List<CAAccFunc>();
            accFuncList = funcList;
            CAOperRight operRight = null;
            //选中时加入
            if (currNode.CheckedState == CheckState.Checked ||
                currNode.CheckedState == CheckState.Indeterminate)
            {
                accFunc.MenuID = currNode.Menu.MenuID;
                // A node whose PubButton is null is still added, just without operation rights.
                if (currNode.PubButton != null)
                {
                    for (int j = 0; j < currNode.PubButton.Count; j++)
                    {
                        operRight = new CAOperRight();
                        operRight.ButtonID = currNode.PubButton[j].ButtonID;
                        accFunc.OperRight.Add(operRight);
                    }
                }
                accFuncList.Add(accFunc);
            }
            //还有子树结点时再调用本法方
            if (currNode.Nodes.Count > 0)
            {
                for (int i = 0; i < currNode.Nodes.Count; i++)
                {
                    // Each recursive call returns the same list, so the reassignment keeps one
                    // running list across the whole subtree.
                    accFuncList = LookEachNode(accFuncList, (MenuTreeNode)currNode.Nodes[i]);
                }
            }
            return accFuncList;
        }
        #endregion
    }
}
