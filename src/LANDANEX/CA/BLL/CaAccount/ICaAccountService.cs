using System.Collections.Generic;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.BLL.CaAccount
{
    /// <summary>
    /// 操作员账户设置服务
    /// </summary>
    public interface ICaAccountService
    {
        /// <summary>
        /// 查询账户类型
        /// </summary>
        /// <returns></returns>
        List<CAAccount> GetCAAccountType();

        /// <summary>
        /// 根据用户ID查询操作员银行账户
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        List<CAAccUBnk> GetCaAccount(int userID);

        /// <summary>
        /// 根据用户ID查询可选账户的条件语句
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        string FindCaAccountSql(int userID);

        /// <summary>
        /// 设置操作员银行账户
        /// </summary>
        /// <param name="caAccUB"></param>
        void InsertUserAccount(List<CAAccUBnk> caAccUB);
    }
}
