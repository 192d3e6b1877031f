/*
 * Supplies constants shared by business objects and a helper that records a parameter value in an
 * exception's Data dictionary, under a key built from the business object's type, the throwing
 * method and the parameter name.
 */
using System;

namespace LANDANEX.CA.BLL
{
    /// <summary>
    /// 业务逻辑的基类
    /// </summary>
    ///
    public class CABaseBO
    {
        #region 常量区

        //账户分类定义：默认账户
        /// <summary>
        /// 默认账户
        /// </summary>
        public int VirtualACCTID
        {
            get { return 0; }

        }

        //账户类型定义：财政零余额账户
        /// <summary>
        /// 财政零余额账户
        /// </summary>
        public int AcctAppTypeID
        {
            get { return 64; }

        }

        #endregion

        #region 函数区
        /// <summary>
        /// 向异常信息中添加Key-Value数据对
        /// 键的格式定义为：[BO类名].[[方法名]].&lt;[参数名]&gt;，值为参数值
        /// </summary>
        /// <param name="bo"></param>
        /// <param name="ex"></param>
        /// <param name="paraName"></param>
        /// <param name="ParaValue"></param>
        public void AddExceptionData(CABaseBO bo, Exception ex, string paraName, object ParaValue)
        {
            // A null ex or a key already in Data makes the code below throw, and the empty catch
            // swallows it, so this helper itself never throws.
            try
            {
                string boName = (bo == null) ? "" : bo.GetType().FullName;
                string methodName = (ex == null || ex.TargetSite == null) ? "" : ex.TargetSite.Name;
                // For a bo of type N.Foo, a TargetSite named Bar and paraName "id", the key is
                // "N.Foo.[Bar].<id>"; a null bo or TargetSite leaves that part empty.
                string key = String.Format("{0}.[{1}].<{2}>", boName, methodName, paraName);
                ex.Data.Add(key, ParaValue);
            }
            catch
            {
            }
        }
        #endregion
    }
}
