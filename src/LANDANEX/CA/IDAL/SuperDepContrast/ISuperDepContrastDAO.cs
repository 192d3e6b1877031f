using System.Collections.Generic;
using LANDANEX.CA.Model.SuperDepContrast;
using System.Data;

namespace LANDANEX.CA.IDAL.SuperDepContrast
{
    /// <summary>
    /// 业务主管要素对照关系数据层接口
    /// </summary>
    interface ISuperDepContrastDAO
    {
        /// <summary>
        /// 新增业务主管要素对照关系
        /// </summary>
        /// <param name="departContrastList">业务主管要素对照关系列表</param>
        /// <returns>插入的记录数</returns>
        int InsertAll(List<SuperDepContrastDTO> departContrastList);

        /// <summary>
        /// 查询监督机构要素对照关系
        /// </summary>
        /// <returns>监督机构要素对照关系</returns>
        DataTable QueryAll();

        /// <summary>
        /// 获取业务主管的二级联动
        /// </summary>
        /// <returns>业务主管要素对照的二级联动</returns>
        DataSet GetSuperAddress();

        /// <summary>
        /// 获取可选择的二级联动
        /// </summary>
        DataSet GetAllAddress();

        /// <summary>
        /// Returns the address DataSet from a separate query, distinct from GetSuperAddress and
        /// GetAllAddress.
        /// </summary>
        DataSet GetCommonAddress();

        /// <summary>
        /// Also a DataSet; its tables are read by position or name, so query changes reach the
        /// caller.
        /// </summary>
        DataSet GetThisAddress();

    }
}
