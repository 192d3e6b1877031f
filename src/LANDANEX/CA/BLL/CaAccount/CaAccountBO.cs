/*
 * Business layer for accounts: each public method hands one request (account types, a user's bank
 * accounts, the SQL text for a user's account list, or saving user-account links) to the Oracle
 * account DAO and returns what it gives back. No state is kept between calls, so the methods can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.IDAL.CaAccount;
using LANDANEX.CA.DAL.CaAccount;
using LANDANEX.CA.Model.CA;


namespace LANDANEX.CA.BLL.CaAccount
{
    public class CaAccountBO : CABaseBO,ICaAccountService
    {
        #region 自定义函数

        /// <summary>
        /// Dao对象
        /// </summary>
        private ICaAccountDAO CaAccountDAO
        {
            // Each read of this property builds a new OraCaAccountDAO, so every method call works
            // with its own DAO instance and none is shared.
            get { return new OraCaAccountDAO(); }
        }
        /// <summary>
        /// 获取账户类型
        /// </summary>
        /// <returns></returns>
        public List<CAAccount> GetCAAccountType()
        {
            try
            {
                return CaAccountDAO.SelectCaAccountType();
            }
            catch (Exception e)
            {
                throw e;
            }
            
        }
        /// <summary>
        /// 获取账户
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns></returns>
        public List<CAAccUBnk> GetCaAccount(Int32 userID)
        {
            try
            {
                return CaAccountDAO.GetCaAccount(userID);
            }
            catch (Exception e)
            {

                throw e;
            }

        }
        /// <summary>
        /// 查询账号列表查询用的sql语句
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns></returns>
        public string FindCaAccountSql(Int32 userID)
        {
            try
            {
                // Only the query text is obtained here; nothing is run against the database in
                // this method.
                return CaAccountDAO.FindCaAccountSql(userID);
            }
            catch (Exception e)
            {
                
                throw e;
            }
            
        }
        /// <summary>
        /// 插入用户账户关系
        /// </summary>
        /// <param name="caAccUB">用户账户关系集合</param>
        /// <returns></returns>
        public void InsertUserAccount(List<CAAccUBnk> caAccUB)
        {
            try
            {
                // The list is passed on as given, with no check here for null or empty input.
                CaAccountDAO.InsertUserAccount(caAccUB);
            }
            catch (Exception e)
            {
                throw e;
            }
            
        }

        #endregion
    }
}
