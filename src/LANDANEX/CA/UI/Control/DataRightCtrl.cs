/*
 * Manages a row of DataRightDomainCtrl child controls, each followed by its own Splitter, and
 * keeps them in a list whose order gives each domain's index. Initialize must run first to load
 * the rule service and match types and create the list. SetRUDataSourceType with a menu ID must
 * come next, or AddDataRightDomain adds nothing. One domain at a time is current: its index is
 * kept in curDataRightDomainCtrlIndex and its border uses FocusdFourColor, and entering another
 * domain moves the highlight there. Events from the domains set DataRightChanged or veto a field
 * and match type pair already used by another domain, and GetRUScopeMain and SetRUScopeMain
 * convert between the domains and an RUScopeMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.Rule;
using LANDANEX.CA.Model.Rule;

namespace LANDANEX.CA.UI.Control
{
    /// <summary>
    /// 数据权限控件。<br />
    /// 主要功能：添加/删除数据权限域、加载数据权限内容、创建数据权限实体对象，验证数据权限域的输入内容。
    /// 数据权限控件使用边框高亮的形式指示当前用户正在操作编辑的数据权限域。<br />
    /// FocusdFourColor、UnFocusFourColor分别设置为指示数据权限域获得焦点和失去焦点的边框颜色。
    /// </summary>
    public partial class DataRightCtrl : System.Windows.Forms.UserControl
    {
        private IRuleManageService ruleManageService; // 规则管理服务
        /// <summary>
        /// Stays null until SetRUDataSourceType runs; AddDataRightDomain returns -1 while it is
        /// null, and GetRUScopeMain reads its ID without a null check.
        /// </summary>
        private RUDataSourceType ruDataSourceType; // 活动菜单id所对应的数据源类型对象，在运行时为菜单数据权限设置提供数据源类型。

        public IRuleManageService RuleManageService
        {
            get { return ruleManageService; }
        }
        public RUDataSourceType RuDataSourceType
        {
            get { return ruDataSourceType; }
        }

        /// <summary>
        /// Loaded once by Initialize and passed to every new domain control.
        /// </summary>
        private List<RUMatchType> ruMatchTypes; // 匹配类型列表
        public List<RUMatchType> RuMatchTypes
        {
            get { return ruMatchTypes; }
        }
        
        /// <summary>
        /// Null until Initialize runs. Positions in this list are the domain indices held in
        /// curDataRightDomainCtrlIndex and returned by AddDataRightDomain.
        /// </summary>
        private List<DataRightDomainCtrl> dataRightDomainCtrls; // 数据权限域对象列表，用于管理数据权限域
        public List<DataRightDomainCtrl> DataRightDomainCtrls
        {
            get { return dataRightDomainCtrls; }
            set { dataRightDomainCtrls = value; }
        }

        private Color focusdFourColor;
        /// <summary>
        /// 数据权限域获得焦点时四周边框的颜色。
        /// </summary>
        [Description("数据权限域获得焦点时四周边框的颜色。")]
        public Color FocusdFourColor
        {
            get { return focusdFourColor; }
            set { focusdFourColor = value; }
        }
        private Color unFocusFourColor;
        /// <summary>
        /// 数据权限域失去焦点时四周边框的颜色。
        /// </summary>
        [Description("数据权限域失去焦点时四周边框的颜色。")]
        public Color UnFocusFourColor
        {
            get { return unFocusFourColor; }
            set { unFocusFourColor = value; }
        }

        /// <summary>
        /// -1 means no current domain; any other value must be a valid position in
        /// DataRightDomainCtrls.
        /// </summary>
        private int curDataRightDomainCtrlIndex; // 当前数据权限域对象(DataRightDomainCtrl)下标
        /// <summary>
        /// Set to true when any domain reports a content change; nothing in this class sets it back
        /// to false, so callers reset it through the property.
        /// </summary>
        private bool dataRightChanged; // 是否授权标志,true表示要进行授权，false则不
        /// <summary>
        /// Created once in the constructor. SetCurrentDataRightDomain gives this same instance to
        /// every domain's EnterEventDelegate, and ClearCurrentDataRightDomain sets them all back to
        /// null.
        /// </summary>
        private EventHandler dataRightDomainEnterEvent; // 数据权限域获得焦点委托

        public bool DataRightChanged
        {
            get { return dataRightChanged; }
            set { dataRightChanged = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataRightCtrl()
        {
            InitializeComponent();

            ruDataSourceType = null;
            curDataRightDomainCtrlIndex = -1;
            dataRightDomainEnterEvent = new EventHandler(this.dataRightDomainCtrl_Enter);
        }

        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            try
            {
                // Calling Initialize again replaces the list with an empty one, and the child
                // controls already added stay in Controls.
                ruleManageService = CABOFactory.GetRuleManageService();

                ruMatchTypes = RuleManageService.FindRUMatchTypes();
                dataRightDomainCtrls = new List<DataRightDomainCtrl>();
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 设置当前需要设置数据权限的功能菜单id

        /// <summary>
        /// 设置当前需要设置数据权限的功能菜单id
        /// </summary>
        /// <param name="menuID"></param>
        public void SetRUDataSourceType(int menuID)
        {
            try
            {
                // Only domains added after this call are built from the new data source type's
                // fields; existing domains are not rebuilt.
                ruDataSourceType = ruleManageService.FindRUDataSourceTypeByMenuID(menuID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 添加数据权限域

        /// <summary>
        /// 添加数据权限域
        /// </summary>
        public int AddDataRightDomain()
        {
            try
            {
                // Without a data source type there are no fields to offer, so -1 reports that no
                // domain was added.
                if (RuDataSourceType == null)
                {
                    return -1;
                }

                // The new index equals the current count and the domain is appended, so with
                // domains 0 and 1 present the new one gets index 2 and lands at position 2.
                int newIndex = DataRightDomainCtrls.Count;

                // 创建一个数据权限域控件
                DataRightDomainCtrl newDataRightDomainCtrl = new DataRightDomainCtrl(RuDataSourceType.RuFields, RuMatchTypes, newIndex);
                newDataRightDomainCtrl.Dock = DockStyle.Left;
                newDataRightDomainCtrl.Name = "DataRightDomainCtrl_" + newIndex.ToString();
                newDataRightDomainCtrl.TabIndex = newIndex;
                this.Controls.Add(newDataRightDomainCtrl);

                // 将数据权限域控件放置于顶端，让分割框处于数据权限域下方
                newDataRightDomainCtrl.BringToFront();

                // 为数据权限域注册相关事件
                newDataRightDomainCtrl.RuFieldOrMatchTypeChanged += new RuFieldOrMatchTypeChangedEventHandler(this.dataRightDomainCtrl_RuFieldOrMatchTypeChanged);
                newDataRightDomainCtrl.DataRightChanged += new DataRightChangedEventHandler(this.dataRightDomainCtrl_DataRightChanged);

                // 添加数据权限域的分割框
                Splitter splitter = new Splitter();
                // The splitter goes into the domain's Tag so RemoveCurrentDataRightDomain can find
                // the pair and remove both.
                splitter.Name = "splitter_" + newIndex.ToString();
                splitter.TabStop = false;
                // 将分割框与数据权限域控件关联
                newDataRightDomainCtrl.Tag = splitter; 
                // 添加分割框
                this.Controls.Add(splitter);
                // Bringing the domain and then its splitter to the front makes each dock after the
                // older controls. With left docking the row runs domain 0, splitter 0, domain 1,
                // splitter 1 from left to right, and each splitter resizes the domain to its left.
                splitter.BringToFront();

                // Clearing before the list Add detaches the Enter handler from the old domains and
                // unhighlights the old current one. SetCurrentDataRightDomain then attaches the
                // handler to all domains, including the new one, and highlights it.
                ClearCurrentDataRightDomain();
                
                // 添加数据权限域控件到数据权限域列表
                DataRightDomainCtrls.Add(newDataRightDomainCtrl);

                // 设置当前数据权限域
                SetCurrentDataRightDomain(dataRightDomainCtrls.Count - 1);

                // Focus is given only after the new domain is already the current one.
                newDataRightDomainCtrl.Focus();

                return newIndex;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(ex, "添加数据权限域时出现错误！");
                // A failure shows a message and returns the same -1 as the missing data source
                // case.
                return -1;
            }
        }
        #endregion

        #region 删除数据权限域

        /// <summary>
        /// 删除当前数据权限域
        /// </summary>
        public void RemoveCurrentDataRightDomain()
        {
            try
            {
                // An empty list is left as it is.
                if (DataRightDomainCtrls.Count == 0)
                {
                    return;
                }

                // 需要被删除的数据权限域控件下标
                int toRemoveIndex = curDataRightDomainCtrlIndex;

                // 删除完之后需要将焦点移动到编号为indexBeFocus的数据权限域控件上，indexBeFocus为－1
                // 表示删除完后没有数据权限域。
                int indexBeFocus = -1;
                // Example: removing index 0 of three moves focus to the new index 0, the old index
                // 1; removing index 2 moves it to index 1. If no domain is current, toRemoveIndex
                // is -1, the list access below throws and the error is shown without removing
                // anything.
                if (toRemoveIndex == 0) // 需要被删除的数据权限域顺序编号为0
                {
                    if (DataRightDomainCtrls.Count >= 2) // 若数量存在>= 2个，将焦点放置下标为0的数据权限域
                        indexBeFocus = 0;
                    else // 只有是删除剩余唯一数据权限域的情况
                        indexBeFocus = -1;
                }
                else
                {
                    // 其他情况，依照通常机制，删除后的焦点应该移动到其前一个数据权限域
                    indexBeFocus = toRemoveIndex - 1;
                }

                // Clearing here resets the current index and detaches the Enter handler from every
                // domain before any control is removed; the removal then uses the saved
                // toRemoveIndex.
                ClearCurrentDataRightDomain();

                DataRightDomainCtrl toRemoveDataRightCtrl = DataRightDomainCtrls[toRemoveIndex];
                if(toRemoveDataRightCtrl != null)
                {
                    // 删除数据权限域控件
                    Splitter splitter = (Splitter)toRemoveDataRightCtrl.Tag;
                    // Both controls leave Controls before they are disposed, so the remaining
                    // docked controls lay out again without them.
                    this.Controls.Remove(splitter);
                    this.Controls.Remove(toRemoveDataRightCtrl);
                    
                    // 从数据权限域列表中删除
                    DataRightDomainCtrls.Remove(toRemoveDataRightCtrl);

                    // 释放已删除的分割框和数据权限域控件
                    splitter.Dispose();
                    toRemoveDataRightCtrl.Dispose();
                }

                // 将焦点置于指定的数据权限域
                if (indexBeFocus != -1)
                {
                    // indexBeFocus was computed before the removal but still names the intended
                    // neighbour, because only entries after toRemoveIndex shift down by one.
                    SetCurrentDataRightDomain(indexBeFocus);
                    DataRightDomainCtrls[indexBeFocus].Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(ex, "删除数据权限域时出现错误！");
            }
        }

        /// <summary>
        /// 删除所有数据权限域
        /// </summary>
        public void RemoveAllDataRightDomain()
        {
            // Each removal leaves a valid current domain while any remain, so repeated calls empty
            // the list one domain at a time.
            while (DataRightDomainCtrls.Count > 0)
            {
                RemoveCurrentDataRightDomain();
            }
        }

        #endregion

        #region 验证数据权限域的输入内容

        /// <summary>
        /// 验证数据权限域的输入内容的正确性，包括以下方面：
        /// 1、   没有添加数据权限域，返回 false。
        /// 2、   同一要素不能有多个相同的匹配类型。
        /// 出现错误时返回 false，否则通过检查返回true。
        /// </summary>
        /// <returns></returns>
        public bool ValidateDataRightDomains(ref string errMsg)
        {
            try
            {
                if (DataRightDomainCtrls.Count == 0)
                {
                    //错误处理
                    errMsg = "没有设置数据权限！";
                    return false;
                }
                
                string errMatchTypeName = "";
                // Each domain is checked against all the others, so a duplicate pair is caught
                // when its first member is reached. Only that first duplicate's match type name
                // goes into the message.
                for (int i = 0; i < DataRightDomainCtrls.Count; i++)
                {
                    if (!CheckSameDataRightMatchType(DataRightDomainCtrls[i], ref errMatchTypeName))
                    {
                        //错误处理
                        errMsg = string.Format("同一要素不能有多个{0}！", errMatchTypeName);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the user sees a message box and errMsg keeps whatever the caller
                // passed in.
                MessageBoxEx.ShowEx(ex, "验证数据权限域时出现错误！");
                return false;
            }

            return true;
        }
        #endregion

        #region 获取/设置数据权限主实体对象 RUScopeMain

        /// <summary>
        /// 获取全部的数据权限域对象内容，形成数据权限主实体对象 RUScopeMain。
        /// </summary>
        /// <returns></returns>
        public RUScopeMain GetRUScopeMain()
        {
            try
            {
                RUScopeMain ruScopeMain = new RUScopeMain();
                // 权限控件界面上没有数据权限的名称设置，在此对该属性赋予固定名称
                ruScopeMain.ScopeRuleName = "数据权限规则名称";
                ruScopeMain.DataSourceTypeID = this.RuDataSourceType.DataSourceTypeID;
                for (int i = 0; i < DataRightDomainCtrls.Count; i++)
                {
                    // Items follow list order, the same order in which SetRUScopeMain later adds
                    // them back.
                    ruScopeMain.ScopeItems.Add(DataRightDomainCtrls[i].GetRUScopeItem());
                }
                
                return ruScopeMain;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 根据RUScopeMain的内容，次方法用于非扩充性用户授权的权限域进行界面展现。例如，工作流
        /// 分配节点时候的数据权限展现等等。
        /// </summary>
        /// <param name="ruScopeMain"></param>
        public void SetRUScopeMain(RUScopeMain ruScopeMain)
        {
            try
            {
                // Existing domains are removed first, so loading replaces them rather than adding
                // to them.
                while (DataRightDomainCtrls.Count > 0)
                {
                    RemoveCurrentDataRightDomain();
                }

                int index = -1;
                for (int i = 0; i < ruScopeMain.ScopeItems.Count; i++)
                {
                    // AddDataRightDomain returns -1 when there is no data source type or when
                    // adding fails. The indexer then throws, and the exception is rethrown to the
                    // caller.
                    index = AddDataRightDomain();

                    DataRightDomainCtrls[index].SetRUScopeItem(ruScopeMain.ScopeItems[i]);
                }

                if (DataRightDomainCtrls.Count > 0)
                {
                    // Each add made the newest domain current, so focus is moved back to the first
                    // domain after loading.
                    DataRightDomainCtrls[0].Focus();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 数据权限域事件处理

        /// <summary>
        /// 数据权限域事件处理：权限要素和匹配类型改变
        /// </summary>
        /// <param name="e"></param>
        private void dataRightDomainCtrl_RuFieldOrMatchTypeChanged(RuFieldOrMatchTypeChangedEventArgs e)
        {
            try
            {
                string errMatchTypeName = "";
                // Cancel is true exactly when another domain already has the same field and match
                // type. If the check throws, the exception is swallowed and Cancel keeps its
                // earlier value.
                e.Cancel = !CheckSameDataRightMatchType(e.DataRightDomainCtrl, ref errMatchTypeName); // 为结果的相反
                if (e.Cancel)
                {
                    //错误处理
                    MessageBox.Show(this, string.Format("同一要素不能有多个{0}！", errMatchTypeName));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 数据权限域事件处理：控件获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataRightDomainCtrl_Enter(object sender, EventArgs e)
        {
            try
            {
                // The sender is matched by reference. If it is not in the list, no domain is
                // current afterwards, because the clear has already run.
                ClearCurrentDataRightDomain();

                DataRightDomainCtrl dataRightDomainCtrl = (DataRightDomainCtrl)sender;
                for (int i = 0; i < DataRightDomainCtrls.Count; i++)
                {
                    if (DataRightDomainCtrls[i] == dataRightDomainCtrl)
                    {
                        SetCurrentDataRightDomain(i);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 数据权限域事件处理：要素或匹配的内容改变
        /// </summary>
        private void dataRightDomainCtrl_DataRightChanged()
        {
            dataRightChanged = true;
        }
        #endregion

        #region 公用方法(private)

        /// <summary>
        /// 检查数据权限域控件的要素和匹配类型是否和其他的数据权限域重复
        /// 重复时将匹配类型名称输出到errMatchTypeName并返回false
        /// </summary>
        /// <param name="curDataRightCtrl"></param>
        /// <param name="errMatchTypeName"></param>
        /// <returns></returns>
        private bool CheckSameDataRightMatchType(DataRightDomainCtrl curDataRightCtrl, ref string errMatchTypeName)
        {
            try
            {
                RUField curRuField = null;
                RUMatchType curRuMatchType = null;
                // The checked domain's selection is compared by reference with every other
                // domain's selection. A domain with no field or no match type selected, on either
                // side, never counts as a duplicate.
                curDataRightCtrl.GetSelectedRuFieldAndMatchType(out curRuField, out curRuMatchType);
                RUField tempRuField = null;
                RUMatchType tempRuMatchType = null;
                for (int i = 0; i < DataRightDomainCtrls.Count; i++)
                {
                    if (curDataRightCtrl != DataRightDomainCtrls[i])
                    {
                        DataRightDomainCtrls[i].GetSelectedRuFieldAndMatchType(out tempRuField, out tempRuMatchType);
                        if (curRuField != null && curRuMatchType != null && 
                            tempRuField != null && tempRuMatchType != null)
                        {
                            // Example: if domains 0 and 2 both select field F with match type M,
                            // checking domain 2 stops at i = 0 and reports M's name.
                            if (curRuField == tempRuField && curRuMatchType == tempRuMatchType)
                            {
                                errMatchTypeName = tempRuMatchType.MatchTypeName;                                
                                return false;
                            }
                        }
                    }                    
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 清除当前数据权限域控件的操作
        /// </summary>
        private void ClearCurrentDataRightDomain()
        {
            try
            {
                for (int i = 0; i < DataRightDomainCtrls.Count; i++)
                {
                    // Every domain's EnterEventDelegate is set to null here, and
                    // SetCurrentDataRightDomain puts dataRightDomainEnterEvent back on all of
                    // them. The two calls bracket every change of the current domain in this
                    // class.
                    DataRightDomainCtrls[i].EnterEventDelegate = null;
                }

                // The range check keeps -1, or an index left over after the list shrank, from
                // throwing; only a valid old current domain gets UnFocusFourColor.
                if (curDataRightDomainCtrlIndex > -1 && curDataRightDomainCtrlIndex < DataRightDomainCtrls.Count)
                    DataRightDomainCtrls[curDataRightDomainCtrlIndex].FourBorderColor = unFocusFourColor;

                curDataRightDomainCtrlIndex = -1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置当前数据权限域控件的操作
        /// </summary>
        /// <param name="index"></param>
        private void SetCurrentDataRightDomain(int index)
        {
            try
            {
                // An out-of-range index throws here before any state changes; the exception is
                // swallowed, so nothing becomes current.
                Console.WriteLine("设置当前数据权限域控件：" + DataRightDomainCtrls[index].Name);

                curDataRightDomainCtrlIndex = index;
                DataRightDomainCtrls[index].FourBorderColor = FocusdFourColor;

                for (int i = 0; i < DataRightDomainCtrls.Count; i++)
                {
                    // The handler is attached to all domains, not only the current one, so
                    // entering any of them can move the highlight.
                    DataRightDomainCtrls[i].EnterEventDelegate = dataRightDomainEnterEvent;
                }
            }
            catch
            {
            }
        }
        #endregion        
    }
}
