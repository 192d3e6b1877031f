/*
 * Describes one rule data source by an ID, a name, a menu ID and an account ID, and holds a list
 * of RUField entries for it.
 */
using System.Collections.Generic;

namespace LANDANEX.CA.Model.Rule
{
    public class RUDataSourceType
    {        
        private int dataSourceTypeID;
        private string dataSourceTypeName;
        private int menuID;
        private int acctID;
        private List<RUField> ruFields;

        /// <summary>
        /// 数据源ID
        /// </summary>        
        public int DataSourceTypeID
        {
            get { return dataSourceTypeID; }
            set { dataSourceTypeID = value; }            
        }

        /// <summary>
        /// 数据源
        /// </summary>         
        public string DataSourceTypeName
        {
            get { return dataSourceTypeName; }
            set { dataSourceTypeName = value; }
        }
       
        /// <summary>
        /// 菜单ID
        /// </summary>         
        public int MenuID
        {
            get { return menuID; }
            set { menuID = value; }
        }
        
        /// <summary>
        /// 维护账户
        /// </summary>
        public int AcctID
        {
            get { return acctID; }
            set { acctID = value; }
        }
        /// <summary>
        /// 账户信息
        /// </summary>
        public List<RUField> RuFields
        {
            get { return ruFields; }
            set { ruFields = value; }
        }
        /// <summary>
        /// 数据源类
        /// </summary>
        public RUDataSourceType()
        {
            // The list starts empty rather than null, so callers can add fields without creating
            // it first. The RuFields setter can still replace it with another list or with null.
            ruFields = new List<RUField>();
        }
    }
}
