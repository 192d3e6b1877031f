/*
 * Lets the user edit the data-right rule of each menu. Load builds the menu tree, fetches each
 * node's stored rule (RUDataSourceType) by menu id and account, and keeps it on the node.
 * Selecting a menu fills the grid with the elements that menu can use, with a check box per
 * element. Before the selection moves, the checked rows are written back into the node being left;
 * after it moves, the grid is refilled and rows are checked and locked from the new node's rule
 * and from whether each field is in use. Saving captures the grid into the selected node, compares
 * its fields with the stored ones by element code, and sends only the deletions and additions.
 * Rows whose name column is "金额" are matched by the code "AMT", not by the grid's code column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.FunctionRight ;
using LANDANEX.CA.BLL.AppType ;
using LANDANEX.CA.BLL.Rule;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.Rule;
using LANDANEX.Framework.DTO;
using LANDANEX.CA.UI.UIController;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using LANDANEX.DC;
using LANDANEX.DC.Model.Table;
using LANDANEX.DC.Model.Element;
namespace LANDANEX.CA.UI.Forms
{
    /// <summary>
    /// 这是一个数据权限规则界面
    /// </summary>
    public partial class RuleSetForm : CARootForm
    {
        #region 私有变量

        /// <summary>
        /// 菜单功能权限服务
        /// </summary>
        private IFunctionRightService functionRightService;
        /// <summary>
        /// 注册系统类型服务
        /// </summary>
        private IAppTypeService appTypeService;
        /// <summary>
        /// 菜单维护UIController,用来获取菜单树
        /// </summary>
        private MenuTreeUIC menuTreeUIC;
        /// <summary>
        /// 应用系统（链接）控制等级
        /// </summary>
        private Dictionary<int, RightCtrlLevel> ctrlCatch;
        /// <summary>
        /// 字典服务类
        /// </summary>
        private IDCService dcService;
        /// <summary>
        /// 当前数据要素列表
        /// </summary>
        private List<DicElement> dicElementList;
        /// <summary>
        /// Element code to name for the selected menu, as returned by GetCurElement; being sorted,
        /// it fills the grid rows in key order.
        /// </summary>
        private SortedDictionary<string, string> curElementList;
        /// <summary>
        /// 数据权限规则服务
        /// </summary>
        private IRuleManageService ruleService;
       /// <summary>
        /// 存储菜单及菜单要素信息
       /// </summary>
        private List<RUDataSourceType> ruleList;
        #endregion

        #region 属性

        /// <summary>
        /// 功能权限服务
        /// </summary>
        private IFunctionRightService FunctionRightService
        {
            get { return functionRightService; }
        }

        /// <summary>
        /// 系统信息服务
        /// </summary>
        private IAppTypeService AppTypeService
        {
            get { return appTypeService; }
        }

        /// <summary>
        /// 菜单父部（导航栏）的菜单树
        /// </summary>
        private MenuTreeUIC MenuTreeUIC
        {
            get { return menuTreeUIC; }
        }
        /// <summary>
        /// 字典服务类
        /// </summary>
        public IDCService DCService
        {
            get { return dcService; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RuleSetForm()
        {
            // InitializeComponent runs first so the tree and grid exist before Load uses them; the
            // services fetched here are kept for the form's lifetime.
            InitializeComponent();
            functionRightService = CABOFactory.GetFunctionRightService();
            appTypeService = CABOFactory.GetAppTypeService();
            dcService = DCServiceFactory.GetDCService();
            ruleService = CABOFactory.GetRuleManageService();
            // Starts empty and is handed to the menu tree loader in Load; no other code in this
            // form reads or writes it.
            ctrlCatch = new Dictionary<int, RightCtrlLevel>();
        }
        #endregion

        #region 事件

        /// <summary>
        /// 窗体装载时事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RuleSetForm_Load(object sender, EventArgs e)
        {
            // The order matters: the tree must be built before rules can be attached to its nodes,
            // and rules must be attached before LookEachNode can read RuFields from them.
            try
            {
                //装入菜单树
                menuTreeUIC = new MenuTreeUIC(treMenu);
                // Fills treMenu with MenuTreeNode items; every node below is cast to that type, so
                // the loader must create only such nodes.
                menuTreeUIC.LoadMenuTreeForDataRightRule(ctrlCatch);

                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    // Walks each root and all of its descendants, so every node holds a rule
                    // before any selection can happen.
                    LookEachNodeByMenu((MenuTreeNode)treMenu.Nodes[i]);
                }
                //已经定义规则数据源类型
                ruleList = new List<RUDataSourceType>();
                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    MenuTreeNode currNode = (MenuTreeNode)treMenu.Nodes[i];
                    // LookEachNode appends to the list it is given and returns that list, so the
                    // result is assigned back.
                    ruleList = LookEachNode(ruleList, currNode);
                }
                // The designer leaves three placeholder rows; clearing them keeps the grid empty
                // until a menu is selected.
                fpSpread1_Sheet1.RowCount = 0;
            }
            catch (Exception ex)
            {
                // Any failure above lands here and leaves the tree in whatever state it reached.
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
		/// ToolbarsManager的ToolClick 事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				// The keys match the ButtonTool keys declared in the designer; a tool with any
				// other key does nothing.
				switch(e.Tool.Key)
				{
                    case "保存":
                        // Only the currently selected menu's stored rule is written.
                        SaveRuDataSourceType();
						break;
                    case "复制":
                        ShowCopyForm();
						break;
                    case "帮助":
                        // Opens help.chm at its keyword index; the path is relative, so it is
                        // resolved against the process's working directory.
                        Help.ShowHelp(this, "help.chm", HelpNavigator.KeywordIndex, "数据权限规则维护");
						break;
					case "关闭":
						this.Close();
						break;
				}
			}
			catch(Exception er)
			{
				MessageBoxEx.Show(er, Resource.ERROR_13001 + "\r\n\r\n" + er.Message, Resource.AppTitle, MessageBoxIcon.Error);
			}
        }

        /// <summary>
        /// 设置当前菜单的数据规则为全部要素的数据规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            // Checks every row, including locked ones. The check marks reach the node's rule only
            // when SetCurrentMenuRuField next runs, on a selection change or a save.
            for (int i = 0; i < fpSpread1_Sheet1.RowCount; i++)
            {
                fpSpread1_Sheet1.Cells[i, 0].Value = true ;
            }
        }

        /// <summary>
        /// 去掉当前菜单的数据规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            // Locked rows are the ones AfterSelect marked as in use, so they stay checked.
            for (int i = 0; i < fpSpread1_Sheet1.RowCount; i++)
            {
                if (fpSpread1_Sheet1.Cells[i, 0].Locked == false)
                {
                    fpSpread1_Sheet1.Cells[i, 0].Value = false;
                }
            }
        }
        /// <summary>
        /// 选择菜单事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treMenu_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            // BeforeSelect fires while SelectedNodes still holds the node being left. Its grid
            // edits are copied into its rule here, before AfterSelect refills the grid for the new
            // node. Without this, checks made without saving would be lost when switching menus.
            // On the first selection nothing is selected yet, so nothing is copied.
            try
            {
                if (treMenu.SelectedNodes.Count > 0)
                {
                    MenuTreeNode node = (MenuTreeNode)treMenu.SelectedNodes[0];
                    SetCurrentMenuRuField(node);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "菜单选择出错！");
            }
        }
        /// <summary>
        /// 获取表格行对应的规则要素代码
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private string GetRowElementCode(int row)
        {
            // Gives the code a row is matched by. For a row named "金额" this is "AMT" whatever
            // column 1 holds; for any other row it is column 1's text. SetCurrentMenuRuField
            // stores "金额" fields under AMT, so both sides compare equal.
            return fpSpread1_Sheet1.Cells[row, 2].Text == "金额" ? "AMT" : fpSpread1_Sheet1.Cells[row, 1].Text;
        }

        /// <summary>
        /// 获取原始规则要素的其他参数
        /// </summary>
        /// <param name="ruField"></param>
        /// <returns></returns>
        private RUField GetRuFieldOtherPara(RUField ruField)
        {
            // Looks up the dictionary table for the element. Its key column becomes the field's
            // column, and that column's data type becomes the field's type. Table types 2 and 3
            // set IsEnum to 1, and any other type sets it to 0. The passed object is filled in and
            // returned.
            DicTable dicTable = dcService.GetSingleTableByElement(ruField.ElementCode);
            ruField.ColumnCode = dicTable.KeyColumn;
            DicTableColumn dicColumn = dcService.GetSingleTableColumn(dicTable.TableID, ruField.ColumnCode);
            if ( dicTable.TableType == 2 || dicTable.TableType == 3)
            {
                ruField.IsEnum = 1;    
            }
            else
            {
                ruField.IsEnum = 0;
            }
            ruField.DataType = dicColumn.DataType;
            return ruField;
        }

        /// <summary>
        /// 选择菜单事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treMenu_AfterSelect(object sender, SelectEventArgs e)
        {
            // Rebuilds the grid for the newly selected node. Example: the node's rule holds A and
            // AMT, and the menu's elements are A, B and "金额". Row A is checked because it matches,
            // and row B is unchecked and unlocked. Row "金额" is checked because its code resolves
            // to AMT. Each checked row is then locked with "是" when RuleFieldUsed reports the
            // field in use, or left editable with "否".
            try
            {
                if (treMenu.SelectedNodes.Count > 0)
                {
                    MenuTreeNode node = (MenuTreeNode)treMenu.SelectedNodes[0];
                    curElementList = ruleService.GetCurElement(node.Menu.MenuID);
                    // The row count follows the element count, so a menu with no elements shows an
                    // empty grid and the marking loop below is skipped.
                    fpSpread1_Sheet1.RowCount = curElementList.Count;
                    int l = 0;
                    foreach (KeyValuePair<string, string> kv in curElementList)
                    {
                        fpSpread1_Sheet1.Cells[l, 1].Text = kv.Key;
                        fpSpread1_Sheet1.Cells[l, 2].Text = kv.Value;
                        l += 1;
                    }

                    //将数据权限要素规则列表生成的表格中的标记
                    if (fpSpread1_Sheet1.Rows.Count > 0)
                    {
                        // Set back to -1 for each row so a match from the previous row never
                        // carries over.
                        int locationRu = -1;
                        for (int i = 0; i < fpSpread1_Sheet1.Rows.Count; i++)
                        {
                            locationRu = -1;
                            for (int j = 0; j < node.RuDataSourceType.RuFields.Count; j++)
                            {
                                if (GetRowElementCode(i) == node.RuDataSourceType.RuFields[j].ElementCode)
                                {
                                    locationRu = j;
                                    break;
                                }
                            }
                            if (locationRu == -1)
                            {
                                fpSpread1_Sheet1.Cells[i, 0].Value = false;
                                fpSpread1_Sheet1.Cells[i, 0].Locked = false;
                                fpSpread1_Sheet1.Cells[i, 3].Text = "" ;
                            }
                            else
                            {
                                fpSpread1_Sheet1.Cells[i, 0].Value = true;
                                if (ruleService.RuleFieldUsed(node.RuDataSourceType.RuFields[locationRu]))
                                {
                                    fpSpread1_Sheet1.Cells[i, 0].Locked = true;
                                    fpSpread1_Sheet1.Cells[i, 3].Text = "是" ;
                                }
                                else
                                {
                                    fpSpread1_Sheet1.Cells[i, 0].Locked = false;
                                    fpSpread1_Sheet1.Cells[i, 3].Text = "否" ;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, "设置当前菜单的数据权限要素规则列表时出错！");
            }
        }

        /// <summary>
        /// 显示复制窗口
        /// </summary>
        private void ShowCopyForm()
        {
            // Passes the node's in-memory rule to the copy dialog; it holds grid edits only as far
            // as the last selection change or save captured them.
            try
            {
                if (treMenu.SelectedNodes.Count > 0)
                {
                    MenuTreeNode node = (MenuTreeNode)treMenu.SelectedNodes[0];
                    PubMenu menu = node.Menu;
                    RUDataSourceType ruData = node.RuDataSourceType;
                    RuleCopyForm copyForm = new RuleCopyForm(menu,ruData);
                    copyForm.ShowDialog();
                    // A form shown with ShowDialog is hidden, not disposed, when closed, so it is
                    // disposed here.
                    copyForm.Dispose();
                }
                else
                {
                    // With no menu selected, only this message is shown.
                    MessageBoxEx.Show("请选择要复制的菜单！", Resource.AppTitle);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this, ex, Resource.AppTitle, Resource.ERROR_11001);
            }
        }

        /// <summary>
        /// 保存当前菜单规则
        /// </summary>
        private void SaveRuDataSourceType()
        {
            try
            {
                //1.遍历菜单树，将含有数据权限规则的菜单规则保存至ruList列表
                List<RUDataSourceType> ruList = new List<RUDataSourceType>();
                if (treMenu.SelectedNodes.Count > 0)
                {
                    MenuTreeNode node = (MenuTreeNode)treMenu.SelectedNodes[0];
                    // Captures the grid into the selected node first, so the comparison below sees
                    // the current check marks.
                    SetCurrentMenuRuField(node);
                }
                for (int i = 0; i < treMenu.Nodes.Count; i++)
                {
                    MenuTreeNode currNode = (MenuTreeNode)treMenu.Nodes[i];
                    ruList = LookEachNode(ruList, currNode);
                }
                //2.进行此菜单对应的数据权限规则要素的数据库的写入
                if (treMenu.SelectedNodes.Count > 0)
                {
                    RUDataSourceType currRuDataType = new RUDataSourceType();
                    RUDataSourceType ruDataType = new RUDataSourceType();
                    MenuTreeNode node = (MenuTreeNode)treMenu.SelectedNodes[0];
                    currRuDataType = node.RuDataSourceType;
                    // The stored rule is reloaded from the database so that only the difference is
                    // sent. Fields that are stored but no longer in memory are sent as deletions,
                    // and fields in memory that are not stored are sent as additions. The save goes
                    // to the stored rule's id (0 when the menu has none yet).
                    ruDataType = ruleService.FindRuDataSourceTypeByMenuId(currRuDataType.MenuID, currRuDataType.AcctID);
                    RUDataSourceType saveRuDataType = new RUDataSourceType();
                    // The save targets the stored rule's id, while the name, menu and account come
                    // from the in-memory rule.
                    saveRuDataType.DataSourceTypeID = ruDataType.DataSourceTypeID;
                    saveRuDataType.DataSourceTypeName = currRuDataType.DataSourceTypeName;
                    saveRuDataType.MenuID = currRuDataType.MenuID;
                    saveRuDataType.AcctID = currRuDataType.AcctID;

                    // Found flag for the two nested searches, set back to 0 after each outer
                    // field. Example: stored {A, B}, in memory {B, C}. A is sent as a deletion, C
                    // is sent as an addition with its full data, and B is not sent.
                    int lokateFields = 0;
                    //,需做删除的数据权限要素
                    for (int i = 0; i < ruDataType.RuFields.Count; i++)
                    {
                        for (int j = 0; j < currRuDataType.RuFields.Count; j++)
                        {
                            if (ruDataType.RuFields[i].ElementCode == currRuDataType.RuFields[j].ElementCode)
                            {
                                lokateFields = 1;
                            }
                        }
                        if (lokateFields == 0)
                        {
                            RUField ruField = new RUField();
                            ruField.DataSourceTypeID = saveRuDataType.DataSourceTypeID;
                            ruField.ColumnCode = ruDataType.RuFields[i].ColumnCode;
                            ruField.ElementCode = ruDataType.RuFields[i].ElementCode;
                            // Deletions carry only the id, column and element code, with this name
                            // as their marker. Additions below carry the name, data type and enum
                            // flag, so the service can tell the two apart in one list.
                            ruField.ElementName = "DELETE";
                            saveRuDataType.RuFields.Add(ruField);
                        }
                        lokateFields = 0;
                    }
                    //,需做添加的数据权限要素
                    lokateFields = 0;
                    for (int i = 0; i < currRuDataType.RuFields.Count; i++)
                    {
                        for (int j = 0; j < ruDataType.RuFields.Count; j++)
                        {
                            if (ruDataType.RuFields[j].ElementCode == currRuDataType.RuFields[i].ElementCode)
                            {
                                lokateFields = 1;
                            }
                        }
                        if (lokateFields == 0)
                        {
                            RUField ruField = new RUField();
                            ruField.DataSourceTypeID = saveRuDataType.DataSourceTypeID;
                            ruField.ColumnCode = currRuDataType.RuFields[i].ColumnCode;
                            ruField.ElementCode = currRuDataType.RuFields[i].ElementCode;
                            ruField.ElementName = currRuDataType.RuFields[i].ElementName;
                            ruField.DataType = currRuDataType.RuFields[i].DataType;
                            ruField.IsEnum = currRuDataType.RuFields[i].IsEnum;
                            saveRuDataType.RuFields.Add(ruField);
                        }
                        lokateFields = 0;
                    }
                    string msg = "";
                    // On failure the service fills msg, which is shown to the user. On success the
                    // rule list is rebuilt from the tree so it matches the nodes as they now
                    // stand.
                    if (ruleService.UpdateMenuRuField(saveRuDataType, ref msg))
                    {
                        MessageBoxEx.Show("保存完成！", Resource.AppTitle);
                        ruleList.Clear();
                        for (int i = 0; i < treMenu.Nodes.Count; i++)
                        {
                            MenuTreeNode currNode = (MenuTreeNode)treMenu.Nodes[i];
                            ruleList = LookEachNode(ruleList, currNode);
                        }
                    }
                    else
                    {
                        // The node keeps its in-memory edits after a failed save, so the user can
                        // retry.
                        MessageBoxEx.Show(msg, Resource.AppTitle);
                        return;
                    }
                }
            }
            catch (Exception er)
            {
                MessageBoxEx.ShowEx(this, er, Resource.AppTitle, "保存时出错！");
            }
        }

        /// <summary>
        /// 遍历所有的菜单，将含有数据权限规则的菜单规则加入规则列表
        /// </summary>
        /// <param name="ruDataList"></param>
        /// <param name="currNode"></param>
        private List<RUDataSourceType> LookEachNode(List<RUDataSourceType> ruDataList , MenuTreeNode currNode )
        {
            // Depth-first walk: a node's rule is added before its children's, and only rules with
            // at least one field are added.
            if (currNode.RuDataSourceType.RuFields.Count > 0)
            {
                ruDataList.Add( currNode.RuDataSourceType );
            }
            if (currNode.Nodes.Count > 0)
            {
                for (int i = 0; i < currNode.Nodes.Count; i++)
                {
                    ruDataList = LookEachNode(ruDataList, (MenuTreeNode)currNode.Nodes[i]);
                }
            }
            return ruDataList;
        }

        /// <summary>
        /// 初始设置菜单的数据权限规则
        /// </summary>
        /// <param name="currNode"></param>
        private void LookEachNodeByMenu(MenuTreeNode currNode)
        {
            // Makes one service call per node, and recursion goes as deep as the tree does.
            currNode.RuDataSourceType = ruleService.FindRuDataSourceTypeByMenuId(currNode.Menu.MenuID, currNode.Menu.AcctID);
            if (currNode.Nodes.Count > 0)
            {
                for (int i = 0; i < currNode.Nodes.Count; i++)
                {
                    LookEachNodeByMenu((MenuTreeNode)currNode.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// 设置当前菜单的数据权限规则
        /// </summary>
        /// <param name="menu"></param>
        private void SetCurrentMenuRuField(MenuTreeNode menu)
        {
            // Precondition: the grid must still show this node's elements, as it does in
            // BeforeSelect and Save. The name is built as menu code, a hyphen, then menu name; for
            // example code "01" with name "Sales" gives "01-Sales".
            menu.RuDataSourceType.MenuID = menu.Menu.MenuID;
            menu.RuDataSourceType.DataSourceTypeName = menu.Menu.Code + "-" + menu.Menu.Name;
            menu.RuDataSourceType.AcctID = menu.Menu.AcctID;
            RUField ruField = null;
            for (int i = 0; i < fpSpread1_Sheet1.Rows.Count; i++)
            {
                // Convert.ToBoolean turns a null cell value into false, so rows never set count as
                // unchecked.
                if (Convert.ToBoolean (fpSpread1_Sheet1.Cells[i, 0].Value))
                {
                    bool isHas = false;
                    for (int j = 0; j < menu.RuDataSourceType.RuFields.Count; j++)
                    {
                        if (GetRowElementCode(i) == menu.RuDataSourceType.RuFields[j].ElementCode)
                        {
                            isHas = true;
                            break;
                        }
                    }
                    // A checked row already present in the rule is left as is, so repeated
                    // captures add no duplicates.
                    if (!isHas)
                    {
                        ruField = new RUField();
                        ruField.ElementCode = fpSpread1_Sheet1.Cells[i, 1].Text;
                        ruField.ElementName = fpSpread1_Sheet1.Cells[i, 2].Text;
                        // A "金额" row skips the dictionary lookup and gets fixed values: not an
                        // enum, type "N", and code AMT, so that GetRowElementCode matches it
                        // later.
                        if (ruField.ElementName != "金额")
                        {
                            ruField = GetRuFieldOtherPara(ruField);
                        }
                        else
                        {
                            ruField.IsEnum = 0;
                            ruField.DataType = "N";
                            ruField.ElementCode = "AMT";
                        }
                        menu.RuDataSourceType.RuFields.Add(ruField);
                    }
                }
                else
                {
                    // Removes the stored field for an unchecked row, so clearing a check drops
                    // that element from the node's rule.
                    for (int j = 0; j < menu.RuDataSourceType.RuFields.Count; j++)
                    {
                        if (GetRowElementCode(i) == menu.RuDataSourceType.RuFields[j].ElementCode)
                        {
                            menu.RuDataSourceType.RuFields.RemoveAt(j);
                        }
                    }
                }
            }
        } 
        #endregion
    }
}
