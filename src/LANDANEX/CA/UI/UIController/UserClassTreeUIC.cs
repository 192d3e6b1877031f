/*
 * Fills an UltraTree with user classes built from a flat list, and can optionally hang the users
 * of each class beneath it. LoadUserClassTree expects the class list in depth-first order, because
 * it places each entry by comparing it only with the previous entry and with the ancestors of the
 * last node added. The OfDataRight variants run the same steps with classes and users filtered by
 * a menu code. Node Tags hold UserClassTreeNodeType values, which distinguish class nodes from
 * user nodes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using LANDANEX.CA.BLL;

using LANDANEX.CA.BLL.UserClass;
using LANDANEX.CA.BLL.User;
using LANDANEX.CA.Model.CA;
using LANDANEX.Framework.DTO;
using LANDANEX.CA.Model;

namespace LANDANEX.CA.UI.UIController
{
    /// <summary>
    /// 节点类型
    /// </summary>
    enum UserClassTreeNodeType
    {
        /// <summary>
        /// Stored in each node's Tag by CreateUserClassTreeNode and AddUserNode.
        /// </summary>
        UserCLSType = 1,//用户类别
        UserType = 2//用户
    }
    class UserClassTreeUIC : TreeUIC
    {
        #region 成员变量
        private IUserClassService userClassService;
        private IUserService userService;
        #endregion

        #region 属性
        /// <summary>
        /// 用户类别服务
        /// </summary>
        private IUserClassService UserClassService
        {
            get
            {
                return this.userClassService;
            }
        }

        /// <summary>
        /// 用户服务
        /// </summary>
        private IUserService UserService
        {
            get
            {
                return this.userService;
            }
        }
        #endregion

        #region 构造函数

        internal UserClassTreeUIC(UltraTree treUserCLS)
            : base(treUserCLS)
        {
            // This constructor obtains both services from the factory; the three-argument
            // constructor is the only one that takes the user service from the caller.
            this.userClassService = CABOFactory.GetUserClassService();
            this.userService = CABOFactory.GetUserService();
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="treUserCLS">用户类别树</param>
        internal UserClassTreeUIC(IUserClassService userClassService, UltraTree treUserCLS)
            : base(treUserCLS)// 调用基类构造函数
        {
            this.userClassService = userClassService;
            this.userService = CABOFactory.GetUserService();
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="treUserCLS">用户类别树</param>
        internal UserClassTreeUIC(IUserClassService userClassService,IUserService userService, UltraTree treUserCLS)
            : base(treUserCLS)// 调用基类构造函数
        {
            this.userClassService = userClassService;
            this.userService = userService;
        }

        #endregion 构造函数

        #region 方法 
        /// <summary>
        /// 加载用户类别树
        /// </summary>
        public void LoadUserClassTree()
        {
            // Clearing first makes each load rebuild the whole tree, so calling it twice does not
            // duplicate nodes.
            this.TreeCtrl.Nodes.Clear();

            // 列出系统所有用户类别
            List<CAUserCLS> lstCAUserCLS = this.UserClassService.FindAllUserClasses();
            // An empty class list leaves the tree empty, with nothing selected. The first class
            // always becomes a root, whatever its SupperID.
            if (lstCAUserCLS.Count > 0)
            {
                // 添加用户类别树底层树结点
                UserCLSTreeNode pClassNode = AddUserClassBootNode(lstCAUserCLS[0]);
                if (lstCAUserCLS.Count > 1)
                {
                    for (int nCount = 1; nCount < lstCAUserCLS.Count; nCount++)
                    {
                        // Each entry is placed relative to pClassNode, the node added for the
                        // previous entry. If it shares the previous entry's parent it becomes a
                        // sibling, if its parent is the previous class it becomes a child, and
                        // otherwise the ancestors are climbed. Example with (ID, parent): A(1,0),
                        // B(2,1), C(3,2), D(4,1), E(5,0): B is A's child, C is B's child, D climbs
                        // from C to B and becomes B's sibling, and E climbs to A and becomes a
                        // root.
                        if (lstCAUserCLS[nCount].SupperID == lstCAUserCLS[nCount - 1].SupperID)
                        {
                            pClassNode = AddClassBrotherNode(pClassNode, lstCAUserCLS[nCount]);
                        }
                        else if (lstCAUserCLS[nCount].SupperID == lstCAUserCLS[nCount - 1].UserCLSID)
                        {
                            pClassNode = AddClassChildNode(pClassNode, lstCAUserCLS[nCount]);
                        }
                        else
                        {
                            // Walks up until it finds a node with the same parent ID. If none is
                            // on the chain, the climb ends at null and the entry becomes a new
                            // root; this is also where a class whose parent appears elsewhere in
                            // the list ends up.
                            while (pClassNode != null && pClassNode.UserCLS.SupperID != lstCAUserCLS[nCount].SupperID)
                            {
                                pClassNode = (UserCLSTreeNode)pClassNode.Parent;
                            }
                            if (pClassNode == null)
                            {
                                pClassNode = AddUserClassBootNode(lstCAUserCLS[nCount]);
                            }
                            else
                            {
                                pClassNode = AddClassBrotherNode(pClassNode, lstCAUserCLS[nCount]);
                            }
                        }
                    }
                }
            }

            if (this.TreeCtrl.Nodes.Count > 0)
            {
                this.TreeCtrl.SelectedNodes.Clear();
                // Only the first root is selected and fully expanded; other roots stay collapsed.
                this.TreeCtrl.Nodes[0].Selected = true;

                this.TreeCtrl.Nodes[0].ExpandAll();
            }
        }

        /// <summary>
        /// 加载用户树
        /// </summary>
        public void LoadUserTree()
        {
            // With no user service the method returns before building the class tree, so the tree
            // keeps whatever it showed before.
            if (this.UserService == null)
            {
                return;
            }

            // 加载用户类别树
            LoadUserClassTree();
            // One recursive pass per root adds users to every class node in that root's subtree.
            for (int i = 0; i < this.TreeCtrl.Nodes.Count; i++)
            {
                LoadUserInOneUserCLS((UserCLSTreeNode)this.TreeCtrl.Nodes[i]);
            }
        }

        /// <summary>
        /// 加载拥有菜单权限的用户类别树
        /// </summary>
        /// <param name="menuCode">菜单编码</param>
        public void LoadUserClassTreeOfDataRight(string menuCode)
        {
            this.TreeCtrl.Nodes.Clear();

            // 列出系统所有用户类别
            List<CAUserCLS> lstCAUserCLS = this.UserClassService.FindAllUserClasses(menuCode);
            // From here on the steps repeat LoadUserClassTree on the menu-filtered list. A class
            // whose parent was filtered out finds no ancestor with a matching parent ID, so it
            // becomes a root.
            if (lstCAUserCLS.Count > 0)
            {
                // 添加用户类别树底层树结点
                UserCLSTreeNode pClassNode = AddUserClassBootNode(lstCAUserCLS[0]);
                if (lstCAUserCLS.Count > 1)
                {
                    for (int nCount = 1; nCount < lstCAUserCLS.Count; nCount++)
                    {
                        if (lstCAUserCLS[nCount].SupperID == lstCAUserCLS[nCount - 1].SupperID)
                        {
                            pClassNode = AddClassBrotherNode(pClassNode, lstCAUserCLS[nCount]);
                        }
                        else if (lstCAUserCLS[nCount].SupperID == lstCAUserCLS[nCount - 1].UserCLSID)
                        {
                            pClassNode = AddClassChildNode(pClassNode, lstCAUserCLS[nCount]);
                        }
                        else
                        {
                            while (pClassNode != null && pClassNode.UserCLS.SupperID != lstCAUserCLS[nCount].SupperID)
                            {
                                pClassNode = (UserCLSTreeNode)pClassNode.Parent;
                            }
                            if (pClassNode == null)
                            {
                                pClassNode = AddUserClassBootNode(lstCAUserCLS[nCount]);
                            }
                            else
                            {
                                pClassNode = AddClassBrotherNode(pClassNode, lstCAUserCLS[nCount]);
                            }
                        }
                    }
                }
            }

            if (this.TreeCtrl.Nodes.Count > 0)
            {
                this.TreeCtrl.SelectedNodes.Clear();
                this.TreeCtrl.Nodes[0].Selected = true;

                this.TreeCtrl.Nodes[0].ExpandAll();
            }
        }
        /// <summary>
        /// Same as LoadUserTree, but both the class tree and the users under each class are limited
        /// to those linked to menuCode.
        /// </summary>
        public void LoadUserTreeOfDataRight(string menuCode)
        {
            if (this.UserService == null)
            {
                return;
            }

            // 加载用户类别树
            LoadUserClassTreeOfDataRight(menuCode);
            for (int i = 0; i < this.TreeCtrl.Nodes.Count; i++)
            {
                // 给用户类别树加用户
                LoadUserOfMenuInOneUserCLS(menuCode, (UserCLSTreeNode)this.TreeCtrl.Nodes[i]);
            }
        }

        /// <summary>
        /// 添加用户类别树底层树结点
        /// </summary>
        /// <param name="userCLS">用户类别信息</param>
        /// <returns>用户类别树结点</returns>
        public UserCLSTreeNode AddUserClassBootNode(CAUserCLS userCLS)
        {
            UserCLSTreeNode classNode = CreateUserClassTreeNode(userCLS);
            //将节点添加到树上
            this.TreeCtrl.Nodes.Add(classNode);

            return classNode;
        }

        /// <summary>
        /// 添加子用户类别结点到特定父用户类别结点下。
        /// </summary>
        /// <param name="parentNode">父树结点</param>
        /// <param name="caUserCLS">添加的子用户类别</param>
        /// <returns>添加后的树结点</returns>
        public UserCLSTreeNode AddClassChildNode(UserCLSTreeNode parentNode, CAUserCLS caUserCLS)
        {
            UserCLSTreeNode classNode = CreateUserClassTreeNode(caUserCLS);

            // parentNode must not be null; the child is added to its Nodes collection with no
            // check.
            parentNode.Nodes.Add(classNode);

            return classNode;
        }

        /// <summary>
        /// 添加用户类别兄弟结点到与某用户类别结点的相同父节点下
        /// </summary>
        /// <param name="brotherNode">与加入节点是兄弟的用户类别树节点</param>
        /// <param name="classNodeDO">增加用户类别树上节点</param>
        /// <returns>添加后的树结点</returns>
        private UserCLSTreeNode AddClassBrotherNode(UserCLSTreeNode brotherNode, CAUserCLS classNodeDO)
        {
            UserCLSTreeNode classNode = CreateUserClassTreeNode(classNodeDO);
            // A brother of a root node has no parent node, so the new node is added to the tree's
            // root collection instead.
            if (brotherNode.Parent == null)
            {
                this.TreeCtrl.Nodes.Add(classNode);
            }
            else
            {
                brotherNode.Parent.Nodes.Add(classNode);
            }

            return classNode;
        }

        /// <summary>
        /// 创建用户类别结点
        /// </summary>
        /// <param name="userCLS">用户类别DO</param>
        /// <returns>创建后树结点</returns>
        private UserCLSTreeNode CreateUserClassTreeNode(CAUserCLS userCLS)
        {
            UserCLSTreeNode classNode = new UserCLSTreeNode(userCLS);
            classNode.Text = userCLS.Name;
            classNode.Tag = UserClassTreeNodeType.UserCLSType;
            return classNode;
        }

        /// <summary>
        /// 加载一个用户类别的用户
        /// </summary>
        /// <param name="userCLSTreeNode"></param>
        private void LoadUserInOneUserCLS(UserCLSTreeNode userCLSTreeNode)
        {
            // Sub-classes are handled before this class's users are added, so the loop meets only
            // nodes made by CreateUserClassTreeNode, which the cast requires; reversing the order
            // would put user nodes in the loop. As a result, each class lists its sub-classes
            // first and its users after them.
            if (userCLSTreeNode.Nodes != null)
            {
                for (int i = 0; i < userCLSTreeNode.Nodes.Count; i++)
                {
                    LoadUserInOneUserCLS((UserCLSTreeNode)userCLSTreeNode.Nodes[i]);
                }
            }

            // One service call is made per class node, so a tree of 20 classes costs 20 user
            // queries.
            List<CAUser> lstCAUser = this.UserService.FindUserByUserClass(userCLSTreeNode.UserCLS.UserCLSID);
            for (int i = 0; i < lstCAUser.Count; i++)
            {
                AddUserNode(lstCAUser[i], userCLSTreeNode);
            }
        }

        /// <summary>
        /// 加载一个用户类别的拥有菜单权限的用户
        /// </summary>
        /// <param name="userCLSTreeNode"></param>
        private void LoadUserOfMenuInOneUserCLS(string menuCode, UserCLSTreeNode userCLSTreeNode)
        {
            if (userCLSTreeNode.Nodes != null)
            {
                for (int i = 0; i < userCLSTreeNode.Nodes.Count; i++)
                {
                    LoadUserOfMenuInOneUserCLS(menuCode, (UserCLSTreeNode)userCLSTreeNode.Nodes[i]);
                }
            }

            // Users are filtered by both the menu code and this class's ID, again with one service
            // call per class node.
            List<CAUser> lstCAUser = this.UserService.FindUsersByMenuCodeAndUserCLS(menuCode,userCLSTreeNode.UserCLS.UserCLSID);
            for (int i = 0; i < lstCAUser.Count; i++)
            {
                AddUserNode(lstCAUser[i], userCLSTreeNode);
            }
        }

        /// <summary>
        /// 添加用户节点
        /// </summary>
        /// <param name="user"></param>
        /// <param name="userCLSTreeNode"></param>
        private void AddUserNode(CAUser user, UserCLSTreeNode userCLSTreeNode)
        {
            UserTreeNode node = new UserTreeNode(user);
            // The node text is the code and name joined by one space, for example "u01 Clerk".
            node.Text = user.Code + " " + user.Name;
            node.Tag = UserClassTreeNodeType.UserType;

            node.Override.NodeAppearance.Image=(int)UserTreeImageIndex.Class;
            
            userCLSTreeNode.Nodes.Add(node);
        }
        #endregion 方法
    }

    /// <summary>
    /// 用户树图标枚举
    /// </summary>
    enum UserTreeImageIndex
    {
        /// <summary>
        /// 用户类别
        /// </summary>
        Class=0,
        /// <summary>
        /// 用户
        /// </summary>
        User=1
    }
}
