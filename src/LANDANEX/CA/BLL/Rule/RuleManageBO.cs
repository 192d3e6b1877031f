/*
 * Business-layer service for data-right rules on menus that forwards each request to a rule DAO
 * obtained from CADAOFactory when the object is built. Most methods wrap the DAO call in try/catch
 * and pass the identifying argument to the base-class AddExceptionData before rethrowing, so
 * callers still see the exception. Update methods check their input for null first and report that
 * case through errMsg and a false return instead of an exception.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.IDAL.Rule;
using LANDANEX.CA.DAL;
using LANDANEX.CA.Model.Rule;
using LANDANEX.CA.Model.CA;
using LANDANEX.Framework.DTO;

namespace LANDANEX.CA.BLL.Rule
{
    public class RuleManageBO : CABaseBO, IRuleManageService
    {
        /// <summary>
        /// Set once in the constructor; the RuleManageDAO property returns this same instance, so
        /// methods that use either the field or the property reach the same DAO.
        /// </summary>
        private IRuleManageDAO ruleManageDAO;

        private IRuleManageDAO RuleManageDAO
        {
            get { return ruleManageDAO; }
        }

        /// <summary>
        /// The DAO is resolved here, so the methods below rely on it being set as long as the
        /// factory returned an instance.
        /// </summary>
        public RuleManageBO() : base()
        {
            ruleManageDAO = CADAOFactory.GetRuleManageDAO();
        }

        #region IRuleManageService 成员

        public List<string> FindAllElementCodesOfDataRightFieldInOneMenu(int menuId)
        {
            try
            {
                return RuleManageDAO.SelectAllElementCodesOfDataRightFieldInOneMenu(menuId);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menuId", menuId);
                throw ex;
            }
        }

        public RUDataSourceType FindRUDataSourceTypeByMenuID(int menuID)
        {
            try
            {
                return RuleManageDAO.SelectRUDataSourceTypeByMenuID(menuID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menuID", menuID);
                throw ex;
            }
            
        }

        /// <summary>
        /// Unlike its neighbours this call has no try/catch, so a DAO exception reaches the caller
        /// without AddExceptionData being called.
        /// </summary>
        public List<RUMatchType> FindRUMatchTypes()
        {
            return RuleManageDAO.SelectRUMatchTypes();
        }

        public bool CreateMenuRuDataSourceType(List<RUDataSourceType> ruDataSourceType, ref string errMsg)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool CreateMenuRuDataSourceType(RUDataSourceType ruDataSourceType, ref string errMsg)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Validates the whole list before writing: one null element, even the last, makes the
        /// method return false, and no element is passed to UpdateDataSourceType. A null list fails
        /// on Count and that exception is rethrown. An empty list goes straight to the DAO and the
        /// method returns true.
        /// </summary>
        public bool UpdateMenuRuDataSourceType(List<RUDataSourceType> ruDataSourceType, ref string errMsg)
        {
            try
            {
                for (int i = 0; i < ruDataSourceType.Count; i++)
                {
                    if (ruDataSourceType[i] == null)
                    {
                        errMsg = "规则对象为空！";
                        return false;
                    }
                }
                ruleManageDAO.UpdateDataSourceType(ruDataSourceType);
                return true;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        public bool UpdateMenuRuDataSourceType(RUDataSourceType ruDataSourceType, ref string errMsg)
        {
            try
            {
                if (ruDataSourceType == null)
                {
                    errMsg = "规则对象为空！";
                    return false;
                }
                ruleManageDAO.UpdateDataSourceType(ruDataSourceType);
                return true;
            }
            catch (Exception ex)
            {
                // Only reached after the null check passed, so reading MenuID here cannot fail on
                // a null argument.
                AddExceptionData(this, ex, "ruDataSourceType.MenuId", ruDataSourceType.MenuID);
                throw ex;
            }
        }

        /// <summary>
        /// Same null check and error path as the single-object UpdateMenuRuDataSourceType, but
        /// writes through UpdateDataRuField instead.
        /// </summary>
        public bool UpdateMenuRuField(RUDataSourceType ruDataSourceType, ref string errMsg)
        {
            try
            {
                if (ruDataSourceType == null)
                {
                    errMsg = "规则对象为空！";
                    return false;
                }
                ruleManageDAO.UpdateDataRuField(ruDataSourceType);
                return true;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "ruDataSourceType.MenuId", ruDataSourceType.MenuID);
                throw ex;
            }
        }

        public bool DeleteMenuRuDataSourceType(ref string errMsg)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool DeleteMenuRuDataSourceType(RUDataSourceType ruDataSourceType, ref string errMsg)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Takes an account ID as well as the menu ID, but only menuID is passed to
        /// AddExceptionData on failure.
        /// </summary>
        public RUDataSourceType FindRuDataSourceTypeByMenuId(int menuID, int acctID)
        {
            try
            {
                return ruleManageDAO.SelectRuDataSourceTypeByMenuId(menuID, acctID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menuID", menuID);
                throw ex;
            }
        }

        public bool RuleFieldUsed(RUField rufield)
        {
            try
            {
                    // The DAO returns a usage count, so a count of 3 gives true and 0 gives false.
                    return RuleManageDAO.SelectRuleFieldUsingCount(rufield) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public SortedDictionary<string, string> GetCurElement(int menuID)
        {
            try
            {
                return RuleManageDAO.SelectCurElement(menuID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        public List<PubMenu> FindMenusForDataRightRule(CACtrlLevel caCtrlLevel)
        {
            try
            {
                return RuleManageDAO.SelectMenusForDataRightRule(caCtrlLevel);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
