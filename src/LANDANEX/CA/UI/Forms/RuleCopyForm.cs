using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.CA.Model.Rule;
using LANDANEX.CA.Model;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.Rule;
using LANDANEX.Framework.DTO;
using LANDANEX.CA.UI.UIController;
using Infragistics.Win.UltraWinTree;
using FarPoint.Win.Spread;


namespace LANDANEX.CA.UI.Forms
{
    /// <summary>
    /// 菜单权限拷贝
    /// </summary>
    public partial class RuleCopyForm : CARootForm
    {
        #region "Private Field"
        IRuleManageService ruleService;
        MenuTreeUIC menuTreeUIC;
        RUDataSourceType ruDataSourceType;
        Dictionary<int, RightCtrlLevel> ctrlCatch;
        #endregion

        #region "Property"
        /// <summary>
        /// RuleService
        /// </summary>
        private IRuleManageService RuleService
        {
            get { return ruleService; }
        }
        #endregion
        public RuleCopyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="menu">源菜单</param>
        /// <param name="ruData">数据源类型</param>
        public RuleCopyForm(PubMenu menu, RUDataSourceType ruData)
        {
            InitializeComponent();

            // CopyFunction depends on this service. The parameterless constructor does not set it.
            ruleService = CABOFactory.GetRuleManageService();

            txtMenuID.Text = menu.MenuID.ToString ();
            txtMenuCode.Text = menu.Code;
            txtMenuName.Text = menu.Name;

            // The designer disables these boxes, and this sets their background to white.
            txtMenuID.BackColor = System.Drawing.Color.White;
            txtMenuCode.BackColor = System.Drawing.Color.White;
            txtMenuName.BackColor = System.Drawing.Color.White;

            this.ruDataSourceType = ruData;
            // An empty dictionary is handed to the menu tree loader when the form loads.
            ctrlCatch = new Dictionary<int, RightCtrlLevel>();
        }

        /// <summary>
        /// 窗口载入
        /// </summary>
        private void RuleCopyForm_Load(object sender, EventArgs e)
        {
            try
            {
                //绑定菜单树
                menuTreeUIC = new MenuTreeUIC(this.treMenu);
                // CascadeSelect is turned off before the tree is loaded.
                menuTreeUIC.CascadeSelect = false;
                menuTreeUIC.LoadMenuTreeNotByAcc(ctrlCatch);
                
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        #region "Event"
        /// <summary>
        /// 全选复制菜单
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                //全选树中节点，清空当前已选节点
                fpSpread_Menu_Sheet1.RowCount  = 0;

                //选中所有
                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    LookEachNodeAll((MenuTreeNode)treMenu.Nodes[i]);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "拷贝出现错误！");
            }

        }

        /// <summary>
        /// 全选复制菜单
        /// </summary>
        /// <param name="currNode">当前节点</param>
        private void LookEachNodeAll(MenuTreeNode currNode)
        {
            int iMenu = currNode.Menu.MenuID;
            // The ID is compared as text with txtMenuID, so the source menu is never put into the
            // target list. This depends on the box holding MenuID.ToString().
            if (iMenu.ToString() != txtMenuID.Text)
            {
                currNode.CheckedState = CheckState.Checked;  //选中
                this.fpSpread_Menu_Sheet1.RowCount += 1;
                this.fpSpread_Menu_Sheet1.Cells[this.fpSpread_Menu_Sheet1.RowCount - 1, 0].Text = currNode.Menu.MenuID.ToString();
                this.fpSpread_Menu_Sheet1.Cells[this.fpSpread_Menu_Sheet1.RowCount - 1, 1].Text = currNode.Menu.Code;
                this.fpSpread_Menu_Sheet1.Cells[this.fpSpread_Menu_Sheet1.RowCount - 1, 2].Text = currNode.Menu.Name;
                int iColor = this.fpSpread_Menu_Sheet1.RowCount - 1;
                // Row indexes are zero-based, so the second, fourth and later even-numbered rows
                // are shaded. The shade is set from the row's position when it is added.
                if (iColor % 2 == 1)
                {
                    this.fpSpread_Menu_Sheet1.Rows[this.fpSpread_Menu_Sheet1.RowCount - 1].BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                }
            }

            // The walk is depth-first, parent before children, so the list follows the order of
            // the tree.
            for (int i = 0; i < currNode.Nodes.Count; i++)
            {
                LookEachNodeAll((MenuTreeNode)currNode.Nodes[i]);
            }
        }

        /// <summary>
        /// 删除全部复制菜单
        /// </summary>
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            try
            {
                //删除全部
                if ((this.fpSpread_Menu_Sheet1.RowCount != 0))
                {
                    this.fpSpread_Menu_Sheet1.RemoveRows(0, this.fpSpread_Menu_Sheet1.RowCount);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "移除菜单出现错误！");
            }
        }

        /// <summary>
        /// 只选中当前选择的菜单
        /// </summary>
        private void btnSel_Click(object sender, EventArgs e)
        {
            try
            {
                //清空当前已选节点
                fpSpread_Menu_Sheet1.RowCount = 0;

                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    LookEachNode((MenuTreeNode)treMenu.Nodes[i]);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "用户拷贝出错！");
            }
        }

        /// <summary>
        /// 复制菜单
        /// </summary>
        /// <param name="currNode">当前节点</param>
        private void LookEachNode(MenuTreeNode currNode)
        {
            int iMenu = currNode.Menu.MenuID;
            // This is the same source-menu exclusion as in LookEachNodeAll. The node's children
            // are still visited below it.
            if (iMenu.ToString() != txtMenuID.Text)
            {
                // Indeterminate counts as picked, so a parent with only some children checked is
                // listed too.
                if (currNode.CheckedState == System.Windows.Forms.CheckState.Checked || currNode.CheckedState == CheckState.Indeterminate)
                {
                    //累加Spread
                    this.fpSpread_Menu_Sheet1.RowCount += 1;
                    this.fpSpread_Menu_Sheet1.Cells[this.fpSpread_Menu_Sheet1.RowCount - 1, 0].Text = currNode.Menu.MenuID.ToString();
                    this.fpSpread_Menu_Sheet1.Cells[this.fpSpread_Menu_Sheet1.RowCount - 1, 1].Text = currNode.Menu.Code;
                    this.fpSpread_Menu_Sheet1.Cells[this.fpSpread_Menu_Sheet1.RowCount - 1, 2].Text = currNode.Menu.Name;
                    int iColor = this.fpSpread_Menu_Sheet1.RowCount - 1;
                    // The same alternate-row shading is used as in LookEachNodeAll.
                    if (iColor % 2 == 1)
                    {
                        this.fpSpread_Menu_Sheet1.Rows[this.fpSpread_Menu_Sheet1.RowCount - 1].BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    }
                }
            }

            for (int i = 0; i < currNode.Nodes.Count; i++)
            {
                LookEachNode((MenuTreeNode)currNode.Nodes[i]);
            }
        }

        /// <summary>
        /// 删除当前菜单
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.fpSpread_Menu_Sheet1.RowCount != 0))
                {
                    // Only the active row is removed. The check mark on its tree node stays as it
                    // is.
                    int index = this.fpSpread_Menu_Sheet1.ActiveRowIndex;
                    this.fpSpread_Menu_Sheet1.RemoveRows(index, 1);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        //关闭，复制
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            try
            {
                // The keys must match the ButtonTool keys set in the designer, "复制" and "关闭", or
                // the click falls through to default and does nothing.
                switch (e.Tool.Key)
                {
                    //复制按钮
                    case "复制":
                        CopyFunction();
                        break;
                    //关闭按钮
                    case "关闭":
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }

        }


        #endregion

        #region "Function"

        /// <summary>
        /// 复制
        /// </summary>
        private void CopyFunction()
        {
            try
            {
                string stropmessage = "";

                //弹出的确认提示框 
                DialogResult dr = MessageBox.Show(this, "是否要将菜单" + txtMenuName.Text + "的规则设置复制给列表中的菜单？", Resource.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                //弹出对话框
                if (dr == DialogResult.Yes)
                {
                    // The source settings are read once, using the ID shown in txtMenuID. The
                    // constructor filled that box with MenuID.ToString(), so Convert.ToInt32 gets
                    // the same number back.
                    RUDataSourceType curDataType = ruleService.FindRUDataSourceTypeByMenuID(Convert.ToInt32(txtMenuID.Text));

                    for (int i = 0; i < fpSpread_Menu_Sheet1.RowCount; i++)
                    {
                        // This is reset before each save so a message from an earlier row does not
                        // flag a later one.
                        stropmessage = "";
                        // The same object read from the source menu is reused for every row. Only
                        // MenuID and DataSourceTypeName are overwritten, so every other setting
                        // goes to each target unchanged.
                        curDataType.MenuID = Convert.ToInt32(fpSpread_Menu_Sheet1.Cells[i, 0].Text);
                        // The name is built as code, a dash, then name. A row with code "A01" and
                        // name "Budget" gives "A01-Budget".
                        curDataType.DataSourceTypeName = fpSpread_Menu_Sheet1.Cells[i, 1].Text + "-" + fpSpread_Menu_Sheet1.Cells[i, 2].Text;
                        ruleService.UpdateMenuRuDataSourceType(curDataType, ref stropmessage);

                        // A non-empty message marks only this row as failed. The loop goes on to
                        // the remaining rows, and the closing notice still appears after the last
                        // row.
                        if (stropmessage != "")
                        {
                            MessageBoxEx.Show("保存菜单" + fpSpread_Menu_Sheet1.Cells[i, 1].Text + "-" + fpSpread_Menu_Sheet1.Cells[i, 2].Text + "时出现错误！", Resource.AppTitle);
                            continue;
                        }
                    }

                    MessageBoxEx.Show(Resource.INFO_16001, Resource.AppTitle);
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_13006);
            }

        }



        #endregion                                              

    }
}
