/*
 * Maintains per-user function rights, with a user tree, a checkable menu tree and a checked list
 * of buttons, saved through IFunctionRightService. Load fills both trees, and selecting a user
 * node reloads the menu tree with that user's rights. Selecting a leaf menu whose app type is
 * controlled at button level fills chkButton and checks the buttons already held in the node's
 * PubButton list. Before the menu selection moves, treMenu_BeforeSelect copies the checked buttons
 * back into the node being left, so node objects carry edits between selections. Save walks the
 * menu tree and sends app rights and account rights together in one CAUser.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Infragistics;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;

using LANDANEX.Framework.DTO;
using LANDANEX.CA.BLL.FunctionRight;
using LANDANEX.CA.UI.UIController;
using LANDANEX.CA.BLL.AppType;

namespace LANDANEX.CA.UI.Forms
{
    /// <summary>
    /// 功能权限维护
    /// </summary>
    public partial class CAFunctionRightForm : CARootForm
    {
        #region Private Property 

        /// <summary>
        /// Set in the constructor; it loads the buttons of a menu, saves the user's rights and
        /// deletes them.
        /// </summary>
        private IFunctionRightService functionRightService;
        private IFunctionRightService FunctionRightService
        {
            get { return functionRightService; }
        }

        /// <summary>
        /// Bound to treUser in CAFunctionRightForm_Load, so it stays null until the form has
        /// loaded.
        /// </summary>
        private UserClassTreeUIC userClassTreeUIC;
        private UserClassTreeUIC UserClassTreeUIC
        {
            get { return userClassTreeUIC; }
        }

        /// <summary>
        /// Set in the constructor; SaveCAUser reads VirtualACCTID and AcctAppTypeID from it to
        /// split the accounting module from other modules.
        /// </summary>
        private IAppTypeService appTypeService;
        private IAppTypeService AppTypeService
        {
            get { return appTypeService; }
        }

        /// <summary>
        /// Bound to treMenu in CAFunctionRightForm_Load; DeleteUserFunc also uses it to reload the
        /// tree after a successful delete.
        /// </summary>
        private MenuTreeUIC menuTreeUIC;
        private MenuTreeUIC MenuTreeUIC
        {
            get { return menuTreeUIC; }
        }

        /// <summary>
        /// Created in CAFunctionRightForm_Load with a null argument; no method shown here reads it
        /// afterwards.
        /// </summary>
        private ButtonListUIC buttonListUIC;
        private ButtonListUIC ButtonListUIC
        {
            get { return buttonListUIC; }
        }

        /// <summary>
        /// 菜单控制等级的集合
        /// </summary>
        private Dictionary<int, RightCtrlLevel> ctrlCatch;



        #endregion

        #region Private Method

        /// <summary>
        /// InitializeComponent must run first so the controls and their event wiring exist before
        /// anything else. ctrlCatch starts empty and is passed to the menu tree loader at load
        /// time.
        /// </summary>
        public CAFunctionRightForm()
        {
            InitializeComponent();
            functionRightService = LANDANEX.CA.BLL.CABOFactory.GetFunctionRightService();
            appTypeService = LANDANEX.CA.BLL.CABOFactory.GetAppTypeService();
            ctrlCatch = new Dictionary<int, RightCtrlLevel>();
        }

        /// <summary>
        /// Binds the UI controllers to the two trees and loads the full user tree and menu tree.
        /// Any exception is shown to the user and the form stays open.
        /// </summary>
        private void CAFunctionRightForm_Load(object sender, EventArgs e)
        {
            try
            {
                userClassTreeUIC = new UserClassTreeUIC(treUser);
                menuTreeUIC = new MenuTreeUIC(treMenu);
                buttonListUIC = new ButtonListUIC(null);
                chkButton.Items.Clear();
                userClassTreeUIC.LoadUserTree();

                // ctrlCatch is handed to the loader here and again after a delete.
                // treMenu_AfterSelect later looks it up by a menu's app type ID.
                menuTreeUIC.LoadMenuTree(ctrlCatch);

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
                return;
            }

        }

        /// <summary>
        /// The Tag of each user-tree node holds an OperatorType value. Only User nodes clear and
        /// reload the menu tree and button list, so selecting any other node type leaves the
        /// previous user's menu tree in place.
        /// </summary>
        private void treUser_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                if (Convert.ToInt32(treUser.SelectedNodes[0].Tag) == (int)OperatorType.User)
                {
                    treMenu.Nodes.Clear();
                    chkButton.Items.Clear();


                    UserTreeNode userNode = (UserTreeNode)treUser.SelectedNodes[0];
                    menuTreeUIC.LoadMenuTreeByUserID(userNode.User.UserID);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13002 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Shows the buttons of the selected menu, but only for a leaf node whose app type maps to
        /// RightCtrlLevel.Button in ctrlCatch; every other selection empties chkButton.
        /// </summary>
        private void treMenu_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {


                if (treMenu.SelectedNodes.Count > 0)
                {
                    MenuTreeNode menuNode = (MenuTreeNode)treMenu.SelectedNodes[0];

                    // The dictionary indexer throws if the app type ID was never recorded; the
                    // catch below then reports the error.
                    if (menuNode.Nodes.Count == 0 && ctrlCatch[menuNode.Menu.ApptypeID] == RightCtrlLevel.Button)
                    {

                        // Button rights belong to a concrete user, so nothing is listed while no
                        // user, or the root node, is selected.
                        if (treUser.SelectedNodes.Count == 0 || Convert.ToInt32(treUser.SelectedNodes[0].Tag) == (int)OperatorType.Root)
                        {
                            MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                            return;

                        }

                        // pubButtonList holds every button the menu offers, and pubButtonListUser
                        // holds those the user already has. Each offered button is compared by ID
                        // with each user button.
                        List<PubButton> pubButtonList = functionRightService.FindButtonByMenu(menuNode.Menu.MenuID);
                        List<PubButton> pubButtonListUser = menuNode.PubButton;

                        chkButton.Items.Clear();
                        ButtonListItem buttonListItem = null;
                        for (int i = 0; i < pubButtonList.Count; i++)
                        {
                            buttonListItem = new ButtonListItem(pubButtonList[i]);
                            chkButton.Items.Add(buttonListItem);

                            for (int j = 0; j < pubButtonListUser.Count; j++)
                            {
                                if (Convert.ToInt32(pubButtonList[i].ButtonID) == Convert.ToInt32(pubButtonListUser[j].ButtonID))
                                {
                                    // Index i is valid because item i was added just above, so
                                    // list position and pubButtonList position stay equal. For
                                    // example, with offered buttons IDs 3, 5, 9 and user buttons
                                    // 9, 3, items 0 and 2 end up checked.
                                    chkButton.SetItemChecked(i, true);
                                }
                            }
                        }

                    }
                    else
                    {
                        chkButton.Items.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);

                return;
            }
        }

        /// <summary>
        /// Runs while the old node is still selected, so it flushes chkButton's checks into the
        /// node being left before treMenu_AfterSelect refills the list for the new one.
        /// </summary>
        private void treMenu_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            try
            {
                if (treMenu.SelectedNodes.Count > 0)
                {

                    

                    MenuTreeNode menuNode = (MenuTreeNode)treMenu.SelectedNodes[0];

  
                    // With no user or the root selected, this returns after the message without
                    // clearing anything; the selection change itself still goes ahead, since
                    // e.Cancel is not set.
                    if (treUser.SelectedNodes.Count == 0 || Convert.ToInt32(treUser.SelectedNodes[0].Tag) == (int)OperatorType.Root)
                    {
                        MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                        return;
                    }
                    UserTreeNode userNode = (UserTreeNode)treUser.SelectedNodes[0];					
					// Both button lists on the node and on its Menu are emptied first, so an
					// unchecked menu node, or one with an empty button list, ends up with no
					// buttons at all.
					menuNode.PubButton.Clear();
					menuNode.Menu.PubButton.Clear();
					
                    if (chkButton.Items.Count > 0)
                    {
                        if (menuNode.CheckedState == CheckState.Checked || menuNode.CheckedState == CheckState.Indeterminate)
                        {
                            PubButton pubButton = new PubButton();

                            for (int i = 0; i < chkButton.CheckedItems.Count; i++)
                            {
                                // Each checked item carries its PubButton, and that object is
                                // added to the node's list, replacing the stored set.
                                pubButton = ((ButtonListItem)chkButton.CheckedItems[i]).PubButton;
                                menuNode.PubButton.Add(pubButton);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);

                return;
            }
        }


        /// <summary>
        /// 将菜单节点的信息写入用户节点信息
        /// </summary>
        /// <param name="userNode"></param>
        /// <param name="menuNode"></param>
        /// <returns></returns>
        private UserTreeNode AddUserNodeInfoByApptype(UserTreeNode userNode, MenuTreeNode menuNode)
        {
            try
            {
                UserTreeNode rtnUserNode = null;		             

                //获取对应节点
                rtnUserNode = userNode;

                //添加相应的菜单权限
                if (Convert.ToInt32(menuNode.Tag) == (int)NodeType.NoCheck)
                {
                    rtnUserNode.User.AccRight[menuNode.Index].AcctID = 0;
                }
                if (Convert.ToInt32(menuNode.Tag) == (int)NodeType.CheckAndClose)
                {
                    rtnUserNode.User.AccRight[menuNode.Index].AcctID = menuNode.Menu.MenuID;
                }

                //添加相应的业务维护权限
                rtnUserNode.User.AppRight[menuNode.Index].AppTypeID = menuNode.Menu.ApptypeID;

                return rtnUserNode;

            }
            catch (Exception ex)
            {
                ex.Data.Add("userNode.Index", userNode.Index);
                ex.Data.Add("userNode.User.UserID", userNode.User.UserID);

                throw ex;
            }
        }

        /// <summary>
        /// Dispatches on the tool keys created in InitializeComponent; a key that is not listed
        /// falls through and does nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "保存":
                        {
                            SaveCAUser();

                            break;
                        }
                    case "删除":
                        {
                            DeleteUserFunc();
                            break;
                        }
                    case "复制":
                        {
                            ShowCopyForm();

                            break;
                        }
                    case "帮助":
                        {
                            ShowHelp();
                            break;
                        }
                    case "关闭":
                        {
                            this.Close();
                            break;
                        }

                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
                return;
            }
        }


        /// <summary>
        /// Checks every button in chkButton. The change reaches a menu node only when
        /// treMenu_BeforeSelect or SaveCAUser copies the checks back.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkButton.Items.Count; i++)
            {
                chkButton.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks every button in chkButton, which likewise takes effect only when the checks are
        /// copied back to the menu node.
        /// </summary>
        private void btnAllClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkButton.Items.Count; i++)
            {
                chkButton.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Only the root-level nodes of treMenu are set directly here; LookEachNodeAll walks
        /// descendants as well.
        /// </summary>
        private void btnSAll_Click(object sender, EventArgs e)
        {
            try
            {

                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    MenuTreeNode currNode = (MenuTreeNode)treMenu.Nodes[i];
                    currNode.CheckedState = CheckState.Checked;
                }
            }

            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "拷贝出现错误！");
                return;
            }
        }

        /// <summary>
        /// Sets only the root-level nodes of treMenu to Unchecked.
        /// </summary>
        private void btnSDel_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    MenuTreeNode currNode = (MenuTreeNode)treMenu.Nodes[i];
                    currNode.CheckedState = CheckState.Unchecked;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "全清出现错误！");
                return;
            }
        }



        /// <summary>
        /// Opens CACopyForm modally for the selected user; the using block disposes it once the
        /// dialog closes. Non-user nodes get the information message instead.
        /// </summary>
        private void ShowCopyForm()
        {

            try
            {
                
                if (Convert.ToInt32(treUser.SelectedNodes[0].Tag) == (int)OperatorType.User)
                {
                    UserTreeNode userNode = (UserTreeNode)treUser.SelectedNodes[0];
                    CAUser caUser = userNode.User;
                    using (CACopyForm copyForm = new CACopyForm(caUser, false))
                    {
                        copyForm.ShowDialog();
                    }

                }
                else
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }

        }



        /// <summary>
        /// Builds a fresh CAUser holding only the user ID, app rights and account rights read from
        /// the current menu tree, then sends it in one service call.
        /// </summary>
        private void SaveCAUser()
        {
            try
            {

                CAUser caUser = new CAUser();

                if (treUser.SelectedNodes.Count == 0 || Convert.ToInt32(treUser.SelectedNodes[0].Tag) == (int)OperatorType.Root)
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }


                /**菜单中可用按钮处理*/
                if (chkButton.Items.Count > 0 && treMenu.SelectedNodes.Count > 0)
                {

                    // The selected menu's button checks have not been flushed yet, because
                    // treMenu_BeforeSelect runs only when the selection moves. Copying them here
                    // keeps the current edits when saving without leaving the node. Unlike
                    // BeforeSelect, this copies regardless of the node's check state.
                    MenuTreeNode menuNode = (MenuTreeNode)treMenu.SelectedNodes[0];
                    menuNode.PubButton.Clear();

                    PubButton pubButton = null;
                    for (int i = 0; i < chkButton.CheckedItems.Count; i++)
                    {
                        pubButton = new PubButton();
                        pubButton = ((ButtonListItem)chkButton.CheckedItems[i]).PubButton;
                        menuNode.PubButton.Add(pubButton);
                    }
                }

                UserTreeNode userNode = (UserTreeNode)treUser.SelectedNodes[0];
                caUser.UserID = userNode.User.UserID;


                MenuTreeNode currNode = null;


                /**应用权限遍历处理*/
                List<CAAppRight> appList = new List<CAAppRight>();
                CAAppRight appRight = null;

                // One CAAppRight is written for each checked or partly checked top-level node,
                // keyed by that node's app type ID.
                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    if (treMenu.Nodes[i].CheckedState == CheckState.Checked || treMenu.Nodes[i].CheckedState == CheckState.Indeterminate)
                    {
                        appRight = new CAAppRight();
                        currNode = (MenuTreeNode)treMenu.Nodes[i];
                        appRight.AppTypeID = currNode.Menu.ApptypeID;
                        appRight.UserID = caUser.UserID;


                        appList.Add(appRight);
                    }
                }
                caUser.AppRight = appList;





                /**功能权限遍历处理*/


                List<CAAccRight> accList = new List<CAAccRight>();

                //虚拟应用模块菜单 
                List<CAAccFunc> virtualCaccFunclist = new List<CAAccFunc>();
                // The virtual account right collects the functions of every non-accounting module,
                // plus the accounting module's own top-level menu. It is added only if at least
                // one top-level node was checked.
                CAAccRight virtureCaccRight = new CAAccRight();

                List<CAAccFunc> acctespCaccFunclist = new List<CAAccFunc>();
                CAAccRight acctespCaccRight = new CAAccRight();
                MenuTreeNode acctNode = null;

                CAAccFunc caccFunc = null;


                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    caccFunc = new CAAccFunc();
                    currNode = (MenuTreeNode)treMenu.Nodes[i];

                    if (currNode.CheckedState == CheckState.Checked || currNode.CheckedState == CheckState.Indeterminate)
                    {
                        // Setting UserID here acts as the marker read after the loop to decide
                        // whether the virtual right is sent.
                        virtureCaccRight.AcctID = AppTypeService.VirtualACCTID;
                        virtureCaccRight.UserID = caUser.UserID;


                        //是否会计模块
                        if (currNode.Menu.ApptypeID != AppTypeService.AcctAppTypeID)
                        {
                            if (currNode.Nodes.Count > 0)
                            {
                                // LookEachNode appends to virtualCaccFunclist and returns the same
                                // list. It adds the top node itself, which is checked here,
                                // followed by its checked descendants.
                                virtualCaccFunclist = LookEachNode(virtualCaccFunclist, currNode);
                            }
                            else
                            {
                                caccFunc.MenuID = currNode.Menu.MenuID;
                                virtualCaccFunclist.Add(caccFunc);
                            }

                           
                        }
                        else
                        {
                            caccFunc.MenuID = currNode.Menu.MenuID;

                            virtualCaccFunclist.Add(caccFunc);

                            //会计模块菜单处理
                            for (int j = 0; j < currNode.Nodes.Count; j++)
                            {

                                // Each child of the accounting module becomes its own CAAccRight,
                                // with the child's MenuID as AcctID, holding the functions found
                                // beneath it.
                                acctespCaccRight = new CAAccRight();
                                acctNode = (MenuTreeNode)currNode.Nodes[j];

                                acctespCaccFunclist = new List<CAAccFunc>();
                                if (acctNode.Nodes.Count > 0)
                                {
                                    acctespCaccFunclist = LookEachNode(acctespCaccFunclist, acctNode);
                                    if (acctespCaccFunclist.Count != 0)
                                    {
                                        // LookEachNode adds a node before its children, so when
                                        // acctNode is checked or partly checked the first entry is
                                        // acctNode itself; the AcctID already identifies it.
                                        // Example: B1 checked with child B1a checked gives [B1,
                                        // B1a], reduced to [B1a].
                                        acctespCaccFunclist.RemoveAt(0);
                                        acctespCaccRight.AccFunction = acctespCaccFunclist;
                                    }
                                }


                                if (acctNode.CheckedState == CheckState.Checked || acctNode.CheckedState == CheckState.Indeterminate)
                                {
                                    acctespCaccRight.UserID = caUser.UserID;
                                    acctespCaccRight.AcctID = acctNode.Menu.MenuID;
                                   
                                }

                                // UserID was set just above only for a checked acctNode, so
                                // children left unchecked are dropped even if functions were
                                // collected for them.
                                if (acctespCaccRight.UserID != 0)
                                { 
                                    accList.Add(acctespCaccRight);
                                }

                            }
                        }

                    }

                }

                //判断是否需要加入虚拟模块
                if (virtureCaccRight.UserID != 0)
                { 
                    virtureCaccRight.AccFunction = virtualCaccFunclist;
                    accList.Add(virtureCaccRight);
                }




                caUser.AccRight = accList;


                string strMsg = "";
                // The service reports problems through strMsg; an empty string counts as success
                // and shows the saved message.
                functionRightService.UpdateUserFunctionRight(caUser, ref strMsg);
                if (strMsg == "")
                {
                    MessageBoxEx.Show(Resource.INFO_13002, Resource.AppTitle);
                }
                else
                {
                    MessageBoxEx.Show(strMsg, Resource.AppTitle);
                }

            }
            catch (Exception ex1)
            {
                MessageBoxEx.ShowEx(this, ex1, Resource.ERROR_13004, Resource.AppTitle);
                return;

            }
        }

        /// <summary>
        /// Depth-first pre-order walk that appends a CAAccFunc, with the node's stored buttons as
        /// CAOperRight entries, for every checked or partly checked node. It returns the same list
        /// it was given. Children are visited whatever the parent's state, so a checked node under
        /// an unchecked one is still collected.
        /// </summary>
        private List<CAAccFunc> LookEachNode(List<CAAccFunc> funcList, MenuTreeNode currNode)
        {
            CAAccFunc acctAccFunclist=new CAAccFunc();
            List<CAAccFunc> rtnAcctAccFunclist =new List<CAAccFunc>();

            rtnAcctAccFunclist = funcList;
            CAOperRight caperRgiht = null;
           


            // Example: node M (checked, buttons 4 and 7) with child C (unchecked) and grandchild G
            // (checked) appends M with buttons 4 and 7, then G; C is skipped.
            if (currNode.CheckedState == CheckState.Checked || currNode.CheckedState == CheckState.Indeterminate)
            {
                acctAccFunclist.MenuID = currNode.Menu.MenuID;
                if (currNode.PubButton != null)
                {
                    for (int i = 0; i < currNode.PubButton.Count; i++)
                    {
                         caperRgiht= new CAOperRight();
                         caperRgiht.ButtonID = currNode.PubButton[i].ButtonID;

                         acctAccFunclist.OperRight.Add(caperRgiht);
                    }
                }
                
                rtnAcctAccFunclist.Add(acctAccFunclist);
            }
                if (currNode.Nodes.Count > 0)
                {
                    for (int i = 0; i < currNode.Nodes.Count; i++)
                    {
                        rtnAcctAccFunclist = LookEachNode(rtnAcctAccFunclist, (MenuTreeNode)currNode.Nodes[i]);
                    }
                }



                return rtnAcctAccFunclist;
        }

        /// <summary>
        /// Asks for confirmation with the user's name, then deletes all of that user's function
        /// rights through the service. On failure the service's message is shown as a warning.
        /// </summary>
        private void DeleteUserFunc()
        {

            try
            {

                if (treUser.SelectedNodes.Count == 0 || Convert.ToInt32(treUser.SelectedNodes[0].Tag) == (int)OperatorType.Root)
                {
                    MessageBoxEx.Show(Resource.INFO_13001, Resource.AppTitle);
                    return;
                }


                UserTreeNode userNode = (UserTreeNode)treUser.SelectedNodes[0];

                string strMsg = "";
                DialogResult result = MessageBox.Show(this, "是否要将用户" + userNode.User.Name + "的权限删除？", Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {

                    // On success the menu tree is reloaded through LoadMenuTree with ctrlCatch,
                    // not reloaded per user, and chkButton is left as it was.
                    bool isSave = functionRightService.DeleteUserFunctionRight(userNode.User, ref strMsg);
                    if (!isSave)
                    {
                        MessageBoxEx.Show(this, strMsg, Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        MessageBoxEx.Show(Resource.INFO_13003, Resource.AppTitle);

                        //重新查出树图
                        menuTreeUIC.LoadMenuTree(ctrlCatch);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_13003);

            }
        }

        /// <summary>
        /// Recursively sets the node and all its descendants to Checked when chk is true, or to
        /// Unchecked when it is false.
        /// </summary>
        private void LookEachNodeAll(MenuTreeNode currNode, bool chk)
        {
            if (chk)
            {
                currNode.CheckedState = CheckState.Checked;
            }
            else
            {
                currNode.CheckedState = CheckState.Unchecked;
            }
            for (int i = 0; i < currNode.Nodes.Count; i++)
            {
                LookEachNodeAll((MenuTreeNode)currNode.Nodes[i], chk);
            }
        }
        #endregion        
    }
}
