/*
 * Carries one district's server address record as five string properties, each a direct get/set
 * over its field, with no validation.
 */
namespace LANDANEX.CA.Model.SuperDepContrast
{
    public class AddressDTO
    {
        // 区划编码
        private string districtCode;
        // 区划名称
        private string districtName;
        // 地址
        private string serverAddress;
        // 端口
        private string port;
        //地址类型,0 Oracle服务器外网地址查询端口；1 SQLServer服务器外网地址查询端口；2 Oracle服务器外网地址集合同步端口；3 SQLServer服务器外网地址集合同步端口；4 Oracle服务器内网地址集合同步端口；5 SQLServer服务器内网地址集合同步端口；6 Oracle服务器内网地址查询端口；7 SQLServer服务器外网地址查询端口
        private string addressType;

        public string DistrictCode
        {
            get { return districtCode; }
            set { districtCode = value; }
        }
        public string DistrictName
        {
            get { return districtName; }
            set { districtName = value; }
        }
        public string ServerAddress
        {
            get { return serverAddress; }
            set { serverAddress = value; }
        }
        public string Port
        {
            get { return port; }
            set { port = value; }
        }
        /// <summary>
        /// Kept as a string, so the numeric type code is neither parsed nor range-checked here.
        /// </summary>
        public string AddressType
        {
            get { return addressType; }
            set { addressType = value; }
        }
    }
}
