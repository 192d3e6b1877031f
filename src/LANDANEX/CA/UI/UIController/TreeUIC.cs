/*
 * Cascades check states through an UltraTree. When a node's check changes, every descendant takes
 * the same state and each ancestor is recomputed from its children. The constructor subscribes to
 * AfterCheck. While it propagates, the handler detaches itself, so AfterCheck events raised by its
 * own state changes do not re-enter it, and then reattaches. Setting CascadeSelect to false turns
 * the cascade off, and NodeAfterCheck lets callers apply the same logic directly.
 */
using System;
using Infragistics.Win.UltraWinTree;
using LANDANEX.CA.Model;

namespace LANDANEX.CA.UI.UIController
{
    class TreeUIC
    {
        #region 变量定义
        private UltraTree treeCtrl;
        /// <summary>
        /// The delegate is kept so the same instance can be removed and re-added. The public
        /// property also lets callers detach or reattach it themselves.
        /// </summary>
        private AfterNodeChangedEventHandler treeNodeAfterCheckDelegate;
        private bool mCascadeSelect;
        #endregion

        #region 属性
        
        public UltraTree TreeCtrl
        {
            get { return treeCtrl; }
        }

        public AfterNodeChangedEventHandler TreeNodeAfterCheckDelegate
        {
             get { return treeNodeAfterCheckDelegate; }
        }

        #endregion

        #region 构造函数
        public TreeUIC(UltraTree treMenu)
        {
            this.treeCtrl = treMenu;
            this.mCascadeSelect = true;
            this.treeNodeAfterCheckDelegate =new AfterNodeChangedEventHandler(TreeNode_AfterCheck);
            // From this point every check change on the tree runs the cascade until the handler is
            // removed.
            this.treeCtrl.AfterCheck += this.treeNodeAfterCheckDelegate;
        }

        #endregion

        #region 事件
        /// <summary>
        /// 处理后的节点选择逻辑
        /// </summary>
        /// <param name="node"></param>
        public void NodeAfterCheck(UltraTreeNode node)
        {
            // Children are set first because each parent's state is computed from its children's
            // states.
            SetChildNodesState(node, node.CheckedState);
            SetParentState(node);
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 当前节点的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TreeNode_AfterCheck(object sender, NodeEventArgs e)
        {
            try
            {
                //如果不是级联选择，就什么也不用做，提高速度
                if (!CascadeSelect)
                    return;

                // Detaching here stops the CheckedState assignments made during propagation from
                // calling this handler again.
                this.treeCtrl.AfterCheck -= this.treeNodeAfterCheckDelegate;
                NodeAfterCheck(e.TreeNode);
                this.treeCtrl.AfterCheck += this.treeNodeAfterCheckDelegate;
            }
            catch (Exception ex)
            {
                // Removing before adding keeps the handler from being subscribed twice. Removing a
                // handler that is not attached has no effect.
                this.treeCtrl.AfterCheck -= this.treeNodeAfterCheckDelegate;
                this.treeCtrl.AfterCheck += this.treeNodeAfterCheckDelegate;
                throw ex;
            }
        }


        /// <summary>
        /// 设置上下级的选择逻辑
        /// </summary>
        /// <param name="childNode"></param>
        private void SetParentState(UltraTreeNode childNode)
        {
            try
            {
                // Climbs to the root, recomputing each ancestor after the level below it has
                // changed.
                if (childNode.Parent != null)
                {
                    childNode.Parent.CheckedState = GetCheckStateOfOneNode(childNode.Parent);
                    SetParentState(childNode.Parent);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private void SetChildNodesState(UltraTreeNode parentNode, System.Windows.Forms.CheckState checkState)
        {
            try
            {
                // Applies the state depth-first to every descendant, including Indeterminate when
                // that is the state passed in.
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    parentNode.Nodes[i].CheckedState = checkState;
                    SetChildNodesState(parentNode.Nodes[i], checkState);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        private System.Windows.Forms.CheckState GetCheckStateOfOneNode(UltraTreeNode treeNode)
        {
            try
            {
                System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
                int sumOfChecked = 0;
                int sumOfIndeterminate = 0;

                for (int i = 0; i < treeNode.Nodes.Count; i++)
                {
                    if (treeNode.Nodes[i].CheckedState == System.Windows.Forms.CheckState.Checked)
                    {
                        sumOfChecked++;
                    }
                    else if (treeNode.Nodes[i].CheckedState == System.Windows.Forms.CheckState.Indeterminate)
                    {
                        sumOfIndeterminate++;
                    }
                }

                // With three children, no checked and one indeterminate child gives Indeterminate,
                // three checked gives Checked, and one checked gives Indeterminate. A node with no
                // children falls into this first branch and becomes Unchecked.
                if (sumOfChecked == 0)
                {
                    if (sumOfIndeterminate == 0)
                    {
                        checkState = System.Windows.Forms.CheckState.Unchecked;
                    }
                    else
                    {
                        checkState = System.Windows.Forms.CheckState.Indeterminate;
                    }
                }
                else if (sumOfChecked == treeNode.Nodes.Count)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    checkState = System.Windows.Forms.CheckState.Indeterminate;
                }
                return checkState;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        /// <summary>
        /// 级联选择，是否进行时时比较麻烦的树节点检测，作此进行选择，默认为"是"
        /// 现在调整列菜单权限时使用该属性损失了效率，详情请根据当前调用者进行分析
        /// </summary>
        public bool CascadeSelect
        {
            get
            {
                return mCascadeSelect;
            }
            set
            {
                mCascadeSelect = value;
            }
        }
      
    }
}
