/*
 * Business rules for data-permission records. Create and update check a permission record and its
 * scope rule, turn each scope item into a SQL condition fragment stored back in the item's
 * Condition, and then pass both objects to the DAO. FindDataRight builds a WHERE fragment for a
 * user, account, menu and element: it walks up the menu tree until a menu whose rows yield a
 * non-empty condition is found, joining those conditions with OR. The DAO is created once in the
 * constructor and shared by every method. On an exception, key inputs are passed to
 * AddExceptionData before the exception is rethrown.
 */
using System;
using System.Data;
using LANDANEX.CA.Model.Rule;
using LANDANEX.CA.Model.CA;
using LANDANEX.DC;
using LANDANEX.CA.DAL;
using LANDANEX.CA.IDAL.DataRight;
using LANDANEX.CA.Model;
using LANDANEX.DC.Model.Element;
using LANDANEX.DC.Model.Table;


namespace LANDANEX.CA.BLL.DataRight
{
    public class DataRightBO : CABaseBO, IDataRightService
    {

        /// <summary>
        /// Set by the constructor from CADAOFactory. Some methods use this field directly and
        /// others use the DataRightDAO property, but both refer to the same object.
        /// </summary>
        private IDataRightDAO dataRightDAO;
        private IDataRightDAO DataRightDAO
        {
            get { return this.dataRightDAO; }
        }

        public DataRightBO()
        {
            this.dataRightDAO = CADAOFactory.GetDataRightDAO();
        }

       

        #region IDataRightService 成员

        /// <summary>
        /// 保存规则前的业务逻辑处理
        /// </summary>
        /// <param name="dataRight"></param>
        /// <param name="scopeMain"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool CreateUserDataRight(CADataRight dataRight, RUScopeMain scopeMain, ref string errMsg)
        {
            // Validation failures return false and set errMsg rather than throw. Each item must be
            // non-null and have an ElementCode, and a MatchTypeID 3 item needs at least one
            // BaseValues entry. The first failing item stops the loop, and unlike the update path
            // the message does not say which item failed.
            try
            {
                if (dataRight == null)
                {
                    errMsg = "用户数据权限对象为空！";
                    return false;
                }

                if (scopeMain == null)
                {
                    errMsg = "数据权限规则对象为空！";
                    return false;
                }

                for (int i = 0; i < scopeMain.ScopeItems.Count; i++)
                {
                    if (scopeMain.ScopeItems[i] == null)
                    {
                        errMsg = "数据权限规则明细对象为空！";
                        return false;
                    }

                    if (string.IsNullOrEmpty(scopeMain.ScopeItems[i].ElementCode))
                    {
                        errMsg = "要素名为空！";
                        return false;
                    }

                    if ((scopeMain.ScopeItems[i].MatchTypeID == 3) && (scopeMain.ScopeItems[i].BaseValues.Count==0)) //如果为多选
                    {
                        errMsg = "多选时要素项个数为零！";//如果没要素值
                        return false;
                    }

                }
              

                // Must run before the insert, because it overwrites each item's Condition with the
                // generated fragment, so the scopeMain handed to the DAO already carries that
                // text.
                GetConditionString(scopeMain);
                this.dataRightDAO.InsertUserDataRight(dataRight, scopeMain);
                return true;
            }
            catch (Exception ex)
            {
                // The null check keeps the error-reporting code from dereferencing a missing
                // record.
                if (dataRight != null)
                {
                    AddExceptionData(this, ex, "dataRight.AcFuncID", dataRight.AcFuncID);
                }
                throw ex;
            }
        }


        /// <summary>
        /// 编辑规则前的业务逻辑处理
        /// </summary>
        /// <param name="dataRight"></param>
        /// <param name="scopeMain"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool UpdateUserDataRight(CADataRight dataRight, RUScopeMain scopeMain, ref string errMsg)
        {
            try
            {
                if (dataRight == null)
                {
                    errMsg = "用户数据权限对象为空！";
                    return false;
                }

                if (scopeMain == null)
                {
                    errMsg = "数据权限规则对象为空！";
                    return false;
                }
                
                for (int i = 0; i < scopeMain.ScopeItems.Count; i++)
                {
                    if (scopeMain.ScopeItems[i] == null)
                    {
                        errMsg = "数据权限规则明细对象为空！";
                        return false;
                    }

                    if (string.IsNullOrEmpty(scopeMain.ScopeItems[i].ElementCode))
                    {
                        errMsg = "要素名为空！";
                        return false;
                    }

                    if ((scopeMain.ScopeItems[i].MatchTypeID == 3) && (scopeMain.ScopeItems[i].BaseValues.Count == 0)) //如果为多选
                    {
                        // Reports a 1-based position: the third item (i = 2) gives 第[3]个.
                        errMsg = string.Format("第[{0}]个规则项在多选时要素项个数为零！", i + 1);//如果没要素值
                        return false;
                    }
                }
               

                GetConditionString(scopeMain);
                // Same preparation as create. Condition text is regenerated from the items before
                // the DAO update.
                this.dataRightDAO.UpdateUserDataRight(dataRight, scopeMain);
                return true;
            }
            catch (Exception ex)
            {
                if (dataRight != null)
                {
                    AddExceptionData(this, ex, "dataRight.AcFuncID", dataRight.AcFuncID);
                    // Update also records ScopeRuleID, which the create path does not log.
                    AddExceptionData(this, ex, "dataRight.ScopeRuleID", dataRight.ScopeRuleID);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 删除数据权限前的业务逻辑处理
        /// </summary>
        /// <param name="dataRight"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool DeleteUserDataRight(CADataRight dataRight, ref string errMsg)
        {
            try
            {
                if (dataRight == null)
                {
                    errMsg = "用户数据权限对象为空！";
                    return false;
                }

                // Only AcFuncID is used to delete. The other fields of the record play no part.
                this.dataRightDAO.DeleteUserDataRight(dataRight.AcFuncID);
                return true;

            }
            catch (Exception ex)
            {
                if (dataRight != null)
                {
                    AddExceptionData(this, ex, "dataRight.AcFuncID", dataRight.AcFuncID);
                }
                throw ex;
            }
        }

        public bool DeleteUserDataRight(int acFuncID, ref string errMsg)
        {
            try
            {
                // Zero is treated as "no id". Any other value, including a negative one, goes to
                // the DAO.
                if (acFuncID == 0)
                {
                    errMsg = "用户权限流水号为零！";
                    return false;
                }

                this.dataRightDAO.DeleteUserDataRight(acFuncID);
                return true;

            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "acFuncID", acFuncID);
                throw ex;
            }
        }
        /// <summary>
        /// 查找数据权限规则
        /// </summary>
        /// <param name="accFuncID"></param>
        /// <returns></returns>
        public RUScopeMain FindDataRightRule(int accFuncID)
        {
            try
            {
                return DataRightDAO.SelectDataRightRule(accFuncID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "accFuncID", accFuncID);
                throw ex;
            }
        }

        /// <summary>
        /// 查找数据权限
        /// </summary>      
        /// <param name="userID"></param>
        /// <param name="acctID"></param>
        /// <param name="menuID"></param>
        /// <param name="elementCode"></param>
        /// <returns></returns>
        public string FindDataRight(int userID, int acctID, int menuID, string elementCode)
        {
            try
            {
                // There are three outcomes. "(1=1)" means the element has no rule fields for this
                // menu's datasource type, so there is no restriction. "x.<element> is not null" is
                // used when the menu's control level is AppType. Otherwise the fragment is built
                // from the user's rows. For element E1 at AppType level the result is "x.E1 is not
                // null".
                string dataRight = "";

                if (DataRightDAO.SelectCountOfRuFieldInOneDatasourceTypeByMenuId(menuID, elementCode) == 0)
                {
                    dataRight = "(1=1)";
                }
                else
                {
                    CACtrlLevel appTypeRight = CABOFactory.GetAppTypeService().FindAppTypeLevelOnMenu(menuID);
                    if (appTypeRight.CtrlLevel == RightCtrlLevel.AppType)
                    {
                        dataRight = string.Format("x.{0} is not null", elementCode);
                    }
                    else
                    {
                        // AcctAppTypeID is not a parameter or a field declared in this class. It
                        // is read from the inherited members.
                        DataTable dtDataRight = DataRightDAO.SelectDataRight(userID, acctID, menuID, elementCode, AcctAppTypeID);

                        if (dtDataRight.Rows.Count == 0)
                        {
                            // An empty string here, when the user has no rows, is a different
                            // result from the "(1=1)" returned above.
                            dataRight = "";
                        }
                        else
                        {
                            dataRight = GetDataRight(dtDataRight, menuID, elementCode);
                        }
                    }
                }
                return dataRight;

            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "acctID", acctID);
                AddExceptionData(this, ex, "menuID", menuID);
                AddExceptionData(this, ex, "elementCode", elementCode);
                throw ex;
            }
        }

        public int GetMenuID(string menuCode)
        {
            try
            {
                return dataRightDAO.GetMenuID(menuCode);
            }
            catch (Exception ex)
            {

                base.AddExceptionData(this, ex, "菜单号", menuCode);
                throw ex;
            }
        }
        #endregion      


        /// <summary>
        /// 数据权限取法
        /// </summary>
        /// <param name="dataRight"></param>
        /// <param name="menuID"></param>
        /// <param name="elementCode"></param>
        /// <returns></returns>
        private string GetDataRight(DataTable dataRight, int menuID, string elementCode)
        {
            //根据menuID过滤出记录
            DataRow[] dataRightRows = dataRight.Select(string.Format("MENUID={0}",menuID));

            // Recursive walk up the menu tree. Example: menu 120's rows give no usable condition
            // and row 0 has CODE "0102" and PARENTID 12, so the call repeats for menu 12. If menu
            // 12's rows also yield nothing and its CODE is "01", the result is "". The walk ends
            // when a condition is found, when no rows match the menu, or when the CODE is shorter
            // than 4 characters.
            if (dataRightRows.Length > 0)
            {
                string dataRightStr = MakeDataRightString(dataRightRows, elementCode);

                if (dataRightStr.Length > 0) //找到不为空的权限
                {
                    return dataRightStr;
                }
                else
                {
                    // Only row 0's CODE and PARENTID are consulted, so every row of one menu is
                    // assumed to share the same parent.
                    if (dataRightRows[0]["CODE"].ToString().Length >= 4)//树没有到顶
                    {
                        int parentID = Convert.ToInt32(dataRightRows[0]["PARENTID"]);
                        return GetDataRight(dataRight, parentID, elementCode);
                    }
                    else //树已到顶
                    {
                        return "";//此时应返回ALL 全局
                    }
                }
            }
            else      //没有找到任何权限
            {
                return "";//此时应返回ALL 全局
            }
        }

        /// <summary>
        /// 生成数据权限字串
        /// </summary>
        /// <param name="dataRightRows"></param>
        /// <param name="elementCode"></param>
        /// <returns></returns>
        private string MakeDataRightString(DataRow[] dataRightRows, string elementCode)
        {
            // Each non-null, non-empty CONDITION is adjusted for its match type and then appended
            // with " OR ". Conditions "(a)" and "(b)" give "(a) OR (b) OR ", which is trimmed to
            // "(a) OR (b)". The result has no outer parentheses, and it is "" when every condition
            // is null or empty.
            string dataRightStr = "";
            string conditionString = "";
            for (int i = 0; i < dataRightRows.Length; i++)
            {
                if (dataRightRows[i]["CONDITION"] != System.DBNull.Value)
                {

                    conditionString = dataRightRows[i]["CONDITION"].ToString();
                        if (conditionString.Length > 0)
                    {
                        conditionString = DealwithConditionString(conditionString, dataRightRows[i]["MATCHTYPEID"].ToString(), elementCode);
                        dataRightStr += conditionString + " OR ";
                    }
                }

            }
            if (dataRightStr.EndsWith(" OR "))
            {
                // 4 is the length of " OR ".
                return dataRightStr.Substring(0, dataRightStr.Length - 4);
            }
            else
            {
                return dataRightStr;
            }
        }

        private string DealwithConditionString(string conditionString, string matchTypeId, string elementCode)
        {
            try
            {
                // Only match type 4 is rewritten. matchTypeId comes from the row's text, so it
                // must be exactly "4". "@" becomes Schema plus the table code of the element's
                // table, and "$" becomes that table's key column. With Schema "S." and table
                // T_DEPT keyed on ID, "@.$" becomes "S.T_DEPT.ID". Schema is prepended as-is, so
                // it must end with its own separator.
                if (matchTypeId == "4")		//加上主表名和递归中的主键名
                {
                    IDCService service = DCServiceFactory.GetDCService();
                    DicElement dicElement = service.GetSingleElement(elementCode);
                    DicTable dicTable = service.GetSingleTable(dicElement.TableID);
                    string tableName = this.DataRightDAO.Schema + dicTable.TableCode;
                    conditionString = conditionString.Replace("@", tableName).Replace("$", dicTable.KeyColumn);
                }
                return conditionString;
            }
            catch(Exception ex)
            {
                base.AddExceptionData(this, ex, "conditionString", conditionString);
                base.AddExceptionData(this, ex, "matchTypeId", matchTypeId);
                base.AddExceptionData(this, ex, "elementCode", elementCode);
                throw ex; 
            }
        }
        
        
        /// <summary>
        /// 取得条件字串
        /// </summary>
        /// <param name="scopeMain"></param>
        private void GetConditionString(RUScopeMain scopeMain)
        {
            try
            {
                // Updates the items in place and returns nothing. Items are processed in list
                // order.
                for (int i = 0; i < scopeMain.ScopeItems.Count; i++)
                {
                    GetEachConditionString(scopeMain.ScopeItems[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 取得单个条件字串
        /// </summary>
        /// <param name="scopeItem"></param>
        /// <returns></returns>
        private void GetEachConditionString(RUScopeItem scopeItem)
        {
            try
            {
                // Condition is read as the comparison operator on entry and replaced by the full
                // fragment on exit, so each item must pass through here once. A second pass would
                // use the fragment as the operator.
                string matchType = "";
                string conditionString = "";
                if (scopeItem.IsEnum == 1)//枚举值
                {

                    if (scopeItem.MatchTypeID == 3)//枚举多值
                    {
                        
                        // IsInclude 1 selects EXISTS. Any other value selects NOT EXISTS.
                        if (scopeItem.IsInclude == 1)
                        {
                            matchType = "EXISTS";
                        }
                        else
                        {
                            matchType = "NOT EXISTS";

                        }
                        // The fragment assumes the outer query aliases its table as x. The "#"
                        // placeholder for the scope item id is left in the text, and nothing in
                        // this class replaces it.
                        conditionString = string.Format("({0} (Select 0 from {1}T_RuBaseValue where x.{2}={1}T_RuBaseValue.Basevalue AND {1}T_RuBaseValue.Scopeitemid=#))", matchType, dataRightDAO.Schema, scopeItem.ElementCode);

                    }
                    if (scopeItem.MatchTypeID == 4) //递归
                    {
                        if (scopeItem.IsInclude == 1)
                        {
                            matchType = "EXISTS";
                        }
                        else
                        {
                            matchType = "NOT EXISTS";

                        }

                        // "@" and "$" stay as placeholders here. DealwithConditionString replaces
                        // them when the rule is read back.
                        conditionString = string.Format("({0} (Select 0 from @ where x.{1}=@.$ and @.IsLeaf=1))", matchType, scopeItem.ElementCode);
                    }
                    
                    // Any enum item whose MatchTypeID is not 3, 4 or 5 keeps an empty string,
                    // which MakeDataRightString later skips.
                    if (scopeItem.MatchTypeID == 5)//全部
                    {
                        conditionString = "(1=1)";
                    }

                }
                else//枚举单值
                {
                    // Concatenates the element, the operator already held in Condition, and the
                    // base value. E, ">=" and 5 give "(x.E>=5)".
                    conditionString = string.Format("(x.{0}{1}{2})",scopeItem.ElementCode,scopeItem.Condition,scopeItem.BaseValue);

                }
                scopeItem.Condition = conditionString;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

     
      
    }
}
