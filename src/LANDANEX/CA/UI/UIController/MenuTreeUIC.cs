/*
 * Builds a function-right menu tree in an UltraTree from flat menu lists that the business
 * services return, one block per application type. Each public loader fetches all application-type
 * levels and, in most loaders, records each type's control level in a dictionary the caller passes
 * in. It then sends each type either to a plain menu builder or, for the account application type,
 * to a builder that puts the type's first menu at the root and repeats the remaining menus under
 * one node per item of the SYSACCOUNT code list. Every builder turns a list that is ordered parent
 * before child into nodes by comparing each item with the one before it. The ByUserID loaders also
 * check the nodes that match rows of the user's usable-menu table and attach their operation
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.FunctionRight;
using LANDANEX.CA.Model.CA;
using LANDANEX.Framework.DTO;
using LANDANEX.CA.Model;
using LANDANEX.CA.BLL.AppType;
using LANDANEX.DC;
using LANDANEX.CA.BLL.Rule;

namespace LANDANEX.CA.UI.UIController
{
    /// <summary>
    /// 菜单界面控制
    /// </summary>
    internal class MenuTreeUIC : TreeUIC
    {
        /// <summary>
        /// Function-right service that supplies the menu lists, the app-type item IDs, the user's
        /// usable menus and the operation rights. It is set once in the constructor.
        /// </summary>
        private IFunctionRightService functionRightService;
        
        private IFunctionRightService FunctionRightService
        {
            get { return functionRightService; }
        }

        /// <summary>
        /// Application-type service that supplies the list of levels, the account application-type
        /// ID and the virtual account ID.
        /// </summary>
        private IAppTypeService appTypeService;
        
        private IAppTypeService AppTypeService
        {
            get { return appTypeService; }
        }

        /// <summary>
        /// 代码项业务接口
        /// </summary>
        public IDCService DCService
        {
            get { return dcService; }
        }

        /// <summary>
        /// Code-item service. This class only uses it to read the SYSACCOUNT item list, which
        /// decides how many account nodes are built.
        /// </summary>
        private IDCService dcService;

        /// <summary>
        /// Rule service that supplies the menu lists for the data-right-rule tree.
        /// </summary>
        private IRuleManageService ruleManageService;
       
        #region 构造函数

        /// <summary>
        /// All four services come from factories here, so every loader can use them as soon as the
        /// object exists. The tree control itself is kept by the base class.
        /// </summary>
        internal MenuTreeUIC(Infragistics.Win.UltraWinTree.UltraTree treMenu)
            : base(treMenu) 
        {
            functionRightService = CABOFactory.GetFunctionRightService();
            dcService = DCServiceFactory.GetDCService();
            appTypeService = CABOFactory.GetAppTypeService();
            ruleManageService = CABOFactory.GetRuleManageService();
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 加载菜单树(数据权限规则荐书动态改变菜单)
        /// </summary>
        public void LoadMenuTreeForDataRightRule(Dictionary<int, RightCtrlLevel> ctrlCatch)
        {
            try
            {
                // Clearing the tree and the cache first makes a repeated call rebuild the tree
                // rather than append to it. The cache must be empty before the loop, because
                // Dictionary.Add throws on a key that is already present.
                this.TreeCtrl.Nodes.Clear();
                ctrlCatch.Clear();

                // Each CACtrlLevel carries an AppTypeID and its CtrlLevel. The types are drawn in
                // the order this list returns them.
                List<CACtrlLevel> ctrlLevelList = appTypeService.FindAllAppTypeLevel();

                //获得科目对应的应用类别ID
                int accAppTypeID = this.AppTypeService.AcctAppTypeID;

                for (int i = 0; i < ctrlLevelList.Count; i++)
                {
                    //放入应用类别对应的级次的缓存
                    ctrlCatch.Add(ctrlLevelList[i].AppTypeID, ctrlLevelList[i].CtrlLevel);
                    // Only the account application type gets per-account subnodes. Every other
                    // type is drawn once from the rule service's menu list.
                    if (accAppTypeID != ctrlLevelList[i].AppTypeID)
                    {//不是科目
                        this.ShowAppNodesForDataRightRule(ctrlLevelList[i]);
                    }
                    else
                    {//应用类别是科目 
                        this.ShowAccAppNodesForDataRightRule(ctrlLevelList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops loading here and leaves the nodes already added in the tree.
                // This includes the ArgumentException that Add throws when two levels share an
                // AppTypeID.
                MessageBoxEx.ShowEx(ex, Resource.ERROR_13005, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载菜单树（功能权限分配默认的）
        /// </summary>
        public void LoadMenuTree(Dictionary<int, RightCtrlLevel> ctrlCatch)
        {
            try
            {
                this.TreeCtrl.Nodes.Clear();
                ctrlCatch.Clear();

                // Same flow as LoadMenuTreeForDataRightRule, but the menu lists come from the
                // function-right service (flag 0, all menus) instead of the rule service.
                List<CACtrlLevel> ctrlLevelList = appTypeService.FindAllAppTypeLevel();

                //获得科目对应的应用类别ID
                int accAppTypeID = this.AppTypeService.AcctAppTypeID;

                for (int i = 0; i < ctrlLevelList.Count; i++)
                {
                    //放入应用类别对应的级次的缓存
                    ctrlCatch.Add(ctrlLevelList[i].AppTypeID, ctrlLevelList[i].CtrlLevel);
                    //应用程序权限分配屏蔽。
                    if (accAppTypeID != ctrlLevelList[i].AppTypeID)
                    {//不是科目
                        // The item ID for code "66" is looked up again on every non-account pass.
                        // That one type is left out of this tree, and every other non-account type
                        // gets its full menu list.
                        int apptypeid = this.functionRightService.FindAppTypeItemID("66"); //应用程序的ID
                        if (ctrlLevelList[i].AppTypeID != apptypeid) ShowAppNodes(ctrlLevelList[i], 0, 0);//统计报表纳入进来了，这个菜单暂时屏蔽
                    }
                    else
                    {//应用类别是科目 
                        // The account type is always drawn, with its menus repeated under each
                        // SYSACCOUNT item.
                        this.ShowAccAppNodes(ctrlLevelList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(ex, Resource.ERROR_13005, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载简化菜单树（功能权限分配默认的）
        /// 为了便于操作，简化了菜单功能。有科目选择、权限设置、档案维护，系统日志（在系统管理下面。由于档案维护下不是所有的档案都需要进行应用程序分配（收支方向等档案不需要）
        ///所以进行了double check.
        /// </summary>
        public void LoadSimpleMenuTree(Dictionary<int, RightCtrlLevel> ctrlCatch)
        {
            try
            {
                this.TreeCtrl.Nodes.Clear();
                ctrlCatch.Clear();

                // Same flow as LoadMenuTree except for the filter on non-account types.
                List<CACtrlLevel> ctrlLevelList = appTypeService.FindAllAppTypeLevel();

                //获得科目对应的应用类别ID
                int accAppTypeID = this.AppTypeService.AcctAppTypeID;

                for (int i = 0; i < ctrlLevelList.Count; i++)
                {
                    //放入应用类别对应的级次的缓存
                    ctrlCatch.Add(ctrlLevelList[i].AppTypeID, ctrlLevelList[i].CtrlLevel);
                    //应用程序权限分配屏蔽。
                    if (accAppTypeID != ctrlLevelList[i].AppTypeID)
                    {//不是科目
                        // This is the opposite filter to LoadMenuTree: only the non-account types
                        // whose IDs match codes "66", "07" or "01" are drawn. The three IDs are
                        // fetched again on each pass, which costs three service calls per
                        // non-account type.
                        int apptypeid = this.functionRightService.FindAppTypeItemID("66"); int dcid = this.functionRightService.FindAppTypeItemID("07");//档案分配科目ID 
                        int sysid = this.functionRightService.FindAppTypeItemID("01");
                        if (ctrlLevelList[i].AppTypeID == apptypeid || ctrlLevelList[i].AppTypeID == dcid || ctrlLevelList[i].AppTypeID == sysid) ShowAppNodes(ctrlLevelList[i], 0, 0);
                    }
                    else
                    {//应用类别是科目 
                        // The account type is always drawn, whatever the filter above decides.
                        this.ShowAccAppNodes(ctrlLevelList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(ex, Resource.ERROR_13005, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 简化的菜单树，和常用功能相关。删除了科目控制设置
        /// </summary>
        /// <param name="UserId"></param>
        public void LoadSimpleMenuTreeByUserID(int UserId)
        {
            try
            {
                // The user's usable-menu table is read once and shared by every builder below to
                // decide which nodes start checked. This loader fills no level cache and does not
                // clear the tree, so the nodes are appended to whatever the tree already holds.
                DataTable dt = functionRightService.FindUsableMenu(UserId);
                //获得科目对应的应用类别ID
                int accAppTypeID = this.AppTypeService.AcctAppTypeID;

                List<CACtrlLevel> ctrlLevelList = appTypeService.FindAllAppTypeLevel();
                // Detaches AfterCheck while nodes are pre-checked from the user's rights, so
                // setting CheckedState does not fire the interactive handler. It is attached again
                // after the loop. If an exception is thrown, the catch shows a message and
                // attaches the handler again.
                this.TreeCtrl.AfterCheck -= this.TreeNodeAfterCheckDelegate;
                for (int i = 0; i < ctrlLevelList.Count; i++)
                {
                    if (accAppTypeID != ctrlLevelList[i].AppTypeID)
                    {//不是科目
                        int apptypeid = this.functionRightService.FindAppTypeItemID("66"); int dcid = this.functionRightService.FindAppTypeItemID("07");//档案分配科目ID 
                        int sysid = this.functionRightService.FindAppTypeItemID("01");
                        // Same three-code filter as LoadSimpleMenuTree, but each kept type is
                        // drawn with check marks taken from the table.
                        if (ctrlLevelList[i].AppTypeID == apptypeid || ctrlLevelList[i].AppTypeID == dcid || ctrlLevelList[i].AppTypeID == sysid) this.ShowAppNodesByUserID(dt, ctrlLevelList[i]);
                    }
                    else
                    {//应用类别是科目 
                        this.ShowAccAppNodesByUserID(dt, ctrlLevelList[i]);
                    }
                }
                // Reattached here on success. The catch path reattaches AfterCheck as well.
                this.TreeCtrl.AfterCheck += this.TreeNodeAfterCheckDelegate;
            }
            catch (Exception ex)
            {
                // Removing the handler before adding it leaves exactly one subscription either
                // way. If the exception came before the detach, the handler was still attached and
                // gets swapped. If it came after, the handler was already removed and is simply
                // added back.
                this.TreeCtrl.AfterCheck -= this.TreeNodeAfterCheckDelegate;
                this.TreeCtrl.AfterCheck += this.TreeNodeAfterCheckDelegate;
                MessageBoxEx.ShowEx(ex, Resource.ERROR_13005, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 加载菜单树(不显示科目)
        /// </summary>
        public void LoadMenuTreeNotByAcc(Dictionary<int, RightCtrlLevel> ctrlCatch)
        {
            try
            {
                // Both the tree and the cache are reset, as in the other cache-filling loaders.
                this.TreeCtrl.Nodes.Clear();
                ctrlCatch.Clear();

                List<CACtrlLevel> ctrlLevelList = appTypeService.FindAllAppTypeLevel();

                // Every type, the account type included, goes through ShowMenuTreeNode. No account
                // nodes are created, so the account type's menus appear only once.
                for (int i = 0; i < ctrlLevelList.Count; i++)
                {
                    //放入应用类别对应的级次的缓存
                    ctrlCatch.Add(ctrlLevelList[i].AppTypeID, ctrlLevelList[i].CtrlLevel);
                    ShowMenuTreeNode(ctrlLevelList[i]);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(ex, Resource.ERROR_13005, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载带选中的菜单树
        /// </summary>
        public void LoadMenuTreeByUserID(int UserId)
        {
            try
            {
                // Like LoadSimpleMenuTreeByUserID, but it uses LoadMenuTree's filter: every
                // non-account type except the one for code "66". The tree is not cleared first and
                // no cache is filled.
                DataTable dt = functionRightService.FindUsableMenu(UserId);
                //获得科目对应的应用类别ID
                int accAppTypeID = this.AppTypeService.AcctAppTypeID;
                
                List<CACtrlLevel>  ctrlLevelList = appTypeService.FindAllAppTypeLevel();
                // Same detach and reattach of AfterCheck around the check-marking as in
                // LoadSimpleMenuTreeByUserID.
                this.TreeCtrl.AfterCheck -= this.TreeNodeAfterCheckDelegate;
                for (int i = 0; i < ctrlLevelList.Count; i++)
                {
                    if (accAppTypeID != ctrlLevelList[i].AppTypeID)
                    {//不是科目
                        int apptypeid = this.functionRightService.FindAppTypeItemID("66");//应用程序的ID
                        if (ctrlLevelList[i].AppTypeID != apptypeid)   this.ShowAppNodesByUserID(dt, ctrlLevelList[i]);//统计报表纳入进来了，这个菜单暂时屏蔽
                    }
                    else
                    {//应用类别是科目 
                        this.ShowAccAppNodesByUserID(dt, ctrlLevelList[i]);
                    }
                }
                this.TreeCtrl.AfterCheck += this.TreeNodeAfterCheckDelegate;
            }
            catch (Exception ex)
            {
                // Removing the handler and then adding it keeps one subscription, whether the
                // failure happened before or after the detach above.
                this.TreeCtrl.AfterCheck -= this.TreeNodeAfterCheckDelegate;
                this.TreeCtrl.AfterCheck += this.TreeNodeAfterCheckDelegate;
                MessageBoxEx.ShowEx(ex, Resource.ERROR_13005, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载带选中的菜单树
        /// </summary>
        public void LoadMenuUseableTreeByUserID(int UserId, Dictionary<int, RightCtrlLevel> ctrlCatch)
        {
            try
            {
                // Draws only what the given user may use. Non-account types go through
                // ShowAppNodes with flag 1 and the account type through ShowUsableAccAppNodes. The
                // cache is cleared, but the tree is not.
                List<CACtrlLevel> ctrlLevelList = appTypeService.FindAllAppTypeLevel();

                //获得科目对应的应用类别ID
                int accAppTypeID = this.AppTypeService.AcctAppTypeID;
                ctrlCatch.Clear();

                for (int i = 0; i < ctrlLevelList.Count; i++)
                {
                    //放入应用类别对应的级次的缓存
                    ctrlCatch.Add(ctrlLevelList[i].AppTypeID, ctrlLevelList[i].CtrlLevel);
                    if (accAppTypeID != ctrlLevelList[i].AppTypeID)
                    {//不是科目
                        ShowAppNodes(ctrlLevelList[i], 1, UserId );
                    }
                    else
                    {//应用类别是科目 
                        this.ShowUsableAccAppNodes(ctrlLevelList[i], UserId);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(ex, Resource.ERROR_13005, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 显示应用类型节点
        /// </summary>
        private void ShowAppNodes(CACtrlLevel ctrlLevel, int lflag, int UserId)
        {
            try
            {
                // Flag 0 draws every menu of the level and flag 1 only those the user may use; the
                // user ID is ignored for flag 0. Either list then goes through the same builder.
                List<PubMenu> menuList = GetNodeInfo(ctrlLevel, lflag, UserId);//根据lFlag不同取得不同的菜单树。一种是整个菜单，另一种是带选中的菜单树
                this.AddAppNotes(menuList);
            }
            catch (Exception ex)
            {
                // Errors go back to the public loader's catch, which shows ERROR_13005.
                throw ex;
            }
        }

        /// <summary>
        /// 显示应用类型节点(数据权限分配)
        /// </summary>
        private void ShowAppNodesForDataRightRule(CACtrlLevel ctrlLevel)
        {
            try
            {
                // The rule service's menu list for the level goes through the same builder as
                // ShowAppNodes.
                List<PubMenu> menuList = this.GetNoteInfoForDataRightRule(ctrlLevel);
                this.AddAppNotes(menuList);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// 增加应用类型节点
        /// </summary>
        private void AddAppNotes(List<PubMenu> menuList)
        {
            try
            {
                //当应用类别不为科目时，为应用类型结点的菜单设置为虚拟科目
                int virAcctID = this.appTypeService.VirtualACCTID;


                // An empty list adds nothing, not even a root node.
                if (menuList.Count > 0)
                {
                    // The first item becomes a top-level node. The list must be ordered so that
                    // every item follows its parent and the parent's earlier descendants.
                    MenuTreeNode parentNode = AddMenuBootNode(menuList[0]);

                    for (int i = 0; i < menuList.Count; i++)
                    {
                        menuList[i].AcctID = virAcctID;
                    }

                    if (menuList.Count > 1)
                    {
                        // Example with pairs (MenuID, ParentID) of A(1,0), B(2,1), D(4,2), C(3,1),
                        // E(5,0). A is the root. B's parent is A, so B becomes A's child. D's
                        // parent is B, so D becomes B's child. C matches neither test, so the walk
                        // climbs from D to B, whose ParentID 1 equals C's, and C becomes B's
                        // sibling under A. E climbs from C to A, and because A has no parent node,
                        // E is added at the top.
                        for (int i = 1; i < menuList.Count; i++)
                        {
                            // The sibling test comes before the child test. An item that shares
                            // its predecessor's parent goes next to the current node.
                            if (menuList[i].ParentID == menuList[i - 1].ParentID)
                            {
                                parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                            }
                            else if (menuList[i].ParentID == menuList[i - 1].MenuID)
                            {
                                // An item whose parent is the previous item goes one level deeper,
                                // and that new node becomes the current node.
                                parentNode = AddMenuChildNode(parentNode, menuList[i]);
                            }
                            else
                            {
                                // Otherwise the walk climbs the placed nodes until one has the
                                // same ParentID as the item. The new item is then placed as that
                                // node's sibling.
                                while (parentNode.Menu.ParentID != menuList[i].ParentID)
                                {
                                    parentNode = (MenuTreeNode)parentNode.Parent;
                                }
                                if (parentNode == null)
                                {
                                    parentNode = AddMenuBootNode(menuList[i]);
                                }
                                else
                                {
                                    parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 增加科目类型节点
        /// </summary>
        private void ShowAccAppNodes(CACtrlLevel ctrlLevel)
        {
            try
            {
                // The full menu list for the level, with flag 0. AddAccAppNodes uses this list for
                // the first account and fetches a new list for each later account.
                List<PubMenu> menuList = this.functionRightService.FindMenusByAppType(ctrlLevel);
                this.AddAccAppNodes(menuList, ctrlLevel, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 增加科目类型节点
        /// </summary>
        /// <param name="ctrlLevel">科目类型节点</param>
        private void AddAccAppNodes(List<PubMenu> menuList, CACtrlLevel ctrlLevel, int lFlag)
        {
            try
            {
                // acctid holds the current account's ID and is stamped on every menu placed under
                // that account node.
                int acctid = 0;
                if (menuList.Count > 0)
                {
                    // The first menu is drawn once as the common root. Each account node hangs
                    // under it, and the remaining menus hang under each account node.
                    MenuTreeNode parentNode = AddMenuBootNode(menuList[0]);
                    MenuTreeNode ptreNode = parentNode;

                    // One account node is built per SYSACCOUNT item. With no items, only the root
                    // is drawn.
                    List<ElementItem> dcList = this.dcService.GetElementItemsByCode("SYSACCOUNT");

                    for (int j = 0; j < dcList.Count; j++)
                    {
                        // Each account starts again from the root, so the account nodes end up as
                        // siblings under the first menu's node.
                        parentNode = ptreNode;
                        //生成科目的节点
                        parentNode = AddAccNode(parentNode, dcList[j]);
                        // AddAccNode puts the account item's ID into the synthetic menu's MenuID,
                        // so that value is read back here as the account ID.
                        acctid = parentNode.Menu.MenuID;
                        parentNode.Menu.AcctID = acctid;

                        // Flag 1 refetches from the rule service for every account, the first
                        // included. Flag 0 reuses the passed list for the first account and
                        // fetches a new one from the function-right service for each later
                        // account, so no list is stamped twice.
                        if (lFlag == 1)
                        {
                            menuList = this.ruleManageService.FindMenusForDataRightRule(ctrlLevel);
                        }
                        else if (j > 0)
                        {
                            menuList = this.functionRightService.FindMenusByAppType(ctrlLevel);
                        }

                        // Every item in the list is tagged with this account, so a menu node
                        // placed under the account carries the account's ID.
                        for (int i = 0; i < menuList.Count; i++)
                        {
                            menuList[i].AcctID = acctid;
                        }

                        // Items from index 1 on hang below the account node. An item whose parent
                        // is the first menu becomes the account node's child, and one that shares
                        // the first menu's parent becomes its sibling.
                        if (menuList.Count > 1)
                        {
                            for (int i = 1; i < menuList.Count; i++)
                            {
                                if (menuList[i].ParentID == menuList[i - 1].ParentID)
                                {
                                    parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                }
                                else if (menuList[i].ParentID == menuList[i - 1].MenuID)
                                {
                                    parentNode = AddMenuChildNode(parentNode, menuList[i]);
                                }
                                else
                                {
                                    while (parentNode.Menu.ParentID != menuList[i].ParentID)
                                    {
                                        parentNode = (MenuTreeNode)parentNode.Parent;
                                    }
                                    if (parentNode == null)
                                    {
                                        parentNode = AddMenuBootNode(menuList[i]);
                                    }
                                    else
                                    {
                                        parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 增加科目类型节点（当前登陆用户拥有的权限）
        /// </summary>
        /// <param name="ctrlLevel">科目类型节点</param>
        private void ShowUsableAccAppNodes(CACtrlLevel ctrlLevel, int UserId)
        {
            try
            {
                // The user's usable menus for this level. The first item is drawn as the root.
                List<PubMenu> menuList = this.functionRightService.FindUsableMenuByUserId(UserId, ctrlLevel);

                if (menuList.Count > 0)
                {
                    MenuTreeNode parentNode = AddMenuBootNode(menuList[0]);
                    MenuTreeNode ptreNode = parentNode;
                    // Account nodes are added only when the list has more than one item, so a user
                    // who has only the first menu gets a bare root.
                    if (menuList.Count > 1)
                    {
                        // Like AddAccAppNodes, one account node is built per SYSACCOUNT item, but
                        // here the menus come from a separate per-account query.
                        List<ElementItem> dcList = this.dcService.GetElementItemsByCode("SYSACCOUNT");

                        for (int j = 0; j < dcList.Count; j++)
                        {
                            parentNode = ptreNode;
                            //生成科目的节点
                            parentNode = AddAccNode(parentNode, dcList[j]);

                            // A list specific to this user, this account and the account
                            // application type. No AcctID is stamped here. As in the other
                            // builders, the loop starts at index 1 and index 0 is not drawn.
                            menuList = functionRightService.FindUsableAccMenuByUserId(UserId, dcList[j].ElementItemID, AppTypeService.AcctAppTypeID);
                            if (menuList.Count > 1)
                            {
                                for (int i = 1; i < menuList.Count; i++)
                                {
                                    if (menuList[i].ParentID == menuList[i - 1].ParentID)
                                    {
                                        parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                    }
                                    else if (menuList[i].ParentID == menuList[i - 1].MenuID)
                                    {
                                        parentNode = AddMenuChildNode(parentNode, menuList[i]);
                                    }
                                    else
                                    {
                                        while (parentNode.Menu.ParentID != menuList[i].ParentID)
                                        {
                                            parentNode = (MenuTreeNode)parentNode.Parent;
                                        }
                                        if (parentNode == null)
                                        {
                                            parentNode = AddMenuBootNode(menuList[i]);
                                        }
                                        else
                                        {
                                            parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 增加科目类型节点(数据权限分配)
        /// </summary>
        /// <param name="ctrlLevel">科目类型节点</param>
        private void ShowAccAppNodesForDataRightRule(CACtrlLevel ctrlLevel)
        {
            try
            {
                // The rule service's list with flag 1, so AddAccAppNodes draws from a rule-service
                // list for every account.
                List<PubMenu> menuList = this.ruleManageService.FindMenusForDataRightRule(ctrlLevel);
                this.AddAccAppNodes(menuList, ctrlLevel, 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取荐书对应级次的菜单节点信息
        /// </summary>
        /// <param name="ctrlLevel">科目级次</param>
        private List<PubMenu> GetNodeInfo(CACtrlLevel ctrlLevel, int lflag, int UserId )
        {
            List<PubMenu> menuList = null;
            try
            {
                menuList = null;
                // Flag 0 returns all menus of the level and flag 1 the user's usable ones. Any
                // other value returns null.
                switch (lflag)
                {
                    case 0:
                        menuList = this.functionRightService.FindMenusByAppType(ctrlLevel);
                        break;
                    case 1:
                        menuList = this.functionRightService.FindUsableMenuByUserId(UserId, ctrlLevel);
                        break;
                }
                       
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return menuList;
        }

        /// <summary>
        /// 获取数据权限分配对应级次的菜单节点信息
        /// </summary>
        /// <param name="ctrlLevel">科目级次</param>
        private List<PubMenu> GetNoteInfoForDataRightRule(CACtrlLevel ctrlLevel)
        {
            try
            {
                // A thin wrapper around the rule service, kept alongside GetNodeInfo for the
                // data-right-rule path.
                return this.ruleManageService.FindMenusForDataRightRule(ctrlLevel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Marks a node checked when the usable-menu table has a row whose MenuId and AcctId both
        /// match; callers pass acctid 0 for menus outside an account. Only the first matching row
        /// counts, and its acFuncId selects the operation rights. Each right becomes a PubButton
        /// for this menu, and the list is stored on both the node and its menu. With no matching
        /// row the node is left unchanged. Each call scans the table from the top.
        /// </summary>
        private void SetNodeIsChecked(MenuTreeNode node, DataTable dt, int acctid, int menuid)
        {
            try
            {
                 // A new list is made per call, so nodes never share a button list.
                 List<PubButton> buttonDataList = new List<PubButton>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dt.Rows[i]["MenuId"]) == menuid && Convert.ToInt32(dt.Rows[i]["AcctId"]) == acctid)
                    {
                        node.CheckedState = CheckState.Checked;
                        // The ByUserID loaders detach the AfterCheck handler while they build, so
                        // NodeAfterCheck is run here explicitly for every node that gets checked.
                        NodeAfterCheck(node);
                        List<CAOperRight> list = functionRightService.FindOperationRight(Convert.ToInt32(dt.Rows[i]["acFuncId"]));
                        for (int j = 0; j < list.Count; j++)
                        {
                            PubButton psub = new PubButton();
                            psub.ButtonID= list[j].ButtonID;
                            psub.MenuID = menuid;
                            buttonDataList.Add(psub);
                        }
                        node.Menu.PubButton = buttonDataList;
                        node.PubButton = buttonDataList;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks an account node when any row of the table names that account, whatever its menu.
        /// The first hit ends the scan.
        /// </summary>
        private void SetAccNodeIsChecked(MenuTreeNode node, DataTable dt, int acctid)
        {
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dt.Rows[i]["AcctId"]) == acctid)
                    {
                        node.CheckedState = CheckState.Checked;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 带选中节点的非科目菜单节点。
        /// </summary>
        private void ShowAppNodesByUserID(DataTable dt, CACtrlLevel ctrlLevel)
        {
            try
            {
                // Same parent walk as AddAppNotes over the full menu list, but each node is
                // checked against the table with account 0 as soon as it is added. No AcctID is
                // stamped.
                List<PubMenu> menuList = functionRightService.FindMenusByAppType(ctrlLevel);
                if (menuList.Count > 0)
                {
                    MenuTreeNode parentNode = AddMenuBootNode(menuList[0]);
                    // The root node gets its check mark and buttons right after it is created,
                    // before any child exists.
                    SetNodeIsChecked(parentNode, dt, 0, menuList[0].MenuID);

                    if (menuList.Count > 1)
                    {
                        for (int i = 1; i < menuList.Count; i++)
                        {
                            if (menuList[i].ParentID == menuList[i - 1].ParentID)
                            {
                                parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                SetNodeIsChecked(parentNode, dt, 0, menuList[i].MenuID);
                            }
                            else if (menuList[i].ParentID == menuList[i - 1].MenuID)
                            {
                                parentNode = AddMenuChildNode(parentNode, menuList[i]);
                                SetNodeIsChecked(parentNode, dt, 0, menuList[i].MenuID);
                            }
                            else
                            {
                                while (parentNode.Menu.ParentID != menuList[i].ParentID)
                                {
                                    parentNode = (MenuTreeNode)parentNode.Parent;
                                }
                                if (parentNode == null)
                                {
                                    parentNode = AddMenuBootNode(menuList[i]);
                                    SetNodeIsChecked(parentNode, dt, 0, menuList[i].MenuID);
                                }
                                else
                                {
                                    parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                    SetNodeIsChecked(parentNode, dt, 0, menuList[i].MenuID);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 带选中节点的科目菜单节点
        /// </summary>
        private void ShowAccAppNodesByUserID(DataTable dt, CACtrlLevel ctrlLevel)
        {
            try
            {
                // The full menu list. The root menu is matched with account 0, each account node
                // through SetAccNodeIsChecked, and each menu under an account with that account's
                // ElementItemID.
                List<PubMenu> menuList = functionRightService.FindMenusByAppType(ctrlLevel);

                if (menuList.Count > 0)
                {
                    MenuTreeNode parentNode = AddMenuBootNode(menuList[0]);
                    SetNodeIsChecked(parentNode, dt, 0, menuList[0].MenuID);
                    MenuTreeNode ptreNode = parentNode;
                    List<ElementItem> acctlist = this.dcService.GetElementItemsByCode("SYSACCOUNT");

                    for (int j = 0; j < acctlist.Count; j++)
                    {
                        // Each account starts from the root again, so the account nodes are
                        // siblings and the following menus hang below the current account node.
                        parentNode = ptreNode;
                        parentNode = AddAccNode(parentNode, acctlist[j]);
                        SetAccNodeIsChecked(parentNode,dt,acctlist[j].ElementItemID);

                        // Each account set after the first gets its own FindMenusByAppType list,
                        // so that its menu nodes share no menu objects (and their buttons) with
                        // another account set's.
                        if (j > 0)
                        {
                            menuList = functionRightService.FindMenusByAppType(ctrlLevel);
                        }
                        if (menuList.Count > 1)
                        {
                            for (int i = 1; i < menuList.Count; i++)
                            {
                                if (menuList[i].ParentID == menuList[i - 1].ParentID)
                                {
                                    parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                    // The check lookup uses the current account's ID, so the same
                                    // menu can be checked under one account and unchecked under
                                    // another.
                                    SetNodeIsChecked(parentNode, dt, acctlist[j].ElementItemID, menuList[i].MenuID);
                                }
                                else if (menuList[i].ParentID == menuList[i - 1].MenuID)
                                {
                                    parentNode = AddMenuChildNode(parentNode, menuList[i]);
                                    SetNodeIsChecked(parentNode, dt, acctlist[j].ElementItemID, menuList[i].MenuID);
                                }
                                else
                                {
                                    while (parentNode.Menu.ParentID != menuList[i].ParentID)
                                    {
                                        parentNode = (MenuTreeNode)parentNode.Parent;
                                    }
                                    if (parentNode == null)
                                    {
                                        parentNode = AddMenuBootNode(menuList[i]);
                                        SetNodeIsChecked(parentNode, dt, acctlist[j].ElementItemID, menuList[i].MenuID);
                                    }
                                    else
                                    {
                                        parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                        SetNodeIsChecked(parentNode, dt, acctlist[j].ElementItemID, menuList[i].MenuID);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region public方法

        /// <summary>
        /// 增加树的根节点
        /// </summary>
        /// <param name="menu">菜单对象</param>
        public MenuTreeNode AddMenuBootNode(PubMenu menu)
        {

            try
            {
                // Tag 0 marks a menu node. The node goes into the tree's top-level collection.
                MenuTreeNode menuNode = CreateMenuTreeNode(menu, 0);
                this.TreeCtrl.Nodes.Add(menuNode);
                return menuNode;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 增加科目节点
        /// </summary>
        /// <param name="parentNode">父结点</param>
        /// <param name="accItem">科目代码项</param>
        public MenuTreeNode AddAccNode(MenuTreeNode parentNode, ElementItem accItem)
        {

            try
            {
                // A synthetic menu whose MenuID is the account item's ID and whose name is the
                // account item's name.
                PubMenu pubMenu = new PubMenu();
                pubMenu.MenuID = accItem.ElementItemID;
                pubMenu.Name = accItem.ElemnetItemName;

                // Tag 1 marks an account node; menu nodes get 0.
                MenuTreeNode accNode = CreateMenuTreeNode(pubMenu, 1);

                //面向数据权限规则的科目窗口，公共科目节点信息的科目ID为-1
                accNode.RuDataSourceType.AcctID = -1;

                parentNode.Nodes.Add(accNode);
                return accNode;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 增加子节点
        /// </summary>
        /// <param name="parentNode">父节点</param>
        ///  <param name="menu">菜单对象</param>
        public MenuTreeNode AddMenuChildNode(MenuTreeNode parentNode, PubMenu menu)
        {
            try
            {
                // The node is added at the end of the parent's children, which keeps the source
                // list's order.
                MenuTreeNode menuNode = CreateMenuTreeNode(menu, 0);
                parentNode.Nodes.Add(menuNode);
                return menuNode;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 增加兄弟结点
        /// </summary>
        /// <param name="brotherNode">兄弟结点</param>
        /// <param name="classNodeDO">兄弟结点DO</param>
        private MenuTreeNode AddMenuBrotherNode(MenuTreeNode brotherNode, PubMenu classNodeDO)
        {
            try
            {
                MenuTreeNode menuNode = CreateMenuTreeNode(classNodeDO, 0);

                // A top-level brother has no parent node, so the new node goes into the tree's own
                // collection instead.
                if (brotherNode.Parent == null)
                {//无父结点
                    this.TreeCtrl.Nodes.Add(menuNode);
                }
                else
                {//有父结点
                    brotherNode.Parent.Nodes.Add(menuNode);
                }
                return menuNode;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据菜单生成菜单树结点
        /// </summary>
        /// <param name="menu">菜单对象</param>
        /// <param name="lTag">节点Tag用来区分菜单，科目，1是科目</param>
        /// <returns>菜单树结点</returns>
        private MenuTreeNode CreateMenuTreeNode(PubMenu menu, int lTag)
        {
            try
            {
                // The node wraps the menu and shows its Name. The Tag tells account nodes (1)
                // apart from menu nodes (0).
                MenuTreeNode menuNode = new MenuTreeNode(menu);
                menuNode.Text = menu.Name;
                menuNode.Tag = lTag;

                return menuNode;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 显示菜单树节点
        /// </summary>
        /// <param name="ctrlLevel">应用类别级次</param>
        private void ShowMenuTreeNode(CACtrlLevel ctrlLevel)
        {
            try
            {
                // A plain build with no AcctID stamping, no check marks and no account nodes.
                // LoadMenuTreeNotByAcc uses it for every type.
                List<PubMenu> menuList = this.functionRightService.FindMenusByAppType(ctrlLevel);
                if (menuList.Count > 0)
                {
                    MenuTreeNode parentNode = AddMenuBootNode(menuList[0]);
                    if (menuList.Count > 1)
                    {
                        for (int i = 1; i < menuList.Count; i++)
                        {
                            if (menuList[i].ParentID == menuList[i - 1].ParentID)
                            {
                                parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                            }
                            else if (menuList[i].ParentID == menuList[i - 1].MenuID)
                            {
                                parentNode = AddMenuChildNode(parentNode, menuList[i]);
                            }
                            else
                            {
                                // Same climb as in AddAppNotes: the walk goes up until a placed
                                // node shares the item's ParentID, and the item becomes its
                                // sibling.
                                while (parentNode.Menu.ParentID != menuList[i].ParentID)
                                {
                                    parentNode = (MenuTreeNode)parentNode.Parent;
                                }
                                if (parentNode == null)
                                {
                                    parentNode = AddMenuBootNode(menuList[i]);
                                }
                                else
                                {
                                    parentNode = AddMenuBrotherNode(parentNode, menuList[i]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
