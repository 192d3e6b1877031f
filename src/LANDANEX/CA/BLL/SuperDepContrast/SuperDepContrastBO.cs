/*
 * Serves superior-unit contrast records and unit receiving addresses by forwarding each call to a
 * DAO that the SuperDepContrastDAO property creates on first use. The address methods read the
 * first table of the returned DataSet and copy the DistrictCode, DistrictName, ServerAddress, Port
 * and AddressType columns of each row into an AddressDTO as strings. InsertAll, QueryAll and
 * GetAllAddressList rethrow any failure. GetSuperAddress, GetThisAddress and GetCommonAddress
 * swallow it and return null, so callers of those three must check for null.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.IDAL.SuperDepContrast;
using LANDANEX.CA.Model.SuperDepContrast;
using System.Data;

namespace LANDANEX.CA.BLL.SuperDepContrast
{
    public class SuperDepContrastBO : CABaseBO, ISuperDepContrastService
    {
        #region 变量
        /// <summary>
        /// Starts as null and is filled by the SuperDepContrastDAO property. Methods reach the DAO
        /// through that property rather than this field, so the first call of any method triggers
        /// its creation.
        /// </summary>
        private ISuperDepContrastDAO superDepContrastDAO;//上级单位对照DAO
        #endregion 变量

        #region 属性
        /// <summary>
        /// 上级单位对照DAO
        /// </summary>
        private ISuperDepContrastDAO SuperDepContrastDAO
        {
            get
            {
                // The DAO is created from the factory only once; later reads return the same
                // instance for the life of this object.
                if (this.superDepContrastDAO == null)
                {
                    this.superDepContrastDAO = LANDANEX.CA.DAL.CADAOFactory.GetSuperDepContrastDAO();
                }
                return this.superDepContrastDAO; ;
            }
        }
        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SuperDepContrastBO()
        {
        }
        #endregion

        #region 方法

        /// <summary>
        /// 批量增加上级单位对照信息
        /// </summary>
        /// <param name="departContrastList">上级单位对照信息</param>
        /// <returns></returns>
        public int InsertAll(List<SuperDepContrastDTO> departContrastList)
        {
            try
            {
                // The list goes to the DAO as is, and the DAO's int result is returned unchanged;
                // this layer does no checks for null or empty lists.
                return SuperDepContrastDAO.InsertAll(departContrastList);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 查询所有的上级单位对照信息
        /// </summary>
        /// <returns></returns>
        public DataTable QueryAll()
        {
            try
            {
                return SuperDepContrastDAO.QueryAll();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 查询所有的下级系统的接收地址
        /// </summary>
        /// <returns></returns>
        public List<AddressDTO> GetAllAddressList()
        {
            List<AddressDTO> addressList = new List<AddressDTO>();

            try
            {
                DataSet dataSet = SuperDepContrastDAO.GetAllAddress();
                // Only Tables[0] is read. A table with no rows yields an empty list, while a
                // missing column makes the row indexer throw, and that exception is rethrown.
                // Convert.ToString turns a DBNull cell into an empty string, so a null Port
                // arrives as "".
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {

                    AddressDTO address = new AddressDTO();

                    address.DistrictCode = Convert.ToString(dataRow["DistrictCode"]);

                    address.DistrictName = Convert.ToString(dataRow["DistrictName"]);

                    address.ServerAddress = Convert.ToString(dataRow["ServerAddress"]);

                    address.Port = Convert.ToString(dataRow["Port"]);

                    address.AddressType = Convert.ToString(dataRow["AddressType"]);

                    addressList.Add(address);
                }

                return addressList;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取上级系统的接收地址
        /// </summary>
        /// <returns></returns>
        public AddressDTO GetSuperAddress()
        {
            try
            {
                List<AddressDTO> addressList = new List<AddressDTO>();
                DataSet dataSet = SuperDepContrastDAO.GetSuperAddress();

                // Rows[0] throws when the query returns no row, and the catch below turns that
                // into null; any rows after the first are ignored.
                DataRow dataRow = dataSet.Tables[0].Rows[0];
                    
                    AddressDTO address = new AddressDTO();

                    address.DistrictCode = Convert.ToString(dataRow["DistrictCode"]);

                    address.DistrictName = Convert.ToString(dataRow["DistrictName"]);

                    address.ServerAddress = Convert.ToString(dataRow["ServerAddress"]);

                    address.Port = Convert.ToString(dataRow["Port"]);

                    address.AddressType = Convert.ToString(dataRow["AddressType"]);


                return address;

            }
            catch (Exception)
            {
                // A null result can mean no row, a missing column or a DAO failure; the cases are
                // not told apart.
                return null;
            }
        }

        /// <summary>
        /// 获取本级单位的1个地址
        /// </summary>
        /// <returns></returns>
        public AddressDTO GetThisAddress()
        {
            try
            {
                List<AddressDTO> addressList = new List<AddressDTO>();
                DataSet dataSet = SuperDepContrastDAO.GetThisAddress();

                // Same single-row reading as GetSuperAddress: an empty result table gives null
                // through the catch, and extra rows are ignored.
                DataRow dataRow = dataSet.Tables[0].Rows[0];

                AddressDTO address = new AddressDTO();

                address.DistrictCode = Convert.ToString(dataRow["DistrictCode"]);

                address.DistrictName = Convert.ToString(dataRow["DistrictName"]);

                address.ServerAddress = Convert.ToString(dataRow["ServerAddress"]);

                address.Port = Convert.ToString(dataRow["Port"]);

                address.AddressType = Convert.ToString(dataRow["AddressType"]);


                return address;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取所有本级单位的地址
        /// </summary>
        /// <returns></returns>
        public List<AddressDTO> GetCommonAddress()
        {
            List<AddressDTO> addressList = new List<AddressDTO>();

            try
            {
                DataSet dataSet = SuperDepContrastDAO.GetCommonAddress();
                // An empty table gives an empty list, but any exception, such as a missing column,
                // gives null, so callers get two different results for "nothing".
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {

                    AddressDTO address = new AddressDTO();

                    address.DistrictCode = Convert.ToString(dataRow["DistrictCode"]);

                    address.DistrictName = Convert.ToString(dataRow["DistrictName"]);

                    address.ServerAddress = Convert.ToString(dataRow["ServerAddress"]);

                    address.Port = Convert.ToString(dataRow["Port"]);

                    address.AddressType = Convert.ToString(dataRow["AddressType"]);

                    addressList.Add(address);
                }

                return addressList;

            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion 方法
    }
}
