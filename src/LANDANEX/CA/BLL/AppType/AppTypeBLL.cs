/*
 * Implements the application-type service as a thin pass-through. Every method hands
 * ApplicationContext.TableSchema plus its own arguments to one of two data-access objects and
 * returns their result as is. appTypeObject serves the type list, the control-level queries and
 * the save; userAppTypeObject serves a user's linked types. Except for FindAllAppType, each method
 * replaces any failure with an ApplicationException whose fixed message names the operation, so
 * callers such as the type form see that message rather than the data-layer exception.
 */
using System;

using LANDANEX.CA.Model;
using Raltetec.Message;
using Raltetec.Tools.UtilityLib;
using LANDANEX.CA.IDAL.CA;
using LANDANEX.IDataAccess;
using LANDANEX.CA.SDAL;
using LANDANEX.CA.Model.CA;
using LANDANEX.UtilityLib.ApplicationContext;

namespace LANDANEX.CA.BLL.AppType
{
    /// <summary>
    /// 大类：跨统一身份认证框架
    /// 子类：身份认证子系统   
    /// 描  述：应用类型业务逻辑
    /// </summary>
    public class AppTypeBLL : IAppTypeService {
       
        /// <summary>
        /// Created once per BLL instance and shared by every type-level method below; it keeps no
        /// per-call state, because the schema is passed on each call.
        /// </summary>
        CA_AppType_Object appTypeObject = new CA_AppType_Object();
        CA_UserAppType_Object userAppTypeObject = new CA_UserAppType_Object();

        #region IAppTypeService 成员
        /// <summary>
        /// 查找所有的应用类型
        /// </summary>
        /// <returns></returns>
        public DataTableResult FindAllAppType() 
        {
           // Not wrapped in try/catch, so a data-layer exception reaches the caller unchanged.
           return appTypeObject.FindAllAppType(ApplicationContext.TableSchema);        
        }

        /// <summary>
        /// 查找用户已关联的应用类型
        /// </summary>
        /// <param name="lUserID">用户ID</param>
        /// <returns></returns>
        public DataTableResult FindUserAppType(long lUserID)
        {
            try
            {
                return userAppTypeObject.FindUserAppType(ApplicationContext.TableSchema, lUserID);
            }
            catch
            {
                // The caught exception is not attached as InnerException, so only this message
                // reaches the caller.
                throw new ApplicationException("查找用户已关联的应用类型失败！");
            }
        }
        /// <summary>
        /// 查询所有的应用类型的控制粒度
        /// </summary>
        /// <returns></returns>
        public DataTableResult FindAppTypeLevel() {
            try
            {
                return appTypeObject.FindAppTypeLevel(ApplicationContext.TableSchema);
            }
            catch
            {
                throw new ApplicationException("查询所有的应用类型的控制粒度失败！");
            }
        }

        /// <summary>
        /// 查询业务类型对应的控制粒度是否已经被使用
        /// </summary>
        /// <param name="lAppTypeID"></param>
        /// <returns></returns>
        public Boolean FindAppTypeLevelIsUsed(int lAppTypeID) {
            try
            {
                return appTypeObject.FindAppTypeLevelIsUsed(ApplicationContext.TableSchema, lAppTypeID);
            }
            catch
            {
                throw new ApplicationException("查询业务类型对应的控制粒度是否已经被使用失败！");
            }
        }

        /// <summary>
        /// 查询业务类型的控制粒度
        /// </summary>
        /// <param name="lAppTypeID"></param>
        /// <returns></returns>
        public CACtrlLevel FindAppTypeLevel(int lAppTypeID) {
            try
            {
                // Returns the stored level for one type; the form maps CtrlLevel values 1, 2 and 3
                // onto its three radio buttons.
                return appTypeObject.FindAppTypeLevel(ApplicationContext.TableSchema, lAppTypeID);
            }
            catch
            {
                throw new ApplicationException("查询业务类型的控制粒度失败！");
            }
        }
        /// <summary>
        /// 保存应用业务类型的控制粒度
        /// </summary>
        /// <param name="caCtrlLevel"></param>
        /// <param name="returnCode"></param>
        public void SaveAppTypeLevel(CACtrlLevel caCtrlLevel, ref string returnCode) {
            try
            {
                // returnCode is filled by the data layer, and the form treats an empty string
                // after this call as success.
                appTypeObject.SaveAppTypeLevel(ApplicationContext.TableSchema, caCtrlLevel, ref returnCode);
            }
            catch
            {
                throw new ApplicationException("保存应用业务类型的控制粒度失败！");
            }
        }
        #endregion
    }
}
