/*
 * Gives the business layer one static place to obtain each CA service. Every Get method builds a
 * fresh BO instance and returns it behind its service interface, so callers such as CAServiceBO
 * depend only on the interfaces. Nothing is cached or shared, so two calls to the same method
 * yield two independent objects.
 */
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.BLL.AppType;
using LANDANEX.CA.BLL.UserClass;
using LANDANEX.CA.BLL.User;
using LANDANEX.CA.BLL.FunctionRight;
using LANDANEX.CA.BLL.DataRight;
using LANDANEX.CA.BLL.CaAccount;
using LANDANEX.CA.BLL.Rule;
using LANDANEX.CA.BLL.SuperDepContrast;

namespace LANDANEX.CA.BLL
{
    /// <summary>
    /// 创建工厂类
    /// </summary>
    public class CABOFactory
    {

        /// <summary>
        /// 系统类型配置
        /// </summary>
        /// <returns></returns>
        public static IAppTypeService GetAppTypeService()
        {
            return new AppTypeBO();
        }

        /// <summary>
        /// 用户类别
        /// </summary>
        /// <returns></returns>
        public static IUserClassService GetUserClassService()
        {
            return new UserClassBO();
        }

        /// <summary>
        /// 用户信息
        /// </summary>
        /// <returns></returns>
        public static IUserService GetUserService()
        {
            // CAServiceBO's constructor calls this getter and the function-right, data-right and
            // rule-manage getters once each, and keeps those instances for its own lifetime.
            return new UserBO();
        }

        /// <summary>
        /// 功能权限
        /// </summary>
        /// <returns></returns>
        public static IFunctionRightService GetFunctionRightService()
        {
            return new FunctionRightBO();
        }

        /// <summary>
        /// 数据权限
        /// </summary>
        /// <returns></returns>
        public static IDataRightService GetDataRightService()
        {
            return new DataRightBO();
        }

        /// <summary>
        /// 账户权限
        /// </summary>
        /// <returns></returns>
        public static ICaAccountService GetCaAccountService()
        {
            // CAServiceBO's CaAccountService property calls this on every read, so each account
            // operation there runs on a newly built CaAccountBO.
            return new CaAccountBO();
        }

        /// <summary>
        /// 数据操作服务
        /// </summary>
        /// <returns></returns>
        public static IRuleManageService GetRuleManageService()
        {
            return new RuleManageBO();
        }


        /// <summary>
        /// 会计主管与部门关系映射
        /// </summary>
        /// <returns></returns>
        public static ISuperDepContrastService GetSuperDepContrastService()
        {
            return new SuperDepContrastBO();
        }
    }
}
