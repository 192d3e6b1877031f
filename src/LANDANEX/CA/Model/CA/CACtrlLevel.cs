/*
 * Pairs an application type ID with the control level applied to it. With no constructor, a new
 * object holds AppTypeID 0 and the RightCtrlLevel zero value until both properties are set.
 */
namespace LANDANEX.CA.Model.CA
{
    /// <summary>
    /// 【控制损益类资金类型】类
    /// </summary>
    public class CACtrlLevel
    {
        #region 变量
        private int appTypeID;           //启用权责发生制应用类型：数据字典101
        private RightCtrlLevel ctrlLevel;//应用控制类型：1全面应用；2部分应用；3不应用
        #endregion

        #region 属性
        /// <summary>
        /// 启用权责发生制应用类型
        /// </summary>
        public int AppTypeID
        {
            get { return appTypeID; }
            set { appTypeID = value; }
        }
        /// <summary>
        /// 应用控制类型
        /// </summary>
        public RightCtrlLevel CtrlLevel
        {
            get { return ctrlLevel; }
            set { ctrlLevel = value; }
        }
        #endregion

    }
}
