namespace LANDANEX.CA.Model.CA
{
    /// <summary>
    /// Bank account record built from public fields, not properties. Binding code that looks up
    /// properties by reflection will not see these members.
    /// </summary>
    public class CABankAccount
    {

        /// <summary>
        /// 核算要素代码
        /// </summary>
        public string elementCode;

        /// <summary>
        /// 要素下拉列表项ID
        /// </summary>
        public int itemID;

        /// <summary>
        /// 要素下拉列表代码
        /// </summary>
        public string itemCode;

        /// <summary>
        /// 要素下拉列表名称
        /// </summary>
        public string ItemName;

        /// <summary>
        /// 账户名
        /// </summary>
        public string accountName;

        /// <summary>
        /// 银行名称
        /// </summary>
        public string bankName;

        /// <summary>
        /// 银行账号
        /// </summary>
        public string bankNO;

        /// <summary>
        /// 账号
        /// </summary>
        public string accountNO;

        /// <summary>
        /// The string fields stay null until they are assigned.
        /// </summary>
        public CABankAccount()
        {
        }
    }



}
