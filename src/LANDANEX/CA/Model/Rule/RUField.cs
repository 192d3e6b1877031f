/*
 * Describes one data field in configurable data rights. It records the data source type the field
 * belongs to, its column code, the element code and name it maps to, whether it is enumerated, and
 * its data type. All properties are plain get/set pairs with no checks, so string fields start as
 * null and int fields as 0.
 */
namespace LANDANEX.CA.Model.Rule
{
    /// <summary>
    /// 【可配置数据权限数据字段】类
    /// </summary>
    public class RUField
    {
        #region 变量
        private int fieldID;             //字段ID
        private int dataSourceTypeID;    //数据来源类型ID
        private string columnCode;         //字段编码
        private string elementCode;      //元素编码
        private string elementName;      //元素名称
        /// <summary>
        /// The enumerated flag is an int rather than a bool, so callers decide which values count
        /// as true; the class stores whatever it is given.
        /// </summary>
        private int isEnum;              //是否枚举
        private string dataType;           //数据类型
        #endregion

        #region 属性
        /// <summary>
        /// 字段ID
        /// </summary>
        public int FieldID
        {
            get { return fieldID; }
            set { fieldID = value; }
        }
        /// <summary>
        /// 数据来源类型ID
        /// </summary>
        public int DataSourceTypeID
        {
            get { return dataSourceTypeID; }
            set { dataSourceTypeID = value; }
        }
        /// <summary>
        /// 字段编码
        /// </summary>
        public string ColumnCode
        {
            get { return columnCode; }
            set { columnCode = value; }
        }
        /// <summary>
        /// 元素编码
        /// </summary>
        public string ElementCode
        {
            get { return elementCode; }
            set { elementCode = value; }
        }
        /// <summary>
        /// 元素名称
        /// </summary>
        public string ElementName
        {
            get { return elementName; }
            set { elementName = value; }
        }
        /// <summary>
        /// 是否枚举
        /// </summary>
        public int IsEnum
        {
            get { return isEnum; }
            set { isEnum = value; }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        #endregion
    }
}
