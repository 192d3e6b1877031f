/*
 * Copies one source user's function rights, and optionally data rights, onto a list of target
 * users. The second constructor fills the disabled source-user boxes and the data-right option,
 * and Load builds the checkbox user tree through UserClassTreeUIC. The selection buttons fill the
 * grid from checked tree nodes, or from every user node, and can remove one row or all rows. The
 * toolbar "复制" key runs CopyFunction, which loads the source user's rights once and saves them
 * once per grid row. Grid column 0 holds the target user ID that CopyFunction parses back, and
 * column 2 holds the name used in error messages.
 */
namespace LANDANEX.CA.UI.Forms {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinToolbars;
    using LANDANEX.CA.Model.CA;
    using LANDANEX.CA.BLL;
    using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
    using LANDANEX.CA.UI.UIController;
    using Infragistics.Win.UltraWinTree;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using LANDANEX.CA.BLL.User;
    using LANDANEX.CA.BLL.FunctionRight;
    using LANDANEX.CA.BLL.DataRight;
    using LANDANEX.CA.Model.Rule;

    public class CACopyForm : CARootForm {

        #region 定义
        /// <summary>
        /// Container for designer components; Dispose releases it only when it was created and
        /// disposing is true.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// 用户业务对象
        /// </summary>
        private IUserService userService;
        /// <summary>
        /// 功能权限业务对象
        /// </summary>
        private IFunctionRightService functionRightService;
        /// <summary>
        /// 数据权限业务对象
        /// </summary>
        private IDataRightService dataRightService;

        /// <summary>
        /// Created in CACopyForm_Load, so it is null until the form has loaded.
        /// </summary>
        private UserClassTreeUIC userClassTreeUIC;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _CACopyForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _CACopyForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _CACopyForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _CACopyForm_Toolbars_Dock_Area_Bottom;
        private ImageList imgList;
        private Panel CACopyForm_Fill_Panel;
        private SplitContainer splitContainer1;
        private UltraTree treUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private FpSpread fpSpread_User;
        /// <summary>
        /// Three read-only text columns (ID, code, name); rows are appended only by CopyNode and
        /// CopyNodeAll and removed by the delete buttons.
        /// </summary>
        private SheetView fpSpread_User_Sheet1;
        private Panel panel1;
        private Button btnDelAll;
        private Button btnDel;
        private Button btnSel;
        private Button btnSelAll;
        private GroupBox groupBox1;
        private TextBox txtUserName;
        private TextBox txtUserCode;
        /// <summary>
        /// Holds the source user's ID as text; CopyFunction converts it to int, and
        /// CopyNode/CopyNodeAll compare node IDs to it as strings to keep the source user out of
        /// the grid.
        /// </summary>
        private TextBox txtUserID;
        private Label label3;
        private Label label2;
        private Label label1;
        private GroupBox groupBox2;
        /// <summary>
        /// Read by CopyFunction on each row to decide whether data rights are copied after the
        /// function rights.
        /// </summary>
        private CheckBox chkDataRight;
        #endregion

        #region 属性
        /// <summary>
        /// 功能权限对业务对象
        /// </summary>
        private IFunctionRightService FunctionRightService {
            get { return functionRightService; }
        }

        /// <summary>
        /// 数据权限业务对象
        /// </summary>
        private IDataRightService DataRightService {
            get { return dataRightService; }
        }

        /// <summary>
        /// 用户业务对象
        /// </summary>
        private IUserService UserService {
            get { return userService; }
        }

        /// <summary>
        /// 用户UIC
        /// </summary>
        private UserClassTreeUIC UserClassTreeUIC {
            get { return userClassTreeUIC; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Creates only the user service; functionRightService and dataRightService stay null, so
        /// CopyFunction needs the form to be built with the other constructor.
        /// </summary>
        public CACopyForm() {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            userService = CABOFactory.GetUserService();
        }

        /// <summary>
        /// curUser is the source whose rights are copied; chk gives the initial state of the
        /// data-right option.
        /// </summary>
        public CACopyForm(CAUser curUser, bool chk) {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            userService = CABOFactory.GetUserService();
            functionRightService = CABOFactory.GetFunctionRightService();
            dataRightService = CABOFactory.GetDataRightService();

            // These text values are the form's record of the source user; txtUserID.Text is parsed
            // back to an int in CopyFunction.
            txtUserID.Text = curUser.UserID.ToString();
            txtUserCode.Text = curUser.Code;
            txtUserName.Text = curUser.Name;

            // Runs after InitializeComponent, so it replaces the designer's background on these
            // disabled boxes.
            txtUserID.BackColor = Color.White;
            txtUserCode.BackColor = Color.White;
            txtUserName.BackColor = Color.White;

            chkDataRight.Checked = chk;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// The tree is filled here rather than in the constructor; on failure the error is shown
        /// and the form stays open with whatever the tree holds.
        /// </summary>
        private void CACopyForm_Load(object sender, EventArgs e) {
            try {
                //用户树
                userClassTreeUIC = new UserClassTreeUIC(treUser);
                userClassTreeUIC.LoadUserTree();
            }
            catch (Exception ex) {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        #region 工具条点击事件
        /// <summary>
        /// 功能表，工具条单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e) {
            try {
                // The keys match the tool keys created in InitializeComponent; any other key is
                // ignored.
                switch (((ButtonTool)e.Tool).Key) {
                    case "复制":
                    CopyFunction();
                    break;
                    case "关闭":
                    Close();
                    break;
                    default:
                    break;
                }
            }
            catch (Exception ex) {
                // Any exception from the copy is reported here, and the form stays open.
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region 复制

        /// <summary>
        /// 选择
        /// </summary>
        private void btnSel_Click(object sender, EventArgs e) {
            try {
                // Rebuilds the grid from the tree's current check states.
                CopySelected();
            }
            catch (Exception ex) {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e) {
            try {
                // Guards against an empty sheet; only the active row is removed, and the remaining
                // rows keep the background colours set when they were added.
                if (fpSpread_User_Sheet1.RowCount != 0) {
                    Int32 intactiveRow = fpSpread_User_Sheet1.ActiveRowIndex;
                    fpSpread_User_Sheet1.RemoveRows(intactiveRow, 1);
                }
            }
            catch (Exception ex) {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e) {
            try {
                // Clears the grid, then walks the top-level nodes, where Tag 1 marks a category
                // and Tag 2 a user; every user below is added whatever its check state, except the
                // source user.
                fpSpread_User_Sheet1.RowCount = 0;
                for (int i = 0; i < treUser.Nodes.Count; i++) {
                    if (Convert.ToInt32(treUser.Nodes[i].Tag) == 1) {//用户类别
                        LookEachNodeAll((UserCLSTreeNode)treUser.Nodes[i]);
                    }
                    if (Convert.ToInt32(treUser.Nodes[i].Tag) == 2) {//用户
                        CopyNodeAll((UserTreeNode)treUser.Nodes[i]);
                    }
                }
            }
            catch (Exception ex) {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "用户拷贝出错！");
            }
        }

        /// <summary>
        /// 全删
        /// </summary>
        private void btnDelAll_Click(object sender, EventArgs e) {
            try {
                // Removes all rows in one call; with zero rows nothing is done.
                if (fpSpread_User_Sheet1.RowCount != 0) {
                    fpSpread_User_Sheet1.RemoveRows(0, fpSpread_User_Sheet1.RowCount);
                }
            }
            catch (Exception ex) {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "移除用户出现错误！");
            }
        }
        #endregion

        #region 用户复制

        #region 复制功能权限
        private void CopyFunction() {
            try {
                String errMsg = "";
                // With an empty grid there is nothing to save, so the method returns before asking
                // for confirmation.
                if (fpSpread_User_Sheet1.RowCount == 0) {
                    MessageBoxEx.Show("没有需复制的用户！", Resource.AppTitle);
                    return;
                }

                DialogResult result = MessageBox.Show(this, "是否要将用户" + txtUserName.Text + "的权限复制给列表中的用户？", Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) {
                    // Both objects are loaded from the source ID: srcUser is reassigned for each
                    // target, while destUser keeps the source's original data rights to copy from.
                    CAUser srcUser = functionRightService.FindUserFunction(Convert.ToInt32(txtUserID.Text));
                    CAUser destUser = functionRightService.FindUserFunction(Convert.ToInt32(txtUserID.Text));

                    for (int j = 0; j < fpSpread_User_Sheet1.RowCount; j++) {
                        // errMsg is reset per row so each failing target gets its own message and
                        // the loop goes on to the next row.
                        errMsg = "";

                        // Column 0 of row j gives the target ID; ReplaceUserId stamps it on every
                        // right entry and clears each DataRight before the function rights are
                        // saved.
                        srcUser = ReplaceUserId(srcUser, Convert.ToInt32(fpSpread_User_Sheet1.Cells[j, 0].Text));

                        functionRightService.UpdateUserFunctionRight(srcUser, ref errMsg);

                        if (chkDataRight.Checked) {

                            RUScopeMain rmain = null;
                            // Reloads the rights just saved for the target; j1 and k1 index both
                            // srcUser and destUser, so the target's AccRight and AccFunction lists
                            // must match the source's in order and count.
                            srcUser = functionRightService.FindUserFunction(srcUser.UserID);
                            for (int j1 = 0; j1 < destUser.AccRight.Count; j1++) {
                                for (int k1 = 0; k1 < destUser.AccRight[j1].AccFunction.Count; k1++) {
                                    rmain = dataRightService.FindDataRightRule(destUser.AccRight[j1].AccFunction[k1].ACFuncID);
                                    // Only functions whose rule has a non-zero DataSourceTypeID
                                    // get data rights copied; a zero value skips the function.
                                    if (rmain.DataSourceTypeID != 0) {
                                        // The source's DataRight object is assigned to the target
                                        // entry and its AcFuncID set to the target entry's
                                        // function ID before saving.
                                        srcUser.AccRight[j1].AccFunction[k1].DataRight = destUser.AccRight[j1].AccFunction[k1].DataRight;
                                        srcUser.AccRight[j1].AccFunction[k1].DataRight.AcFuncID = srcUser.AccRight[j1].AccFunction[k1].ACFuncID;
                                        dataRightService.UpdateUserDataRight(srcUser.AccRight[j1].AccFunction[k1].DataRight, rmain, ref errMsg);
                                    }
                                }
                            }
                        }
                        // Checked after both saves, so a message appears when either service left
                        // text in errMsg; the loop then continues.
                        if (errMsg != "") {
                            MessageBoxEx.Show("保存用户" + fpSpread_User_Sheet1.Cells[j, 2].Text + "时出现错误！", Resource.AppTitle);
                        }
                    }
                    // Shown after the loop ends, including when some rows reported errors.
                    MessageBoxEx.Show(Resource.INFO_13004, Resource.AppTitle);
                }
            }
            catch (Exception ex) {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_13006);
            }
        }
        #endregion

        /// <summary>
        /// 已选择的用户
        /// </summary>
        private void CopySelected() {
            try {
                // Same walk as the select-all button, but categories are entered only when Checked
                // or Indeterminate and users are added only when Checked.
                fpSpread_User_Sheet1.RowCount = 0;
                for (int i = 0; i < treUser.Nodes.Count; i++) {
                    if (Convert.ToInt32(treUser.Nodes[i].Tag) == 1) {//用户类别
                        if (treUser.Nodes[i].CheckedState == CheckState.Checked || treUser.Nodes[i].CheckedState == CheckState.Indeterminate) {
                            LookEachNode((UserCLSTreeNode)treUser.Nodes[i]);
                        }
                    }
                    if (Convert.ToInt32(treUser.Nodes[i].Tag) == 2) {//用户
                        if (treUser.Nodes[i].CheckedState == CheckState.Checked) {
                            CopyNode((UserTreeNode)treUser.Nodes[i]);
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "用户拷贝出错！");
            }
        }

        /// <summary>
        /// 复制节点
        /// </summary>
        /// <param name="currNode">当前节点</param>
        private void CopyNode(UserTreeNode currNode) {
            // Rechecks the node state and Tag, so it adds only checked or indeterminate user nodes
            // other than the source user.
            if (currNode.CheckedState == CheckState.Checked || currNode.CheckedState == CheckState.Indeterminate) {
                if (Convert.ToInt32(currNode.Tag) == 2) {
                    if (currNode.User.UserID.ToString() != txtUserID.Text) {
                        // Grows the sheet by one row and writes ID, code and name into the new
                        // last row.
                        fpSpread_User_Sheet1.RowCount = fpSpread_User_Sheet1.RowCount + 1;
                        fpSpread_User_Sheet1.Cells[fpSpread_User_Sheet1.RowCount - 1, 0].Text = currNode.User.UserID.ToString();
                        fpSpread_User_Sheet1.Cells[fpSpread_User_Sheet1.RowCount - 1, 1].Text = currNode.User.Code;
                        fpSpread_User_Sheet1.Cells[fpSpread_User_Sheet1.RowCount - 1, 2].Text = currNode.User.Name;
                        // Zero-based index of the new row; odd indexes get a light-yellow
                        // background. For example, the second row has index 1, and 1 % 2 == 1.
                        Int32 intModValue = fpSpread_User_Sheet1.RowCount - 1;
                        if ((intModValue % 2) == 1)
                            fpSpread_User_Sheet1.Rows[fpSpread_User_Sheet1.RowCount - 1].BackColor = Color.FromArgb(255, 255, 192);
                    }
                }
            }
        }

        /// <summary>
        /// 查找每一层节点
        /// </summary>
        /// <param name="currNode">当前节点</param>
        private void LookEachNode(UserCLSTreeNode currNode) {
            // Recurses into child categories that are Checked or Indeterminate, so a partly
            // checked branch is still searched for checked users.
            for (int i = 0; i < currNode.Nodes.Count; i++) {
                if (Convert.ToInt32(currNode.Nodes[i].Tag) == 1) {//用户类别
                    if (currNode.Nodes[i].CheckedState == CheckState.Checked || currNode.Nodes[i].CheckedState == CheckState.Indeterminate) {
                        LookEachNode((UserCLSTreeNode)currNode.Nodes[i]);
                    }
                }
                if (Convert.ToInt32(currNode.Nodes[i].Tag) == 2) {//用户
                    if (currNode.Nodes[i].CheckedState == CheckState.Checked) {
                        CopyNode((UserTreeNode)currNode.Nodes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 查找每一层节点
        /// </summary>
        /// <param name="currNode">当前节点</param>
        private void LookEachNodeAll(UserCLSTreeNode currNode) {
            // Recurses through every child regardless of check state; Tag 1 descends and Tag 2
            // adds the user.
            for (int i = 0; i < currNode.Nodes.Count; i++) {
                if (Convert.ToInt32(currNode.Nodes[i].Tag) == 1) {//用户类别
                    LookEachNodeAll((UserCLSTreeNode)currNode.Nodes[i]);
                }
                else if (Convert.ToInt32(currNode.Nodes[i].Tag) == 2) {//用户
                    CopyNodeAll((UserTreeNode)currNode.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// 复制节点
        /// </summary>
        /// <param name="currNode">当前节点</param>
        private void CopyNodeAll(UserTreeNode currNode) {
            // The source user is skipped; every other user node is marked Checked, so a later
            // selection run also picks it up.
            if (currNode.User.UserID.ToString() != txtUserID.Text) {
                currNode.CheckedState = CheckState.Checked;
                fpSpread_User_Sheet1.RowCount = fpSpread_User_Sheet1.RowCount + 1;
                fpSpread_User_Sheet1.Cells[fpSpread_User_Sheet1.RowCount - 1, 0].Text = currNode.User.UserID.ToString();
                fpSpread_User_Sheet1.Cells[fpSpread_User_Sheet1.RowCount - 1, 1].Text = currNode.User.Code;
                fpSpread_User_Sheet1.Cells[fpSpread_User_Sheet1.RowCount - 1, 2].Text = currNode.User.Name;
                Int32 intModValue = fpSpread_User_Sheet1.RowCount - 1;
                if ((intModValue % 2) == 1)
                    fpSpread_User_Sheet1.Rows[fpSpread_User_Sheet1.RowCount - 1].BackColor = Color.FromArgb(255, 255, 192);
            }
        }

        /// <summary>
        /// 用户资源ID
        /// </summary>
        /// <param name="user">资源用户ID</param>
        /// <param name="userID">目的用户ID</param>
        private CAUser ReplaceUserId(CAUser user, int userID) {
            // Returns the object it was given with its IDs changed; CopyFunction reassigns srcUser
            // to the result for each target.
            try {
                CAUser tempUser = user;

                // Every application-right entry gets the target ID.
                for (int i = 0; i < tempUser.AppRight.Count; i++) {
                    tempUser.AppRight[i].UserID = userID;
                }

                // Each access-right entry gets the target ID, and every function's DataRight is
                // set to null, so the function-right save receives no data rights; they are copied
                // separately when the checkbox is set.
                for (int i = 0; i < tempUser.AccRight.Count; i++) {
                    tempUser.AccRight[i].UserID = userID;
                    for (int j = 0; j < tempUser.AccRight[i].AccFunction.Count; j++) {
                        tempUser.AccRight[i].AccFunction[j].DataRight = null;
                    }
                }

                tempUser.UserID = userID;

                return tempUser;
            }
            catch (Exception) {
                // Any failure is rethrown as a new exception whose message names the target ID,
                // without the inner exception, and CopyFunction's handler shows it.
                throw new Exception("生成用户 " + userID.ToString() + " 信息时出现错误！");
            }
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releases designer components only when called from Dispose() and the container
            // exists, then lets the base form clean up.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: toolbar tools keyed "复制" and "关闭" for the ToolClick switch, a
        /// checkbox-style user tree that the selection walks depend on, the three-column read-only
        /// grid, and the four grid buttons.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("复制");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("复制");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CACopyForm));
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            FarPoint.Win.Spread.TipAppearance tipAppearance9 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType18 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType19 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this._CACopyForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CACopyForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CACopyForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CACopyForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.CACopyForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treUser = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.fpSpread_User = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_User_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSel = new System.Windows.Forms.Button();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkDataRight = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.CACopyForm_Fill_Panel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_User)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_User_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Bottom;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool8});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool3.SharedPropsInternal.Caption = "复制";
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool6.SharedPropsInternal.Caption = "关闭";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool6});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "person.jpg");
            // 
            // _CACopyForm_Toolbars_Dock_Area_Left
            // 
            this._CACopyForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CACopyForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CACopyForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CACopyForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CACopyForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 40);
            this._CACopyForm_Toolbars_Dock_Area_Left.Name = "_CACopyForm_Toolbars_Dock_Area_Left";
            this._CACopyForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 439);
            this._CACopyForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CACopyForm_Toolbars_Dock_Area_Right
            // 
            this._CACopyForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CACopyForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CACopyForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CACopyForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CACopyForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(585, 40);
            this._CACopyForm_Toolbars_Dock_Area_Right.Name = "_CACopyForm_Toolbars_Dock_Area_Right";
            this._CACopyForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 439);
            this._CACopyForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CACopyForm_Toolbars_Dock_Area_Top
            // 
            this._CACopyForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CACopyForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CACopyForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CACopyForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CACopyForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CACopyForm_Toolbars_Dock_Area_Top.Name = "_CACopyForm_Toolbars_Dock_Area_Top";
            this._CACopyForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(585, 40);
            this._CACopyForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CACopyForm_Toolbars_Dock_Area_Bottom
            // 
            this._CACopyForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CACopyForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CACopyForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CACopyForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CACopyForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 479);
            this._CACopyForm_Toolbars_Dock_Area_Bottom.Name = "_CACopyForm_Toolbars_Dock_Area_Bottom";
            this._CACopyForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(585, 0);
            this._CACopyForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CACopyForm_Fill_Panel
            // 
            this.CACopyForm_Fill_Panel.Controls.Add(this.splitContainer1);
            this.CACopyForm_Fill_Panel.Controls.Add(this.groupBox1);
            this.CACopyForm_Fill_Panel.Controls.Add(this.groupBox2);
            this.CACopyForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CACopyForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CACopyForm_Fill_Panel.Location = new System.Drawing.Point(0, 40);
            this.CACopyForm_Fill_Panel.Name = "CACopyForm_Fill_Panel";
            this.CACopyForm_Fill_Panel.Size = new System.Drawing.Size(585, 439);
            this.CACopyForm_Fill_Panel.TabIndex = 6;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 105);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treUser);
            this.splitContainer1.Panel1.Controls.Add(this.ultraLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fpSpread_User);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(585, 334);
            this.splitContainer1.SplitterDistance = 195;
            this.splitContainer1.TabIndex = 0;
            // 
            // treUser
            // 
            this.treUser.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.treUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treUser.FullRowSelect = true;
            this.treUser.HideSelection = false;
            this.treUser.ImageList = this.imgList;
            this.treUser.Location = new System.Drawing.Point(0, 29);
            this.treUser.Name = "treUser";
            override1.Multiline = Infragistics.Win.DefaultableBoolean.True;
            override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.treUser.Override = override1;
            this.treUser.Size = new System.Drawing.Size(195, 305);
            this.treUser.TabIndex = 5;
            // 
            // ultraLabel1
            // 
            appearance87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance87.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance87.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance87.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance87;
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(195, 29);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "请选择目标用户";
            // 
            // fpSpread_User
            // 
            this.fpSpread_User.AccessibleDescription = "fpSpread_User";
            this.fpSpread_User.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_User.Location = new System.Drawing.Point(95, 0);
            this.fpSpread_User.Name = "fpSpread_User";
            this.fpSpread_User.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.fpSpread_User.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_User_Sheet1});
            this.fpSpread_User.Size = new System.Drawing.Size(291, 334);
            this.fpSpread_User.TabIndex = 4;
            tipAppearance9.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tipAppearance9.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpread_User.TextTipAppearance = tipAppearance9;
            // 
            // fpSpread_User_Sheet1
            // 
            this.fpSpread_User_Sheet1.Reset();
            this.fpSpread_User_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_User_Sheet1.ColumnCount = 3;
            this.fpSpread_User_Sheet1.RowCount = 0;
            this.fpSpread_User_Sheet1.AllowNoteEdit = false;
            this.fpSpread_User_Sheet1.AutoCalculation = false;
            this.fpSpread_User_Sheet1.AutoUpdateNotes = true;
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "用户流水号";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "用户编码";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "名称";
            textCellType17.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(0).CellType = textCellType17;
            this.fpSpread_User_Sheet1.Columns.Get(0).Label = "用户流水号";
            this.fpSpread_User_Sheet1.Columns.Get(0).Width = 70F;
            textCellType18.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(1).CellType = textCellType18;
            this.fpSpread_User_Sheet1.Columns.Get(1).Label = "用户编码";
            textCellType19.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(2).CellType = textCellType19;
            this.fpSpread_User_Sheet1.Columns.Get(2).Label = "名称";
            this.fpSpread_User_Sheet1.Columns.Get(2).Width = 73F;
            this.fpSpread_User_Sheet1.DataAutoCellTypes = false;
            this.fpSpread_User_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread_User_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.fpSpread_User_Sheet1.Protect = false;
            this.fpSpread_User_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread_User_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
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
            this.panel1.Size = new System.Drawing.Size(95, 334);
            this.panel1.TabIndex = 0;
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
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.txtUserCode);
            this.groupBox1.Controls.Add(this.txtUserID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(585, 54);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "源用户信息";
            // 
            // txtUserName
            // 
            this.txtUserName.Enabled = false;
            this.txtUserName.Location = new System.Drawing.Point(402, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(70, 21);
            this.txtUserName.TabIndex = 5;
            // 
            // txtUserCode
            // 
            this.txtUserCode.Enabled = false;
            this.txtUserCode.Location = new System.Drawing.Point(250, 20);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(70, 21);
            this.txtUserCode.TabIndex = 4;
            // 
            // txtUserID
            // 
            this.txtUserID.Enabled = false;
            this.txtUserID.Location = new System.Drawing.Point(97, 20);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(66, 21);
            this.txtUserID.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(353, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "用户编码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户流水号：";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox2.Controls.Add(this.chkDataRight);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(585, 51);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "复制选项";
            // 
            // chkDataRight
            // 
            this.chkDataRight.AutoSize = true;
            this.chkDataRight.Location = new System.Drawing.Point(26, 20);
            this.chkDataRight.Name = "chkDataRight";
            this.chkDataRight.Size = new System.Drawing.Size(120, 16);
            this.chkDataRight.TabIndex = 0;
            this.chkDataRight.Text = "同时复制数据权限";
            this.chkDataRight.UseVisualStyleBackColor = true;
            // 
            // CACopyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 479);
            this.Controls.Add(this.CACopyForm_Fill_Panel);
            this.Controls.Add(this._CACopyForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CACopyForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CACopyForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CACopyForm_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CACopyForm";
            this.Text = "复制用户权限";
            this.Load += new System.EventHandler(this.CACopyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.CACopyForm_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_User)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_User_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
