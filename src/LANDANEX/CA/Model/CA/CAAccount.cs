namespace LANDANEX.CA.Model.CA
{
    /// <summary>
    /// 外部账号/行号 - VO
    /// </summary>
    public class CAAccount
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public int itemID;
        /// <summary>
        /// 要素代码
        /// </summary>
        public string elementCode;
        /// <summary>
        /// 项目代码
        /// </summary>
        public string itemCode;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string itemName;
        /// <summary>
        /// 项目短名称
        /// </summary>
        public string shortName;
        /// <summary>
        /// 项目全称
        /// </summary>
        public string wholeName;
        /// <summary>
        /// 项目等级
        /// </summary>
        public int levelNo;
        /// <summary>
        /// 是否末级
        /// </summary>
        public int IsLeaf;
        /// <summary>
        /// 上级项目代码
        /// </summary>
        public string superItemCode;

        /// <summary>
        /// 外部账号类别
        /// </summary>
        public string accountType;

    }
}
