/*
 * Provides the user management dialog: a tree of user classes, a grid of the users in the selected
 * class, and an edit panel beside them. Selecting a tree node calls ShowFpSpread, which loads that
 * class's users from the user service, drops the logged-in user's row and copies the first row
 * into the panel; clicking a grid row copies that row instead. Toolbar clicks are dispatched by
 * button caption. New and Edit unlock the panel and set editState, Save reads the panel through
 * GetInputUserInfo and calls CreateUser or UpdateUser, and Delete calls DeleteUser after a
 * confirmation. editState and currRow are the shared state: Save acts only in New or Update,
 * Delete only in View, and both read the user id from grid column 0 at currRow, with service
 * errors returned through a ref string that stays empty on success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExceptionHandling = Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using FarPoint.Win.Spread;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.Model;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.User;
using LANDANEX.CA.UI.UIController;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

namespace LANDANEX.CA.UI.Forms
{
    /// <summary>
    /// 用户管理窗体
    /// </summary>
    public class CAUserForm : LANDANEX.CA.UI.Forms.CARootForm
    {
        /// <summary>
        /// 用户服务
        /// </summary>
        private IUserService userService;
        /// <summary>
        /// 用户服务属性
        /// </summary>
        private IUserService UserService
        {
            get
            {
                return userService;
            }
        }

        /// <summary>
        /// 用户类别UIC
        /// </summary>
        private UserClassTreeUIC userClassTreeUIC;
        /// <summary>
        /// 用户类别UIC属性
        /// </summary>
        private UserClassTreeUIC UserClassTreeUIC
        {
            get
            {
                return userClassTreeUIC;
            }
        }

        /// <summary>
        /// 编辑状态
        /// </summary>
        private UserEditState editState;

        /// <summary>
        /// 当前选择行
        /// </summary>
        private int currRow;

        // UI组件
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTree.UltraTree treUser;
        private System.Windows.Forms.Panel CABaseForm_Fill_Panel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Grid of the selected class's users; all code reads it by fixed column index, with column
        /// 0 a hidden user id kept as text.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread_User;
        /// <summary>
        /// The only sheet added to fpSpread_User, so code that goes through
        /// fpSpread_User.ActiveSheet and code that uses this field directly reach the same rows.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpSpread_User_Sheet1;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton btnAdd;
        public System.Windows.Forms.ToolStripButton btnModify;
        public System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton btnHelp;
        public System.Windows.Forms.ToolStripButton btnClose;
        /// <summary>
        /// Numeric online-count box; the designer hides it, but it is still filled from the grid
        /// and converted to an int when a user is saved or deleted.
        /// </summary>
        private LANDANEX.CA.UI.Control.NumberTextBox numTxtOnlineNum;
        private System.Windows.Forms.TextBox txtUserCLS;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Drop-down list of three fixed states; its selected index is cast directly to the saved
        /// UserState.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label labRemark;
        private System.Windows.Forms.TextBox txtPassWord;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTPOverDueDate;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Shows grid column 10 (the bank code header) and is saved as Organ; it stays visible and
        /// editable only when the business mode code is 2.
        /// </summary>
        private System.Windows.Forms.TextBox txtOrgan;
        private System.Windows.Forms.Label lbBankIDName;
        private System.Windows.Forms.TextBox txtOnlineNum;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtUserCode;
        private System.Windows.Forms.Label lblOnlineNum;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUserCode;
        private System.Windows.Forms.Label lblUserCls;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ImageList ilToolbar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Together with labelB and labelC, note text that EnableUserInfo hides unless the business
        /// mode code is 2.
        /// </summary>
        private Label labelA;
        private Label labelB;
        private Label labelC;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Toolbar button captioned 账户, which the click handler routes to Account.
        /// </summary>
        private ToolStripButton btnRel;

        /// <summary>
        /// 进入菜单功能显示子窗体的接口，此函数为显示Form为模式窗体。需要时再进行重载。
        /// </summary>
        protected override void ShowForm() 
        {
            // The MDI parent is saved and cleared first because a form that is still an MDI child
            // cannot be shown modally. The old parent then becomes the dialog's owner, so
            // CenterParent centres the dialog on it.
            Form pForm = this.MdiParent;
            this.MdiParent = null;
            this.StartPosition = FormStartPosition.CenterParent;
            this.WindowState = FormWindowState.Normal;
            this.ShowDialog(pForm);
        }

        /// <summary>
        /// 类的构造函数，初始化用户界面。
        /// </summary>
        public CAUserForm()
        {
            // InitializeComponent must run first so the controls exist. The service fetched here
            // is used by every data operation below, including EnableUserInfo.
            InitializeComponent();
            userService = CABOFactory.GetUserService();
        }

        /// <summary>
        /// 联机用户数输入框事件：当文本框内容为空时，设置为1
        /// </summary>
        private void txtOnlineNum_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // An emptied box gets 1 back when it loses focus, the same fallback as
                // numTxtOnlineNum_Leave.
                if (this.txtOnlineNum.Text == "")
                {
                    this.txtOnlineNum.Text = "1";
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        /// <summary>
        /// 联机用户数输入框事件：当文本框内容为空时，设置为1
        /// </summary>
        private void numTxtOnlineNum_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // GetInputUserInfo converts this text with Convert.ToInt32, which throws on an
                // empty string, so an emptied box is refilled with 1 when focus leaves it.
                if (this.numTxtOnlineNum.Text == "")
                {
                    this.numTxtOnlineNum.Text = "1";
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        /// <summary>
        /// 用户类别树单击事件
        /// </summary>
        private void treUser_Click(object sender, EventArgs e)
        {
            try
            {
                // A click on empty tree space can leave no node selected. ShowFpSpread indexes
                // SelectedNodes[0], so it is called only when a node exists.
                if (this.treUser.SelectedNodes.Count == 0)
                {
                    return;
                }

                ShowFpSpread();

            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11002);
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CAUserForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The tree controller is built here, not in the constructor, and fills treUser
                // with the user classes. ShowFpSpread and GetInputUserInfo later cast each
                // selected node back to UserCLSTreeNode.
                userClassTreeUIC = new UserClassTreeUIC(treUser);
                UserClassTreeUIC.LoadUserClassTree();
                // With at least one class, the first root node is selected and expanded and its
                // users are shown. With none, no node is selected and the grid is not bound.
                if (this.treUser.Nodes.Count > 0)
                {
                    treUser.SelectedNodes.Clear();
                    this.treUser.Nodes[0].Selected = true;
                    this.treUser.Nodes[0].ExpandAll();
                    ShowFpSpread();
                }

                // These lines run after ShowFpSpread, so they replace the overdue date and state
                // it copied from the first row; index 1 is the second of cmbState's three items.
                this.dateTPOverDueDate.Text = "2017-12-31";
                this.cmbState.SelectedIndex = 1;
                // 设置按钮Hint
                SetButtonHint();
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        /// <summary>
        /// 工具栏单击事件
        /// </summary>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                // Dispatch goes by the clicked button's Text, so changing a caption in the
                // designer stops its action. Captions that match no case, such as a separator's,
                // fall to default and do nothing.
                switch (e.ClickedItem.Text)
                {
                    case "新增":
                        // 新增
                        this.New();
                        break;
                    case "修改":
                        // 修改
                        this.Edit();
                        break;
                    case "删除":
                        // 删除
                        this.Delete();
                        break;
                    case "账户":
                        // 用户账户设置
                        if (fpSpread_User.ActiveSheet.RowCount == 0)
                        {
                            ExceptionHandling.MessageBoxEx.Show("请选择用户信息！",
                                                    Resource.AppTitle);
                            return;
                        }
                        this.Account();
                        break;
                    case "保存":
                        // 保存
                        this.Save();
                        break;
                    case "帮助":
                        this.ShowHelp();
                        break;
                    case "关闭":
                        // 关闭窗体
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by Account and by the helpers it calls end here. They are
                // shown as the generic error text, a blank line, and the exception message.
                ExceptionHandling.MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n"
                    + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// FarPoint选择行改变事件
        /// </summary>
        private void fpSpread_User_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // Copies the clicked row into the panel by column index: 1 code, 2 name, 6
                // password, 5 online count, 7 email, 8 overdue date, 9 remark, 10 organ, 11 state.
                // These indexes must follow the column order set in InitializeComponent.
                if (fpSpread_User.ActiveSheet.RowCount > 0)
                {
                    txtUserCode.Text = fpSpread_User_Sheet1.Cells[e.Row, 1].Text;
                    txtUserName.Text = fpSpread_User_Sheet1.Cells[e.Row, 2].Text;
                    // The password cell is read through Value, and a null Value clears the box
                    // instead of throwing on ToString.
                    if (fpSpread_User_Sheet1.Cells[e.Row, 6].Value != null)
                    {
                        txtPassWord.Text = fpSpread_User_Sheet1.Cells[e.Row, 6].Value.ToString();
                    }
                    else
                    { txtPassWord.Text = ""; }
                    numTxtOnlineNum.Text = fpSpread_User_Sheet1.Cells[e.Row, 5].Text;
                    txtEmail.Text = fpSpread_User.ActiveSheet.Cells[e.Row, 7].Text;
                    dateTPOverDueDate.Text = fpSpread_User_Sheet1.Cells[e.Row, 8].Text;
                    txtRemark.Text = fpSpread_User_Sheet1.Cells[e.Row, 9].Text;
                    txtOrgan.Text = fpSpread_User_Sheet1.Cells[e.Row, 10].Text;
                    // Setting Text on the drop-down list selects the item whose caption equals the
                    // cell text, so the grid's state text must use the combo's captions.
                    cmbState.Text = fpSpread_User_Sheet1.Cells[e.Row, 11].Text;

                    // currRow records which row the panel now shows; Save and Delete later read
                    // the user id from column 0 of this row. Returning to View abandons any
                    // pending New or Edit.
                    currRow = e.Row;
                    editState = UserEditState.View;
                    // 设置组件Enabled属性
                    EnableUserInfo(false);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        /// <summary>
        /// 文本框的KeyPress事件
        /// </summary>
        private void txtUserCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // KeyChar 13 is Enter. It moves focus forward to the next tab stop, looking into
                // nested containers and wrapping at the end. The designer attaches this handler to
                // the code, name, password, email, overdue date, organ and remark fields.
                if (e.KeyChar == 13)
                {
                    this.SelectNextControl((System.Windows.Forms.Control)sender, true, true, true, true);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.Show(this, ex, "操作失败！", Resource.AppTitle);
            }
        }
        /// <summary>
        /// 文本框的KeyPress事件
        /// </summary>
        private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Unlike the shared handler, Enter here jumps to a fixed control rather than
                // following tab order.
                if (e.KeyChar == 13)
                {
                    this.txtPassWord.Focus();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.Show(this, ex, "操作失败！", Resource.AppTitle);
            }
        }
        /// <summary>
        /// 文本框的KeyPress事件
        /// </summary>
        private void txtPassWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    this.numTxtOnlineNum.Focus();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.Show(this, ex, "操作失败！", Resource.AppTitle);
            }
        }
        /// <summary>
        /// 文本框的KeyPress事件
        /// </summary>
        private void numTxtOnlineNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    // Both online-count boxes send Enter to the state combo.
                    this.cmbState.Focus();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.Show(this, ex, "操作失败！", Resource.AppTitle);
            }
        }
        /// <summary>
        /// 文本框的KeyPress事件
        /// </summary>
        private void txtOnlineNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    this.cmbState.Focus();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.Show(this, ex, "操作失败！", Resource.AppTitle);
            }
        }
        /// <summary>
        /// 文本框的KeyPress事件
        /// </summary>
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    this.dateTPOverDueDate.Focus();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.Show(this, ex, "操作失败！", Resource.AppTitle);
            }
        }
        /// <summary>
        /// 文本框的KeyPress事件
        /// </summary>
        private void dateTPOverDueDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    this.txtOrgan.Focus();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.Show(this, ex, "操作失败！", Resource.AppTitle);
            }
        }
        /// <summary>
        /// 文本框的KeyPress事件
        /// </summary>
        private void txtOrgan_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    this.txtRemark.Focus();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.Show(this, ex, "操作失败！", Resource.AppTitle);
            }
        }

        /// <summary>
        /// 显示用户信息
        /// </summary>
        private void ShowFpSpread()
        {
            try
            {
                // Requires a selected tree node, cast to UserCLSTreeNode to reach its user class.
                // The class name fills the read-only class box, and the class id selects which
                // users are loaded.
                UserCLSTreeNode caTreeNode = (UserCLSTreeNode)(Object)treUser.SelectedNodes[0];
                txtUserCLS.Text = caTreeNode.UserCLS.Name;
                int userClsID = caTreeNode.UserCLS.UserCLSID;
                // Binding the returned table replaces the grid's rows, so the removal and striping
                // below are redone on every load.
                this.fpSpread_User_Sheet1.DataSource = userService.FindUserByUserClassDT(userClsID);
                //去掉当前登录用户
                for (int i = 0; i < this.fpSpread_User.ActiveSheet.Rows.Count; i++)
                {
                    // Column 0 text is compared with the logged-in user's id as a string. Only the
                    // first match is removed, so the current user does not appear in the list
                    // shown here.
                    if (fpSpread_User.ActiveSheet.Cells[i, 0].Text == LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID.ToString())
                    {
                        fpSpread_User.ActiveSheet.Rows.Remove(i, 1);
                        break;
                    }
                }

                for (int i = 0; i < this.fpSpread_User_Sheet1.Rows.Count; i++)
                {
                    //设置交替行
                    if (i % 2 == 1)
                    {
                        fpSpread_User_Sheet1.Rows[i].BackColor = Color.FromArgb(255, 255, 192);
                    }
                }
                editState = UserEditState.View;
                // The panel is filled from row 0 below, so currRow is reset to match it.
                currRow = 0;
                if (fpSpread_User.ActiveSheet.RowCount > 0)
                {
                    // Same column mapping as fpSpread_User_CellClick, except that the password is
                    // taken from Text.
                    numTxtOnlineNum.Text = this.fpSpread_User.ActiveSheet.Cells[0, 5].Text;
                    cmbState.Text = this.fpSpread_User.ActiveSheet.Cells[0, 11].Text;
                    txtUserCode.Text = this.fpSpread_User.ActiveSheet.Cells[0, 1].Text;
                    this.txtUserName.Text = this.fpSpread_User.ActiveSheet.Cells[0, 2].Text;
                    this.txtPassWord.Text = this.fpSpread_User.ActiveSheet.Cells[0, 6].Text;
                    txtEmail.Text = fpSpread_User.ActiveSheet.Cells[0, 7].Text;
                    dateTPOverDueDate.Text = this.fpSpread_User.ActiveSheet.Cells[0, 8].Text;
                    this.txtRemark.Text = this.fpSpread_User.ActiveSheet.Cells[0, 9].Text;
                    this.txtOrgan.Text = this.fpSpread_User.ActiveSheet.Cells[0, 10].Text;
                }
                else
                {
                    // With no users, the text fields and the date return to defaults, while
                    // numTxtOnlineNum and cmbState keep what they showed before.
                    txtUserCode.Text = "";
                    this.txtUserName.Text = "";
                    this.txtPassWord.Text = "";
                    txtEmail.Text = "";
                    dateTPOverDueDate.Text = "2017-12-31";
                    this.txtRemark.Text = "";
                    this.txtOrgan.Text = "";
                }
                // The panel is locked after each reload, matching the View state set above.
                EnableUserInfo(false);
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11002);
            }
        }

        /// <summary>
        /// 获取用户输入信息
        /// </summary>
        private void GetInputUserInfo(CAUser caUser)
        {

            // Builds caUser from the panel; with no tree node selected, SelectedNodes[0] throws.
            // Every text field is trimmed except the password.
            caUser.UserCLSID = ((UserCLSTreeNode)(Object)treUser.SelectedNodes[0]).UserCLS.UserCLSID;
            caUser.Code = txtUserCode.Text.Trim();
            caUser.Name = txtUserName.Text.Trim();
            caUser.Password = txtPassWord.Text;
            // Convert.ToInt32 throws FormatException on empty or non-numeric text. The Leave
            // handler above puts 1 back into an emptied box.
            caUser.OnlineNum = Convert.ToInt32(numTxtOnlineNum.Text);
            caUser.Organ = txtOrgan.Text.Trim();
            caUser.Remark = txtRemark.Text.Trim();
            // The overdue date is stored as a yyyy-MM-dd string built from the picker's Value, not
            // from its displayed text.
            caUser.OverdueDate = dateTPOverDueDate.Value.ToString("yyyy-MM-dd");
            caUser.Email = txtEmail.Text.Trim();
            // The combo index is cast straight to the enum, so the three items must stay in the
            // order of UserState's values: index 0 is value 0, and so on.
            caUser.State = (UserState)cmbState.SelectedIndex;
            // Every user built here gets UserType.Normal, whatever the grid's hidden type column
            // holds.
            caUser.Type = UserType.Normal;
        }

        /// <summary>
        /// 设置工具栏按钮的ToolTip属性
        /// </summary>
        private void SetButtonHint()
        {
            btnAdd.ToolTipText = "新增用户";
            btnModify.ToolTipText = "修改用户";
            btnDelete.ToolTipText = "删除用户";
            btnSave.ToolTipText = "保存用户";
            btnClose.ToolTipText = "关闭当前窗体";
            btnHelp.ToolTipText = "查看帮助信息";
        }

        /// <summary>
        /// 保存方法
        /// </summary>
        private void Save()
        {
            try
            {
                // Nothing happens unless New or Edit set the state first; the click then returns
                // without a message.
                if (editState == UserEditState.View)
                {
                    return;
                }

                string strErr = "";

                // txtUserCLS holds the class name written by ShowFpSpread, so an empty box means
                // no class has been loaded.
                if (txtUserCLS.Text == "")
                {
                    ExceptionHandling.MessageBoxEx.Show("用户类别为空！", Resource.AppTitle);
                    return;
                }

                CAUser caUser = new CAUser();
                GetInputUserInfo(caUser);

                // Past the View check, exactly one of these two branches runs. Each reports
                // failure by putting text into strErr.
                if (editState == UserEditState.New)
                {
                    userService.CreateUser(caUser, ref strErr);
                }

                if (editState == UserEditState.Update)
                {
                    // An update takes the id from column 0 of currRow, which is the last clicked
                    // row, or row 0 after a reload.
                    caUser.UserID = Convert.ToInt32(fpSpread_User_Sheet1.Cells[currRow, 0].Text);
                    UserService.UpdateUser(caUser, ref strErr);
                }

                if (strErr == "")
                {
                    ExceptionHandling.MessageBoxEx.Show(Resource.INFO_11008, Resource.AppTitle);
                    // Reloading resets editState to View and currRow to 0. The loop then looks for
                    // the saved user's id in column 0 and makes that row active; int.Parse throws
                    // on an id cell that is not numeric.
                    ShowFpSpread();
                    for (int i = 0; i < fpSpread_User.ActiveSheet.RowCount; i++)
                    {
                        if (int.Parse(fpSpread_User.ActiveSheet.Cells[i, 0].Text) == caUser.UserID)
                        {
                            fpSpread_User.ActiveSheet.ActiveRowIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    ExceptionHandling.MessageBoxEx.Show(strErr, Resource.AppTitle);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        /// <summary>
        /// 进行新增时作画面上各项目处理
        /// </summary>
        private void New()
        {
            try
            {
                // 刷新Client区
                RefreshUserInfo();

                // 设置组件Enabled属性
                EnableUserInfo(true);

                // Focus goes to the code box, the first field to type. The state is set last, so
                // if clearing or unlocking throws, the form stays in its earlier state.
                this.txtUserCode.Focus();
                // 设置编辑状态
                editState = UserEditState.New;
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_12001);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void Edit()
        {
            try
            {
                // A blank code means the panel shows no user, for example an empty grid or the
                // cleared panel after a delete, so there is nothing to modify.
                if (string.IsNullOrEmpty(txtUserCode.Text.Trim()))
                {
                    ExceptionHandling.MessageBoxEx.Show(this,
                                                    "请选择要修改的用户信息！",
                                                    Resource.AppTitle,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                    return;
                }

                // 设置组件Enabled属性
                EnableUserInfo(true);

                // 设置编辑状态
                editState = UserEditState.Update;
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_12002);
            }
        }

        /// <summary>
        /// 进行删除时作画面上各项目处理
        /// </summary>
        private void Delete()
        {
            try
            {
                // 保存可以点击删除按钮
                if (editState == UserEditState.View && !string.IsNullOrEmpty(txtUserCode.Text.Trim()))
                {
                    CAUser caUser = new CAUser();
                    GetInputUserInfo(caUser);
                    caUser.UserID = Convert.ToInt32(fpSpread_User_Sheet1.Cells[currRow, 0].Text);

                    string strErr = "";
                    DialogResult dlgResult = System.Windows.Forms.MessageBox.Show(this,
                        "是否要将用户" + caUser.Code + "[" + caUser.Name +
                        "]删除？\r\n\r\n注意：如果该用户拥有功能权限和数据权限，将全部删除！\n\r如果该用户已被使用，则系统只会停用此用户！",
                        Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        UserService.DeleteUser(caUser, ref strErr);

                        if (strErr == "")
                        {
                            ExceptionHandling.MessageBoxEx.Show(Resource.INFO_13003, Resource.AppTitle);
                            // After a successful delete, the grid reloads and refills the panel
                            // from row 0, then RefreshUserInfo clears it again. The panel ends
                            // empty, so Edit or Delete needs a new row click.
                            ShowFpSpread();
                            RefreshUserInfo();
                        }
                        else
                        {
                            ExceptionHandling.MessageBoxEx.Show(strErr, Resource.AppTitle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_12003);
            }
        }

        /// <summary>
        /// 用户账户设置
        /// </summary>
        private void Account()
        {
            try
            {
                int UserID = 0;
                // Uses the grid's active row rather than currRow; Save sets ActiveRowIndex without
                // touching currRow.
                int index = fpSpread_User.ActiveSheet.ActiveRowIndex;
                UserID = Convert.ToInt32(fpSpread_User.ActiveSheet.Cells[index, 0].Text);
                // The id is converted from column 0 text, and an id of 0 is treated as no
                // selection.
                if (UserID == 0)
                {
                    MessageBox.Show(
                        "请先选择用户！", "系统提示");
                    return;
                }
                // The dialog is modal and is disposed by using once it closes; the id is handed
                // over through its userID member before it is shown.
                using (CAACCOUNTForm cAACCOUNTForm = new CAACCOUNTForm())
                {
                    cAACCOUNTForm.userID = UserID;
                    cAACCOUNTForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Rethrown so that the toolbar handler's catch shows the error.
                throw ex;
            }
        }

        /// <summary>
        /// 刷新用户Client区
        /// </summary>
        private void RefreshUserInfo()
        {
            try
            {
                // 刷新Client区
                txtUserCode.Text = "";
                txtUserName.Text = "";
                txtPassWord.Text = "";
                // Defaults for a new user: online count 1, state index 1, and a fixed overdue date
                // that differs from the one Load and ShowFpSpread use.
                numTxtOnlineNum.Text = "1";
                cmbState.SelectedIndex = 1;
                dateTPOverDueDate.Text = "2017-01-01";
                txtOrgan.Text = "";
                txtRemark.Text = "";
                txtEmail.Text = "";
            }
            catch (Exception ex)
            {
                // Exceptions pass to the caller's catch, in New or in Delete.
                throw ex;
            }
        }

        /// <summary>
        /// 设置用户Client区组件状态
        /// </summary>
        private void EnableUserInfo(bool userBool)
        {
            try
            {
                //设置是否可编辑状态
                txtUserCode.Enabled = userBool;
                txtUserName.Enabled = userBool;
                txtPassWord.Enabled = userBool;
                numTxtOnlineNum.Enabled = userBool;
                cmbState.Enabled = userBool;
                dateTPOverDueDate.Enabled = userBool;
                txtEmail.Enabled = userBool;

                // The business mode code is fetched from the service on every call, and this
                // method runs on each load, row click, New and Edit. Only for code 2 is the organ
                // box kept and toggled. For any other value, the bank code label, the organ box
                // and the three note labels are hidden, and the remark row moves up.
                int busiCode = UserService.GetBusinessModeCode();
                if (busiCode == 2)
                {
                    txtOrgan.Enabled = userBool;
                }
                else
                {
                    lbBankIDName.Visible = false;
                    txtOrgan.Visible = false;

                    labRemark.Visible = true;
                    labelA.Visible = false;
                    labelB.Visible = false;
                    labelC.Visible = false;
                    // The target positions come from the hidden label and box, which the code
                    // never moves, so repeating this on every call puts the remark row in the same
                    // place each time.
                    labRemark.Location = new Point(labRemark.Location.X, lbBankIDName.Location.Y);
                    txtRemark.Location = new Point(txtRemark.Location.X, txtOrgan.Location.Y);
                }
                txtRemark.Enabled = userBool;

                //如果用户不是处于编辑状态则设置部分组件颜色和状态
                if (!userBool)
                {
                    // When locking, each box's back colour is set to the normal window colour, and
                    // the code box also gets the normal text colour. The organ box is skipped when
                    // it is hidden.
                    txtUserCode.BackColor = SystemColors.Window;
                    txtUserName.BackColor = SystemColors.Window;
                    txtPassWord.BackColor = SystemColors.Window;
                    numTxtOnlineNum.BackColor = SystemColors.Window;
                    cmbState.BackColor = SystemColors.Window;
                    dateTPOverDueDate.BackColor = SystemColors.Window;
                    txtEmail.BackColor = SystemColors.Window;
                    if (busiCode == 2)
                    {
                        txtOrgan.BackColor = SystemColors.Window;
                    }
                    txtRemark.BackColor = SystemColors.Window;
                    txtUserCode.ForeColor = SystemColors.WindowText;
                }
            }
            catch (Exception ex)
            {
                // Rethrown to the calling handler's catch, which shows the message.
                throw ex;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer parts created with it, here the toolbar image list and
            // the numeric box. Everything else is released through base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAUserForm));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();

            this.treUser = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.CABaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fpSpread_User = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_User_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelC = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelA = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOnlineNum = new System.Windows.Forms.TextBox();
            this.lblUserCls = new System.Windows.Forms.Label();
            this.numTxtOnlineNum = new LANDANEX.CA.UI.Control.NumberTextBox(this.components);
            this.txtUserCLS = new System.Windows.Forms.TextBox();
            this.lbBankIDName = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblUserCode = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblOnlineNum = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.labRemark = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassWord = new System.Windows.Forms.TextBox();
            this.txtOrgan = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTPOverDueDate = new System.Windows.Forms.DateTimePicker();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnModify = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.treUser)).BeginInit();
            this.CABaseForm_Fill_Panel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_User)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_User_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTxtOnlineNum)).BeginInit();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // treUser
            // 
            appearance1.Image = "HOME_16.ICO";
            this.treUser.Appearance = appearance1;
            this.treUser.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.treUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treUser.ExpansionIndicatorColor = System.Drawing.Color.White;
            this.treUser.HideSelection = false;
            this.treUser.ImageList = this.ilToolbar;
            this.treUser.Location = new System.Drawing.Point(3, 17);
            this.treUser.Name = "treUser";
            this.treUser.Size = new System.Drawing.Size(162, 521);
            this.treUser.TabIndex = 1;
            this.treUser.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.treUser.Click += new System.EventHandler(this.treUser_Click);
            // 
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.ilToolbar.Images.SetKeyName(0, "HOME_16.ICO");
            // 
            // CABaseForm_Fill_Panel
            // 
            this.CABaseForm_Fill_Panel.Controls.Add(this.splitContainer1);
            this.CABaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CABaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CABaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.CABaseForm_Fill_Panel.Name = "CABaseForm_Fill_Panel";
            this.CABaseForm_Fill_Panel.Size = new System.Drawing.Size(905, 541);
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
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ultraGroupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(905, 541);
            this.splitContainer1.SplitterDistance = 667;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 4;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.fpSpread_User);
            this.splitContainer2.Size = new System.Drawing.Size(667, 541);
            this.splitContainer2.SplitterDistance = 168;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treUser);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 541);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用户类别信息";
            // 
            // fpSpread_User
            // 
            this.fpSpread_User.AccessibleDescription = "fpSpread_User, Sheet1, Row 0, Column 0, ";
            this.fpSpread_User.BackColor = System.Drawing.SystemColors.Control;
            this.fpSpread_User.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_User.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_User.Location = new System.Drawing.Point(0, 0);
            this.fpSpread_User.Name = "fpSpread_User";
            this.fpSpread_User.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSpread_User.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.fpSpread_User.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_User_Sheet1});
            this.fpSpread_User.Size = new System.Drawing.Size(496, 541);
            this.fpSpread_User.TabIndex = 3;
            this.fpSpread_User.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_User.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_User_CellClick);
            // 
            // fpSpread_User_Sheet1
            // 
            this.fpSpread_User_Sheet1.Reset();
            this.fpSpread_User_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_User_Sheet1.ColumnCount = 14;
            this.fpSpread_User_Sheet1.RowCount = 3;
            this.fpSpread_User_Sheet1.AllowNoteEdit = false;
            this.fpSpread_User_Sheet1.AutoCalculation = false;
            this.fpSpread_User_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "用户流水号";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "用户编码";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "用户名称";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "管理者";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "建立日期";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "在线用户数量";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "密码";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "电子邮箱";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "过期日期";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "备注";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "银行编码";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "状态";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "用户类型";
            this.fpSpread_User_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "更新日期";
            this.fpSpread_User_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.fpSpread_User_Sheet1.Columns.Get(0).Label = "用户流水号";
            this.fpSpread_User_Sheet1.Columns.Get(0).Visible = false;
            this.fpSpread_User_Sheet1.Columns.Get(0).Width = 70F;
            textCellType2.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.fpSpread_User_Sheet1.Columns.Get(1).Label = "用户编码";
            textCellType3.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(2).CellType = textCellType3;
            this.fpSpread_User_Sheet1.Columns.Get(2).Label = "用户名称";
            this.fpSpread_User_Sheet1.Columns.Get(2).Width = 81F;
            textCellType4.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(3).CellType = textCellType4;
            this.fpSpread_User_Sheet1.Columns.Get(3).Label = "管理者";
            this.fpSpread_User_Sheet1.Columns.Get(3).Visible = false;
            textCellType5.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(4).CellType = textCellType5;
            this.fpSpread_User_Sheet1.Columns.Get(4).Label = "建立日期";
            this.fpSpread_User_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread_User_Sheet1.Columns.Get(4).Width = 80F;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.DecimalSeparator = "0";
            numberCellType1.FixedPoint = false;
            numberCellType1.MaximumValue = 9999999D;
            numberCellType1.MinimumValue = 0D;
            numberCellType1.ReadOnly = true;
            numberCellType1.SpinDecimalIncrement = 0F;
            this.fpSpread_User_Sheet1.Columns.Get(5).CellType = numberCellType1;
            this.fpSpread_User_Sheet1.Columns.Get(5).Label = "在线用户数量";
            this.fpSpread_User_Sheet1.Columns.Get(5).Visible = false;
            this.fpSpread_User_Sheet1.Columns.Get(5).Width = 100F;
            textCellType6.PasswordChar = '*';
            textCellType6.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(6).CellType = textCellType6;
            this.fpSpread_User_Sheet1.Columns.Get(6).Label = "密码";
            this.fpSpread_User_Sheet1.Columns.Get(6).Width = 76F;
            this.fpSpread_User_Sheet1.Columns.Get(7).Label = "电子邮箱";
            this.fpSpread_User_Sheet1.Columns.Get(7).Width = 108F;
            textCellType7.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(8).CellType = textCellType7;
            this.fpSpread_User_Sheet1.Columns.Get(8).Label = "过期日期";
            this.fpSpread_User_Sheet1.Columns.Get(8).Width = 62F;
            textCellType8.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(9).CellType = textCellType8;
            this.fpSpread_User_Sheet1.Columns.Get(9).Label = "备注";
            this.fpSpread_User_Sheet1.Columns.Get(9).Width = 78F;
            textCellType9.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(10).CellType = textCellType9;
            this.fpSpread_User_Sheet1.Columns.Get(10).Label = "银行编码";
            this.fpSpread_User_Sheet1.Columns.Get(10).Width = 56F;
            textCellType10.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(11).CellType = textCellType10;
            this.fpSpread_User_Sheet1.Columns.Get(11).Label = "状态";
            this.fpSpread_User_Sheet1.Columns.Get(11).Width = 36F;
            textCellType11.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(12).CellType = textCellType11;
            this.fpSpread_User_Sheet1.Columns.Get(12).Label = "用户类型";
            this.fpSpread_User_Sheet1.Columns.Get(12).Visible = false;
            this.fpSpread_User_Sheet1.Columns.Get(12).Width = 57F;
            textCellType12.ReadOnly = true;
            this.fpSpread_User_Sheet1.Columns.Get(13).CellType = textCellType12;
            this.fpSpread_User_Sheet1.Columns.Get(13).Label = "更新日期";
            this.fpSpread_User_Sheet1.Columns.Get(13).Visible = false;
            this.fpSpread_User_Sheet1.Columns.Get(13).Width = 80F;
            this.fpSpread_User_Sheet1.DataAutoCellTypes = false;
            this.fpSpread_User_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread_User_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.fpSpread_User_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_User_Sheet1.RowHeader.Columns.Get(0).Width = 28F;
            this.fpSpread_User_Sheet1.Rows.Get(1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.fpSpread_User_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread_User_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.labelC);
            this.ultraGroupBox1.Controls.Add(this.labelB);
            this.ultraGroupBox1.Controls.Add(this.labelA);
            this.ultraGroupBox1.Controls.Add(this.txtEmail);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.txtOnlineNum);
            this.ultraGroupBox1.Controls.Add(this.lblUserCls);
            this.ultraGroupBox1.Controls.Add(this.numTxtOnlineNum);
            this.ultraGroupBox1.Controls.Add(this.txtUserCLS);
            this.ultraGroupBox1.Controls.Add(this.lbBankIDName);
            this.ultraGroupBox1.Controls.Add(this.label7);
            this.ultraGroupBox1.Controls.Add(this.lblUserCode);
            this.ultraGroupBox1.Controls.Add(this.cmbState);
            this.ultraGroupBox1.Controls.Add(this.lblUserName);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.lblOnlineNum);
            this.ultraGroupBox1.Controls.Add(this.txtRemark);
            this.ultraGroupBox1.Controls.Add(this.txtUserCode);
            this.ultraGroupBox1.Controls.Add(this.labRemark);
            this.ultraGroupBox1.Controls.Add(this.txtUserName);
            this.ultraGroupBox1.Controls.Add(this.txtPassWord);
            this.ultraGroupBox1.Controls.Add(this.txtOrgan);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Controls.Add(this.dateTPOverDueDate);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(235, 541);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.Text = "设置用户信息";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // labelC
            // 
            this.labelC.AutoSize = true;
            this.labelC.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelC.Location = new System.Drawing.Point(33, 384);
            this.labelC.Name = "labelC";
            this.labelC.Size = new System.Drawing.Size(137, 12);
            this.labelC.TabIndex = 61;
            this.labelC.Text = "中、建分别为1、2、3、4";
            // 
            // labelB
            // 
            this.labelB.AutoSize = true;
            this.labelB.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelB.Location = new System.Drawing.Point(32, 366);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(191, 12);
            this.labelB.TabIndex = 60;
            this.labelB.Text = "填写，且银行编码为1位，工、农、";
            // 
            // labelA
            // 
            this.labelA.AutoSize = true;
            this.labelA.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelA.Location = new System.Drawing.Point(12, 349);
            this.labelA.Name = "labelA";
            this.labelA.Size = new System.Drawing.Size(197, 12);
            this.labelA.TabIndex = 59;
            this.labelA.Text = "注：零余额联网模式，银行用户必须";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(79, 161);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(115, 21);
            this.txtEmail.TabIndex = 4;
            this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserCode_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "电子邮箱：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(200, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "*";
            // 
            // txtOnlineNum
            // 
            this.txtOnlineNum.Location = new System.Drawing.Point(25, 443);
            this.txtOnlineNum.MaxLength = 4;
            this.txtOnlineNum.Name = "txtOnlineNum";
            this.txtOnlineNum.Size = new System.Drawing.Size(18, 21);
            this.txtOnlineNum.TabIndex = 4;
            this.txtOnlineNum.Text = "1";
            this.txtOnlineNum.Visible = false;
            // 
            // lblUserCls
            // 
            this.lblUserCls.AutoSize = true;
            this.lblUserCls.Location = new System.Drawing.Point(12, 29);
            this.lblUserCls.Name = "lblUserCls";
            this.lblUserCls.Size = new System.Drawing.Size(65, 12);
            this.lblUserCls.TabIndex = 0;
            this.lblUserCls.Text = "用户类别：";
            // 
            // numTxtOnlineNum
            // 
            this.numTxtOnlineNum.Digital = 0;
            this.numTxtOnlineNum.IsLetterOrDigit = false;
            this.numTxtOnlineNum.Location = new System.Drawing.Point(79, 443);
            this.numTxtOnlineNum.Name = "numTxtOnlineNum";
            this.numTxtOnlineNum.Size = new System.Drawing.Size(64, 21);
            this.numTxtOnlineNum.TabIndex = 23;
            this.numTxtOnlineNum.Text = "1";
            this.numTxtOnlineNum.Visible = false;
            // 
            // txtUserCLS
            // 
            this.txtUserCLS.Enabled = false;
            this.txtUserCLS.Location = new System.Drawing.Point(79, 25);
            this.txtUserCLS.Name = "txtUserCLS";
            this.txtUserCLS.Size = new System.Drawing.Size(115, 21);
            this.txtUserCLS.TabIndex = 0;
            // 
            // lbBankIDName
            // 
            this.lbBankIDName.AutoSize = true;
            this.lbBankIDName.Location = new System.Drawing.Point(12, 234);
            this.lbBankIDName.Name = "lbBankIDName";
            this.lbBankIDName.Size = new System.Drawing.Size(65, 12);
            this.lbBankIDName.TabIndex = 8;
            this.lbBankIDName.Text = "银行编码：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(199, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "*";
            // 
            // lblUserCode
            // 
            this.lblUserCode.AutoSize = true;
            this.lblUserCode.Location = new System.Drawing.Point(12, 63);
            this.lblUserCode.Name = "lblUserCode";
            this.lblUserCode.Size = new System.Drawing.Size(65, 12);
            this.lblUserCode.TabIndex = 2;
            this.lblUserCode.Text = "用户编号：";
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Items.AddRange(new object[] {
            "无效",
            "使用",
            "暂停"});
            this.cmbState.Location = new System.Drawing.Point(79, 267);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(115, 20);
            this.cmbState.TabIndex = 5;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(12, 97);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(65, 12);
            this.lblUserName.TabIndex = 3;
            this.lblUserName.Text = "用户名称：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 273);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "用户状态：";
            // 
            // lblOnlineNum
            // 
            this.lblOnlineNum.AutoSize = true;
            this.lblOnlineNum.Location = new System.Drawing.Point(23, 428);
            this.lblOnlineNum.Name = "lblOnlineNum";
            this.lblOnlineNum.Size = new System.Drawing.Size(77, 12);
            this.lblOnlineNum.TabIndex = 4;
            this.lblOnlineNum.Text = "在线用户数：";
            this.lblOnlineNum.Visible = false;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(79, 304);
            this.txtRemark.MaxLength = 200;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(115, 21);
            this.txtRemark.TabIndex = 7;
            this.txtRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserCode_KeyPress);
            // 
            // txtUserCode
            // 
            this.txtUserCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtUserCode.Location = new System.Drawing.Point(79, 59);
            this.txtUserCode.MaxLength = 20;
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(115, 21);
            this.txtUserCode.TabIndex = 1;
            this.txtUserCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserCode_KeyPress);
            // 
            // labRemark
            // 
            this.labRemark.AutoSize = true;
            this.labRemark.Location = new System.Drawing.Point(35, 310);
            this.labRemark.Name = "labRemark";
            this.labRemark.Size = new System.Drawing.Size(41, 12);
            this.labRemark.TabIndex = 13;
            this.labRemark.Tag = "";
            this.labRemark.Text = "备注：";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(79, 93);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(115, 21);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserCode_KeyPress);
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new System.Drawing.Point(79, 127);
            this.txtPassWord.MaxLength = 50;
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '*';
            this.txtPassWord.Size = new System.Drawing.Size(115, 21);
            this.txtPassWord.TabIndex = 3;
            this.txtPassWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserCode_KeyPress);
            // 
            // txtOrgan
            // 
            this.txtOrgan.Location = new System.Drawing.Point(79, 229);
            this.txtOrgan.MaxLength = 50;
            this.txtOrgan.Name = "txtOrgan";
            this.txtOrgan.Size = new System.Drawing.Size(115, 21);
            this.txtOrgan.TabIndex = 6;
            this.txtOrgan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserCode_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "密码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "过期日期：";
            // 
            // dateTPOverDueDate
            // 
            this.dateTPOverDueDate.CustomFormat = "yyyy-MM-dd";
            this.dateTPOverDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTPOverDueDate.Location = new System.Drawing.Point(79, 195);
            this.dateTPOverDueDate.Name = "dateTPOverDueDate";
            this.dateTPOverDueDate.Size = new System.Drawing.Size(115, 21);
            this.dateTPOverDueDate.TabIndex = 5;
            this.dateTPOverDueDate.Value = new System.DateTime(2006, 6, 9, 0, 0, 0, 0);
            this.dateTPOverDueDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserCode_KeyPress);
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnModify,
            this.btnSave,
            this.btnDelete,
            this.toolStripSeparator1,
            this.btnRel,
            this.toolStripSeparator2,
            this.btnHelp,
            this.btnClose});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsToolStrip.Size = new System.Drawing.Size(905, 39);
            this.tsToolStrip.TabIndex = 18;
            this.tsToolStrip.Text = "toolStrip1";
            this.tsToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsToolStrip_ItemClicked);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = false;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 36);
            this.btnAdd.Text = "新增";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // btnModify
            // 
            this.btnModify.AutoSize = false;
            this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnModify.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(36, 36);
            this.btnModify.Text = "修改";
            this.btnModify.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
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
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = false;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 36);
            this.btnDelete.Text = "删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btnRel
            // 
            this.btnRel.Image = ((System.Drawing.Image)(resources.GetObject("btnRel.Image")));
            this.btnRel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRel.Name = "btnRel";
            this.btnRel.Size = new System.Drawing.Size(33, 36);
            this.btnRel.Text = "账户";
            this.btnRel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnRel.ToolTipText = "设置所管理的账户信息";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // btnHelp
            // 
            this.btnHelp.AutoSize = false;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(36, 36);
            this.btnHelp.Text = "帮助";
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = false;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(36, 36);
            this.btnClose.Text = "关闭";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // CAUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 580);
            this.Controls.Add(this.CABaseForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CAUserForm";
            this.Text = " 用户管理";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CAUserForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treUser)).EndInit();
            this.CABaseForm_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_User)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_User_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTxtOnlineNum)).EndInit();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 
        
    }
}
