/*
 * Oracle DAO that reads and writes the control level stored per application type in the
 * T_CACTRLLEVEL table, with every table name prefixed by the inherited Schema. Read methods turn
 * result rows into CACtrlLevel objects, mostly through CreateCtrlLevel, which expects the app type
 * ID in column 0 and the level in column 1. SelectAppTypeLevelIsUsed queries t_caappright instead
 * to tell whether an app type already has rows there.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.IDAL.AppType;
using System.Data;
using Raltetec.Tools.DAC;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;
using System.Data.Common;

namespace LANDANEX.CA.DAL.AppType
{
    class OraAppTypeDAO :CAOraBaseDAO, IAppTypeDAO
    {

        #region IAppTypeDAO 成员

        /// <summary>
        /// Returns null when no row matches; otherwise only the first row is used. AppTypeID comes
        /// from the argument, not the row, and CtrlLevel keeps its default when the column is DB
        /// null.
        /// </summary>
        public CACtrlLevel SelectAppTypeLevel(int appTypeID)
        {
            try
            {
                #region sql
                string sql = string.Format(@"Select APPTYPEID, CTRLLEVEL From {0}T_CACTRLLEVEL Where APPTYPEID = {1}",
                    Schema,
                    appTypeID
                    );
                #endregion

                DataTable dt = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sql, null);

                if (dt.Rows.Count == 0)
                { return null; }
                else
                {
                    CACtrlLevel ctrlLevel = new CACtrlLevel();
                    ctrlLevel.AppTypeID = appTypeID;
                    if (dt.Rows[0][1] != System.DBNull.Value)
                    { ctrlLevel.CtrlLevel = (RightCtrlLevel)Convert.ToInt32(dt.Rows[0][1]); }
                    return ctrlLevel;
                }

            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "appTypeID", appTypeID);
                throw ex;
            }

        }

        public void UpdateAppTypeLevel(CACtrlLevel caCtrlLevel)
        {
            try
            {
                #region sql
                string sql = string.Format(@"Update {0}T_CACTRLLEVEL Set CTRLLEVEL = ? Where APPTYPEID = ?",
                    Schema);

                #endregion
                DACParameters paraList = new DACParameters();
                // Parameters are bound by position to the two ? markers, so the level must be
                // added before the app type ID; swapping these lines would swap the values in the
                // SQL.
                paraList.Add(GetNumberPara(1, Convert.ToDecimal(caCtrlLevel.CtrlLevel)));
                paraList.Add(GetSNOPara(caCtrlLevel.AppTypeID));
                DBAccess.ExecuteNonQuery(CommandType.Text, sql, paraList,false);

            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "caCtrlLevel.AppTypeID", caCtrlLevel.AppTypeID);
                AddExceptionData(this, ex, "caCtrlLevel.CtrlLevel", caCtrlLevel.CtrlLevel);
                throw ex;
            }
        }

        /// <summary>
        /// Rows come back ordered by APPTYPEID, and an empty table yields an empty list rather than
        /// null.
        /// </summary>
        public List<CACtrlLevel> SelectAllAppTypeLevel()
        {
            try
            {
                #region sql
                string sql = string.Format(@"select APPTYPEID, CTRLLEVEL from {0}T_CACTRLLEVEL order by APPTYPEID", Schema);
                #endregion
                DataTable dt = Raltetec.Tools.DAC.DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sql, null);

                List<CACtrlLevel> caCtrlLevel = new List<CACtrlLevel>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    caCtrlLevel.Add(CreateCtrlLevel(dt.Rows[i]));
                }
                return caCtrlLevel;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Joins the menu to its app type's control level. Unlike SelectAppTypeLevel, a missing
        /// match raises an exception instead of returning null, and only the first joined row is
        /// mapped.
        /// </summary>
        public CACtrlLevel SelectAppTypeLevelOnMenu(int menuID)
        {
            try
            {
                #region sql
                string sql = string.Format(@"select a.apptypeid, a.ctrllevel from {0}t_pubmenu m, {0}t_cactrllevel a where m.apptypeid=a.apptypeid and m.menuid={1}", Schema, menuID);
                #endregion
                DataTable dt = Raltetec.Tools.DAC.DBAccess.ExecuteTextDataTable(sql, "");

                if (dt.Rows.Count == 0)
                { throw new Exception("没有找到菜单：" + menuID + "所属业务类型的控制粒度！"); }
                else
                    return CreateCtrlLevel(dt.Rows[0]);

            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menuID", menuID);
                throw ex;
            }
        }

        public bool SelectAppTypeLevelIsUsed(int appTypeID)
        {
            try
            {
                #region sql
                string sql = string.Format(@"Select count(*) From {0}t_caappright Where APPTYPEID = {1}",
                    Schema,
                    appTypeID
                    );
                #endregion

                DataTable dt = Raltetec.Tools.DAC.DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sql, null);

                // count(*) always yields one row, so Rows[0] exists; a count of 0 gives false and
                // 2 gives true.
                if (Convert.ToInt32(dt.Rows[0][0]) == 0)
                { return false; }
                else
                { return true; }

            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "appTypeID", appTypeID);
                throw ex;
            }
        } 
        #endregion

        /// <summary>
        /// There is no DBNull check here, so a null CTRLLEVEL makes Convert.ToInt32 throw
        /// InvalidCastException. An integer with no matching RightCtrlLevel member is still cast
        /// without error.
        /// </summary>
        CACtrlLevel CreateCtrlLevel(DataRow apptypeRow)
        {
            try
            {
                CACtrlLevel caCtrlLevel = new CACtrlLevel();
                caCtrlLevel.AppTypeID = Convert.ToInt32(apptypeRow[0]);
                caCtrlLevel.CtrlLevel = (RightCtrlLevel)Convert.ToInt32(apptypeRow[1]);
                return caCtrlLevel;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
