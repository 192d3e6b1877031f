/*
 * Holds one permission record tying a person, a business type and a workgroup together, with each
 * property reading and writing its backing field directly and no checks.
 */
namespace LANDANEX.CA.Model.CA
{
    /// <summary>
    /// 权限对象。
    /// </summary>
    public class CAAppRight
    {
        #region 字段

        /// <summary>
        /// All numeric fields start at zero until set, so a zero ID may be an unset value as well
        /// as a real one.
        /// </summary>
        private int appRightID;
        private int userID;
        private int appTypeID;
        private int managerID;
        /// <summary>
        /// The creation date is kept as text, not as a DateTime, so its format is whatever the
        /// caller supplies, and nothing here parses or checks it.
        /// </summary>
        private string createDate;

        #endregion
        #region 属性

        /// <summary>
        /// 权限编号
        /// </summary>
        public  int AppRightID
        {
            get
            {
                return appRightID;
            }
            set
            {
                appRightID = value;
            }
        }

        /// <summary>
        /// 人员编号
        /// </summary>
        public  int UserID
        {
            get 
            {
                return userID; 
            }
            set 
            {
                userID = value; 
            }
        }

        /// <summary>
        /// 业务类型编号
        /// </summary>
        public  int AppTypeID
        {
            get 
            {
                return appTypeID; 
            }
            set 
            {
                appTypeID = value; 
            }
        }

        /// <summary>
        /// 工作组编号
        /// </summary>
        public  int ManagerID
        {
            get 
            {
                return managerID; 
            }
            set 
            {
                managerID = value; 
            }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public  string CreateDate
        {
            get
            {
                return createDate;
            }
            set
            {
                // Null is stored as given, and the getter then returns null.
                createDate = value;
            }
        }

        #endregion
    }
}
