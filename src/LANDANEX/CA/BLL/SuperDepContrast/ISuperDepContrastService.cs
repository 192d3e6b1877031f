using System.Collections.Generic;
using System.Data;
using LANDANEX.CA.Model.SuperDepContrast;

namespace LANDANEX.CA.BLL.SuperDepContrast
{
    /// <summary>
    /// Service for mapping departments to superior departments, and for locating the superior
    /// public server.
    /// </summary>
    public interface ISuperDepContrastService
    {
        /// <summary>
        /// 插入全部数据
        /// </summary>
        /// <returns></returns>
        int InsertAll(List<SuperDepContrastDTO> departContrastList);
        
        /// <summary>
        /// 查询全部数据
        /// </summary>
        /// <returns></returns>
        DataTable QueryAll();

        /// <summary>
        /// 获得上级公共服务器地址和端口号
        /// </summary>
        /// <returns></returns>
        AddressDTO GetSuperAddress();

    }


}
