/*
 * Drives a Windows Forms screen that maintains a tree of user categories. UserClassTreeUIC fills
 * the UltraTree on the left, and two text boxes edit the selected category's name and remark. The
 * editState field ties the handlers together. The add actions clear the boxes and switch it to an
 * add mode. Save reads it to choose between creating a top-level category, creating a child of the
 * selected node, or updating the selected node, and then resets it to View. Service calls report
 * failure by returning false and filling an error message, which the form shows to the user.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

using LANDANEX.CA.UI.UIController;
using LANDANEX.CA.BLL.User;
using LANDANEX.CA.BLL.UserClass;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.UI.Forms
{
    public partial class CAUserCLSForm : LANDANEX.CA.UI.Forms.CARootForm
    {
        /// <summary>
        /// Creates, updates and deletes categories, and is handed to UserClassTreeUIC to load the
        /// tree.
        /// </summary>
        private IUserClassService userClassService;
        /// <summary>
        /// Used only to check whether a category already has users before a child may be added
        /// under it.
        /// </summary>
        private IUserService userService;
        /// <summary>
        /// Built in Load, not in the constructor, so it stays null until the form has loaded.
        /// </summary>
        private UserClassTreeUIC userClassTreeUIC;
        /// <summary>
        /// Decides what Save does: View updates the selected category, AddBootUserCLS creates a
        /// top-level one, and AddChildUserCLS creates one under the selected node.
        /// </summary>
        private UserCLSEditState editState;
        /// <summary>
        /// Set by SaveModifiedUserCLS: true only when the selected category was updated.
        /// </summary>
        private bool modifiedSaved;

        /// <summary>
        /// 获取用户类服务对话管理器
        /// </summary>
        private IUserClassService UserClassService
        {
            get { return userClassService; }
        }

        /// <summary>
        /// 获取用户服务对话管理器
        /// </summary>
        private IUserService UserService
        {
            get { return userService; }
        }

        private UserClassTreeUIC UserClassTreeUIC
        {
            get
            {
                return this.userClassTreeUIC;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CAUserCLSForm()
        {
            InitializeComponent();

            // The services are fetched before Load runs, because Load passes UserClassService to
            // the tree controller.
            userClassService = LANDANEX.CA.BLL.CABOFactory.GetUserClassService();
            userService = LANDANEX.CA.BLL.CABOFactory.GetUserService();
        }

        private void CAUserCLSForm_Load(object sender, EventArgs e)
        {

            // For the install application type, tools 0 to 3 of the first toolbar are disabled by
            // position. In the designer order these are add root, add child, save and delete,
            // which leaves help and close usable.
            try
            {
                //安装后界面
                if (LANDANEX.Framework.ApplicationContext.BusinessParameters.AppType == LANDANEX.Framework.ApplicationContext.AppTypes.InstallApp)
                {
                    //菜单设置
                    this.ultraToolbarsManager1.Toolbars[0].Tools[0].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Toolbars[0].Tools[1].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Toolbars[0].Tools[2].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Toolbars[0].Tools[3].SharedProps.Enabled = false;
                }

                // The controller wraps treUserCls and fills it from the service, and the form then
                // starts in View mode.
                this.userClassTreeUIC = new UserClassTreeUIC(this.UserClassService, this.treUserCls);
                this.UserClassTreeUIC.LoadUserClassTree();
                this.editState = UserCLSEditState.View;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void treUserCls_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                // Copies the newly selected category into the edit boxes and returns to View,
                // which ends any add mode begun earlier. If no node is selected, the handler
                // returns early and leaves the boxes as they are.
                if (this.treUserCls.SelectedNodes.Count == 0)
                {
                    return;
                }

                // This cast requires every node in treUserCls to be a UserCLSTreeNode.
                UserCLSTreeNode treeNode = (UserCLSTreeNode)this.treUserCls.SelectedNodes[0];
                this.txtUserCls.Text = treeNode.UserCLS.Name;
                this.txtRemark.Text = treeNode.UserCLS.Remark;
                this.editState = UserCLSEditState.View;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11002);
            }
        }

        private void treUserCls_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            try
            {
                // Runs while SelectedNodes still holds the old node. The unsaved-edit prompt
                // applies only in View mode; in an add mode the handler returns and the selection
                // change goes ahead without a prompt.
                if (this.editState != UserCLSEditState.View)
                {
                    return;
                }

                if (this.treUserCls.SelectedNodes.Count == 0)
                {
                    return;
                }

                UserCLSTreeNode treeNode = (UserCLSTreeNode)this.treUserCls.SelectedNodes[0];

                // Compares the boxes with the still-selected node's stored values by exact string
                // match, with no trimming. For example, a name box holding "Audit " against a
                // stored "Audit" counts as an unsaved change and triggers the prompt.
                if (this.txtUserCls.Text != treeNode.UserCLS.Name || this.txtRemark.Text != treeNode.UserCLS.Remark)
                {
                    DialogResult rd = MessageBoxEx.Show(this, Resource.INFO_11001, Resource.AppTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    // Cancel keeps the old node selected. No lets the move go ahead, and
                    // AfterSelect then overwrites the edits.
                    switch (rd)
                    {
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                        case DialogResult.No:
                            e.Cancel = false;
                            break;
                        case DialogResult.Yes:
                            // Saving has to happen here, before the move, because
                            // SaveModifiedUserCLS writes to whichever node is selected at that
                            // moment.
                            this.SaveModifiedUserCLS();
                            if (!this.modifiedSaved)
                            {
                                e.Cancel = true;
                                break;
                            }
                            MessageBoxEx.Show(this, Resource.INFO_11003, Resource.AppTitle);
                            e.Cancel = false;
                            break;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11003);
            }
        }

        private void btnAddR_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode is set before the selection is cleared, so if clearing raises
                // BeforeSelect, that handler is not in View mode and does not prompt.
                this.editState = UserCLSEditState.AddBootUserCLS;

                if (this.treUserCls.SelectedNodes.Count > 0)
                {
                    this.treUserCls.SelectedNodes.Clear();
                }

                this.ClearUserCLS();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11004);
            }
        }

        private void btnAddC_Click(object sender, EventArgs e)
        {
            try
            {
                // The node selected at save time becomes the parent of the new category.
                if (this.treUserCls.SelectedNodes.Count == 0)
                {
                    MessageBoxEx.Show(this, Resource.INFO_11005, Resource.AppTitle);
                    return;
                }

                int id = ((UserCLSTreeNode)this.treUserCls.SelectedNodes[0]).UserCLS.UserCLSID;
                if (this.UserService.FindUserByUserClass(id).Count > 0)
                {
                    MessageBoxEx.Show(this, "本类别已存在用户，不能添加子类别！", Resource.AppTitle);
                    return;
                }

                this.ClearUserCLS();
                this.editState = UserCLSEditState.AddChildUserCLS;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11004);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                CAUserCLS userCLS = null;
                string errMsg = "";

                switch (editState)
                {
                    case LANDANEX.CA.UI.UIController.UserCLSEditState.AddBootUserCLS:

                        userCLS = new CAUserCLS();
                        this.GetInputUserCLSInfo(userCLS);

                        // CreateUserClass reports failure by returning false and filling errMsg.
                        // Returning here skips the reset to View, so the user stays in add mode
                        // with their input and can correct it.
                        if (!this.UserClassService.CreateUserClass(userCLS, ref errMsg))
                        {
                            MessageBoxEx.Show(this, errMsg, Resource.AppTitle);
                            return;
                        }

                        // The tree node is added only after a successful create, using the same
                        // userCLS object that the service received.
                        this.UserClassTreeUIC.AddUserClassBootNode(userCLS).Selected = true;

                        break;
                    case LANDANEX.CA.UI.UIController.UserCLSEditState.AddChildUserCLS:

                        if (this.treUserCls.SelectedNodes.Count == 0)
                        {
                            MessageBoxEx.Show(this, Resource.INFO_11004, Resource.AppTitle);
                            return;
                        }

                        userCLS = new CAUserCLS();
                        // SupperID links the new record to the selected node's UserCLSID; a
                        // top-level category is created without setting it.
                        userCLS.SupperID = ((UserCLSTreeNode)this.treUserCls.SelectedNodes[0]).UserCLS.UserCLSID;

                        this.GetInputUserCLSInfo(userCLS);

                        if (!this.UserClassService.CreateUserClass(userCLS, ref errMsg))
                        {
                            MessageBoxEx.Show(this, errMsg, Resource.AppTitle);
                            return;
                        }

                        this.UserClassTreeUIC.AddClassChildNode((UserCLSTreeNode)this.treUserCls.SelectedNodes[0], userCLS).Selected = true;
                        // After AddClassChildNode selects the new child, SelectedNodes[0] is that
                        // child, so Parent is the category it was added under, and expanding it
                        // shows the new node.
                        this.treUserCls.SelectedNodes[0].Parent.ExpandAll();
                        break;
                    case LANDANEX.CA.UI.UIController.UserCLSEditState.View:

                        // In View mode, saving means updating the selected existing category.
                        this.SaveModifiedUserCLS();
                        if (!this.modifiedSaved)
                        {
                            return;
                        }
                        break;
                }

                // Reached only when no branch returned early, after which the form is back in View
                // mode.
                this.editState = UserCLSEditState.View;
                MessageBoxEx.Show(this, Resource.INFO_11003, Resource.AppTitle);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11005);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes the selected category straight away, with no confirmation step. When the
                // service refuses, errMsg carries its reason and is shown with a warning icon.
                if (this.treUserCls.SelectedNodes.Count == 0)
                {
                    MessageBoxEx.Show(this, Resource.INFO_11002, Resource.AppTitle);
                    return;
                }

                CAUserCLS userCLS = ((UserCLSTreeNode)this.treUserCls.SelectedNodes[0]).UserCLS;
                string errMsg = "";

                if (!this.UserClassService.DeleteUserClass(userCLS, ref errMsg))
                {
                    MessageBoxEx.Show(this, errMsg, Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                this.UserClassTreeUIC.LoadUserClassTree();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11006);
            }
        }

        private void GetInputUserCLSInfo(CAUserCLS userCLS)
        {
            // Trims and copies both boxes onto the given object. For an existing category this is
            // the node's own object, so it changes in memory before any service call is made.
            userCLS.Name = txtUserCls.Text.Trim();
            userCLS.Remark = txtRemark.Text.Trim();
        }

        /// <summary>
        /// Empties both boxes and puts the cursor in the name box, ready for a new category.
        /// </summary>
        private void ClearUserCLS()
        {
            this.txtUserCls.Text = "";
            this.txtRemark.Text = "";
            this.txtUserCls.Focus();
        }

        private void SaveModifiedUserCLS()
        {
            // Works on the node selected at this moment; with no node selected, it shows a message
            // and changes nothing.
            this.modifiedSaved = false;
            if (this.treUserCls.SelectedNodes.Count == 0)
            {
                MessageBoxEx.Show(this, Resource.INFO_11006, Resource.AppTitle);
                return;
            }

            // userCLS is a reference to the node's own object, not a copy, so GetInputUserCLSInfo
            // updates the node's data directly.
            CAUserCLS userCLS = ((UserCLSTreeNode)this.treUserCls.SelectedNodes[0]).UserCLS;
            string oldName = userCLS.Name;
            string oldRemark = userCLS.Remark;
            this.GetInputUserCLSInfo(userCLS);

            string errMsg = "";

            if (!this.UserClassService.UpdateUserClass(userCLS, ref errMsg))
            {
                userCLS.Name = oldName;
                userCLS.Remark = oldRemark;
                MessageBoxEx.Show(this, errMsg, Resource.AppTitle);
                return;
            }

            //即时修改节点文本
            this.treUserCls.SelectedNodes[0].Text = userCLS.Name;
            this.modifiedSaved = true;
        }

        /// <summary>
        /// Routes toolbar clicks by tool Key, and these keys must match the ButtonTool keys set in
        /// the designer; an unmatched key does nothing. The finally block resets the wait cursor
        /// even when an action throws.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                switch (e.Tool.Key)
                {
                    case "添加根节点":
                        this.AddBootNode();
                        break;
                    case "添加子节点":
                        this.AddChildNode();
                        break;
                    case "保存":
                        this.Save();
                        break;
                    case "删除":
                        this.Delete();
                        break;
                    case "帮助":
                        this.ShowHelp();
                        break;
                    case "关闭":
                        this.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// 删除菜单调用的方法
        /// </summary>
        private void Delete()
        {
            // The menu path for delete. It asks for confirmation, naming the category, before
            // calling DeleteUserClass.
            try
            {
                if (this.treUserCls.SelectedNodes.Count == 0)
                {
                    MessageBoxEx.Show(this, Resource.INFO_11002, Resource.AppTitle);
                    return;
                }

                CAUserCLS userCLS = ((UserCLSTreeNode)this.treUserCls.SelectedNodes[0]).UserCLS;
                DialogResult rst = MessageBox.Show(this, "是否要将用户类别" + userCLS.Name + "删除？", Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (rst == DialogResult.Yes)
                {
                    string errMsg = "";
                    if (!this.UserClassService.DeleteUserClass(userCLS, ref errMsg))
                    {
                        MessageBoxEx.Show(this, errMsg, Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // After a successful delete, the whole tree is reloaded from the service
                    // rather than a single node being removed.
                    this.UserClassTreeUIC.LoadUserClassTree();
                }

                // Also reached when the user answers No, so a pending add mode is dropped either
                // way.
                this.editState = UserCLSEditState.View;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11006);
            }
        }

        /// <summary>
        /// 保存菜单调用的方法
        /// </summary>
        private void Save()
        {
            try
            {
                CAUserCLS userCLS = null;
                string errMsg = "";

                // Example: after choosing add root, typing " Audit " and saving creates a category
                // named "Audit" with no SupperID. It is added as a top-level node and selected,
                // and the form returns to View.
                switch (editState)
                {
                    case LANDANEX.CA.UI.UIController.UserCLSEditState.AddBootUserCLS:

                        userCLS = new CAUserCLS();
                        this.GetInputUserCLSInfo(userCLS);

                        if (!this.UserClassService.CreateUserClass(userCLS, ref errMsg))
                        {
                            MessageBoxEx.Show(this, errMsg, Resource.AppTitle);
                            return;
                        }

                        this.UserClassTreeUIC.AddUserClassBootNode(userCLS).Selected = true;

                        break;
                    case LANDANEX.CA.UI.UIController.UserCLSEditState.AddChildUserCLS:

                        // If the parent was deselected while in add-child mode, the form shows
                        // INFO_11004 and stays in that mode.
                        if (this.treUserCls.SelectedNodes.Count == 0)
                        {
                            MessageBoxEx.Show(this, Resource.INFO_11004, Resource.AppTitle);
                            return;
                        }

                        userCLS = new CAUserCLS();
                        userCLS.SupperID = ((UserCLSTreeNode)this.treUserCls.SelectedNodes[0]).UserCLS.UserCLSID;

                        this.GetInputUserCLSInfo(userCLS);

                        // On failure the form returns before the reset to View, leaving the typed
                        // name and remark in place for another attempt.
                        if (!this.UserClassService.CreateUserClass(userCLS, ref errMsg))
                        {
                            MessageBoxEx.Show(this, errMsg, Resource.AppTitle);
                            return;
                        }

                        this.UserClassTreeUIC.AddClassChildNode((UserCLSTreeNode)this.treUserCls.SelectedNodes[0], userCLS).Selected = true;
                        this.treUserCls.SelectedNodes[0].Parent.ExpandAll();
                        break;
                    case LANDANEX.CA.UI.UIController.UserCLSEditState.View:

                        this.SaveModifiedUserCLS();
                        if (!this.modifiedSaved)
                        {
                            return;
                        }
                        break;
                }

                this.editState = UserCLSEditState.View;
                MessageBoxEx.Show(this, Resource.INFO_11003, Resource.AppTitle);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11005);
            }
        }

        /// <summary>
        /// 添加子菜单调用的方法
        /// </summary>
        private void AddChildNode()
        {
            try
            {
                // A category must be selected to act as the parent; without one, the form shows
                // INFO_11005 and stays in its current mode.
                if (this.treUserCls.SelectedNodes.Count == 0)
                {
                    MessageBoxEx.Show(this, Resource.INFO_11005, Resource.AppTitle);
                    return;
                }
                int id = ((UserCLSTreeNode)this.treUserCls.SelectedNodes[0]).UserCLS.UserCLSID;
                // Refuses to start a child when FindUserByUserClass finds any user in the selected
                // category. The check runs when the add starts, not when the new category is
                // saved.
                if (this.treUserCls.SelectedNodes.Count > 0
                    && this.UserService.FindUserByUserClass(id).Count > 0)
                {
                    MessageBoxEx.Show(this, "本类别已存在用户，不能添加子类别！", Resource.AppTitle);
                    return;
                }
                // The boxes are cleared before the mode switch, leaving the selected parent
                // highlighted in the tree.
                this.ClearUserCLS();
                this.editState = UserCLSEditState.AddChildUserCLS;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11004);
            }
        }

        /// <summary>
        /// 添加根菜单调用的方法
        /// </summary>
        private void AddBootNode()
        {
            try
            {
                // The mode is set before the selection is cleared, so BeforeSelect skips its
                // unsaved-edit prompt and the save path creates a top-level category with no
                // parent.
                this.editState = UserCLSEditState.AddBootUserCLS;

                if (this.treUserCls.SelectedNodes.Count > 0)
                {
                    this.treUserCls.SelectedNodes.Clear();
                }

                this.ClearUserCLS();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11004);
            }
        }
    }
}
