using System.Collections.Generic;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.IDAL.CaAccount
{
    /// <summary>
    /// 页面用户账套关系用接口
    /// </summary>
    interface ICaAccountDAO
    {
        #region IAccAcctTypeDAO 成员
        /// <summary>
        /// 查询账套类型树
        /// </summary>
        /// <returns>返回符合查询要求的账套类型</returns>
        List<CAAccount> SelectCaAccountType();
        /// <summary>
        /// 查询用户账套关系
        /// </summary>
        /// <returns>返回符合查询要求的的账套</returns>
        List<CAAccUBnk> GetCaAccount(int userID);
        /// <summary>
        /// 通过UserID查询CaAccount表数据Sql
        /// </summary>
        /// <param name="userID"></param>
        /// <returns>查询语句</returns>
        string FindCaAccountSql(int userID);

        /// <summary>
        /// 向CA_ACCUB表中插入用户选择的账套数据
        /// </summary>
        /// <param name="caAccUB">用户选择的账套</param>
        void InsertUserAccount(List<CAAccUBnk> caAccUB);
        #endregion
    }
}
