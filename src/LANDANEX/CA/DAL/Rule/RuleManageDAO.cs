/*
 * Loads and saves data-right rule settings: a data source type row in T_RUDATASOURCETYPE, tied to
 * a menu and in some queries an account, and its field rows in T_RUFIELD. Read methods build SQL
 * with string.Format, put the Schema prefix in front of each table name, and map the DataTable
 * rows into model objects. Public write methods call BeginTransaction on DBAccess, run private
 * helpers that open no transaction of their own, and then commit, or roll back if anything throws.
 * The helpers take new keys from GetSNO on named sequences and write them back onto the objects
 * passed in. Errors are tagged with AddExceptionData in several places and then thrown again.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Raltetec.Tools.DAC;
using System.Data;
using LANDANEX.Framework.DTO;
using LANDANEX.CA.IDAL.Rule;
using DDTek.Oracle;

namespace LANDANEX.CA.DAL.Rule
{
    /// <summary>
    /// Schema, DBAccess, GetIntFieldValue, GetStringFieldValue, GetSNO and AddExceptionData are not
    /// declared in this non-partial class, so they come from CAOraBaseDAO.
    /// </summary>
    class RuleManageDAO: CAOraBaseDAO, IRuleManageDAO
    {
        /// <summary>
        /// Returns null when the menu has no type row. The account column is neither filtered on
        /// nor read, so with several rows for one menu the result depends on which row comes back
        /// first. The two-argument SelectRuDataSourceTypeByMenuId instead filters by account and
        /// returns an empty object rather than null.
        /// </summary>
        public LANDANEX.CA.Model.Rule.RUDataSourceType SelectRUDataSourceTypeByMenuID(int menuID)
        {
            try
            {
                LANDANEX.CA.Model.Rule.RUDataSourceType retValue=null;
                // Schema is put directly in front of the table name, so it must already hold any
                // separator it needs: a Schema of "X." gives X.t_rudatasourcetype. menuID is an
                // int, so only digits reach the SQL.
                string strSQL=string.Format("select * from {0}t_rudatasourcetype where menuid={1}",this.Schema,menuID);
                DataTable dt=DBAccess.ExecuteTextDataTable(strSQL,"");
                // Only the first row is used, even if the query returns more than one.
                if(dt.Rows.Count>0)
                {
                    retValue=new LANDANEX.CA.Model.Rule.RUDataSourceType();
                    retValue.DataSourceTypeID=GetIntFieldValue(dt.Rows[0],"DataSourceTypeID");
                    retValue.DataSourceTypeName=GetStringFieldValue(dt.Rows[0],"DataSourceTypeName");
                    // MenuID comes from the argument and not from the row, because the WHERE
                    // clause already guarantees they match.
                    retValue.MenuID=menuID;

                    // The fields are looked up with the key just read, so this second query
                    // depends on the first one finding a row. strSQL and dt are reused for it.
                    strSQL = string.Format("select * from {0}t_rufield f where f.datasourcetypeid = {1}",this.Schema, retValue.DataSourceTypeID);
                    dt = DBAccess.ExecuteTextDataTable(strSQL, "");
                    LANDANEX.CA.Model.Rule.RUField ruField=null;
                    for(int i=0;i<dt.Rows.Count;i++)
                    {
                        ruField=new LANDANEX.CA.Model.Rule.RUField();
                        ruField.FieldID=GetIntFieldValue(dt.Rows[i],"FieldID");
                        ruField.DataSourceTypeID=GetIntFieldValue(dt.Rows[i],"DataSourceTypeID");
                        ruField.ColumnCode=GetStringFieldValue(dt.Rows[i],"ColumnCode");
                        ruField.ElementCode=GetStringFieldValue(dt.Rows[i],"ElementCode");
                        ruField.ElementName=GetStringFieldValue(dt.Rows[i],"ElementName");
                        ruField.IsEnum=GetIntFieldValue(dt.Rows[i],"IsEnum");
                        ruField.DataType=GetStringFieldValue(dt.Rows[i],"DataType");
                        retValue.RuFields.Add(ruField);
                    }
                }
                return retValue;
             }
            catch (Exception ex)
            {
                this.AddExceptionData(this, ex, "menuID", menuID);
                throw ex;
            }
        }
        /// <summary>
        /// Returns every match type ordered by id, or an empty list when the table is empty.
        /// </summary>
        public List<LANDANEX.CA.Model.Rule.RUMatchType> SelectRUMatchTypes()
        {
            try
            {
                string strSQL = string.Format("select * from {0}t_rumatchtype order by Matchtypeid", this.Schema);
                DataTable dt=DBAccess.ExecuteTextDataTable(strSQL,"");
                List<LANDANEX.CA.Model.Rule.RUMatchType> matchTypes = new  List<LANDANEX.CA.Model.Rule.RUMatchType>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    matchTypes.Add(GetRUMatchType(dt.Rows[i]));
                }
                return matchTypes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the element codes of every field under every type attached to the menu. There is
        /// no account filter, so the same code can appear more than once. A NULL code comes back as
        /// an empty string, because DBNull.ToString() returns "".
        /// </summary>
        public List<string> SelectAllElementCodesOfDataRightFieldInOneMenu(int menuId)
        {
            try
            {
                string strSQL = string.Format(@"select f.elementcode from {0}t_rudatasourcetype d, {0}t_rufield f where d.datasourcetypeid=f.datasourcetypeid and d.menuid={1}", this.Schema, menuId);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSQL, null, "");
                List<string> returnValue = new List<string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    returnValue.Add(dt.Rows[i][0].ToString());
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                this.AddExceptionData(this,ex,"menuId",menuId);
                throw ex;
            }
        }
        /// <summary>
        /// Runs the whole batch in one transaction, so an error on any item rolls back the items
        /// before it. Each item goes through UpdateOneRuDataSourceType: an id not yet in the table
        /// leads to an insert of the type and its fields, and an existing id leads to a resync of
        /// its fields. Unlike the single-item overload, nothing is first deleted by menu and
        /// account.
        /// </summary>
        public void UpdateDataSourceType(List<LANDANEX.CA.Model.Rule.RUDataSourceType> ruDataSourceType)
        {
            // BeginTransaction runs before the try block, so if it throws, no rollback is
            // attempted.
            DBAccess.BeginTransaction();
            try
            {
                for (int i = 0; i < ruDataSourceType.Count; i++)
                {
                    UpdateOneRuDataSourceType(ruDataSourceType[i]);
                }
                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Never returns null. When no row matches, the result keeps its default values and its
        /// RuFields is left as constructed. Columns are read by position, so the SELECT list order
        /// must stay id, name, menu id, account id. A NULL numeric column leaves the property at
        /// its default, and a NULL name becomes "".
        /// </summary>
        public LANDANEX.CA.Model.Rule.RUDataSourceType SelectRuDataSourceTypeByMenuId(int menuID, int acctID)
        {
            try
            {
                string sqlStr = string.Format("Select DATASOURCETYPEID, DATASOURCETYPENAME, MENUID, ACCTID From {0}T_RUDATASOURCETYPE Where MENUID = {1} and ACCTID={2}",
                    this.Schema, menuID, acctID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, sqlStr, null, "T_RUDATASOURCETYPE");
                LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType = new LANDANEX.CA.Model.Rule.RUDataSourceType();
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][0] != DBNull.Value)
                    {
                        ruDataSourceType.DataSourceTypeID = Convert.ToInt32(dt.Rows[0][0]);
                    }
                    ruDataSourceType.DataSourceTypeName = dt.Rows[0][1].ToString();
                    if (dt.Rows[0][2] != DBNull.Value)
                    {
                        ruDataSourceType.MenuID = Convert.ToInt32(dt.Rows[0][2]);
                    }
                    if (dt.Rows[0][3] != DBNull.Value)
                    {
                        ruDataSourceType.AcctID = Convert.ToInt32(dt.Rows[0][3]);
                    }
                    // Replaces RuFields with a fresh list from SelectRuFields instead of adding to
                    // the existing one.
                    ruDataSourceType.RuFields = SelectRuFields(ruDataSourceType.DataSourceTypeID);
                }
                return ruDataSourceType;
            }
            catch (Exception ex)
            {
                this.AddExceptionData(this, ex, "menuID", menuID);
                throw ex;
            }
        }
        #region IRuleManageDAO 成员

        /// <summary>
        /// Replaces the rule for this menu and account. The delete must come first. Example: type 7
        /// exists for menu 5 and account 1, and the caller passes id 7. DeleteRule removes 7 and
        /// its fields, the count check in UpdateOneRuDataSourceType then finds no id 7, and the
        /// type and every field are inserted again under new sequence ids, which are written back
        /// onto the object passed in. If the passed id still exists after the delete, its fields
        /// are resynced instead.
        /// </summary>
        public void UpdateDataSourceType(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType)
        {
            DBAccess.BeginTransaction();
            try
            {
                DeleteRule(ruDataSourceType);
                UpdateOneRuDataSourceType(ruDataSourceType);
                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Applies field edits one by one. A field whose ElementName is "DELETE" marks a removal by
        /// ElementCode, and every other field is inserted as a new row. If the passed type id is
        /// not in the table, a type row is inserted first, without fields. Otherwise the type is
        /// looked up by menu and account, and the passed id is ignored. A type left with no fields
        /// is deleted at the end.
        /// </summary>
        public void UpdateDataRuField(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType)
        {
            DBAccess.BeginTransaction();
            try
            {
                int dataSourceTypeID=0;
                string strSQL = string.Format("SELECT COUNT(0) FROM {0}T_RUDATASOURCETYPE t WHERE T.DATASOURCETYPEID={1}",
                    this.Schema, ruDataSourceType.DataSourceTypeID);
                // AddOneDataSourceType inserts only the type row and returns its new sequence id.
                // The fields are written by the loop below.
                if (DBAccess.GetInteger(strSQL) == 0)
                {
                    dataSourceTypeID = AddOneDataSourceType(ruDataSourceType);
                }
                else
                {
                    // The first type for the menu and account is used. If there is none,
                    // dataSourceTypeID stays 0, and the transaction commits without any change.
                    strSQL = string.Format("select DATASOURCETYPEID from {0}T_RUDATASOURCETYPE where menuId={1} and acctid={2}",
                        this.Schema,ruDataSourceType.MenuID,ruDataSourceType.AcctID);
                    DataTable dtResult=DBAccess.ExecuteDataTable(CommandType.Text, strSQL, "");
                    if (dtResult.Rows.Count > 0)
                    {
                        dataSourceTypeID = Convert.ToInt32(dtResult.Rows[0][0]);
                    }
                }
                if(dataSourceTypeID!=0)
                {
                    for (int i = 0; i < ruDataSourceType.RuFields.Count;i++)
                    {
                        // Exact, case-sensitive string comparison: only the literal "DELETE" marks
                        // a field for removal.
                        if (ruDataSourceType.RuFields[i].ElementName == "DELETE")
                        {
                            DeleteOneRuField(ruDataSourceType.RuFields[i], dataSourceTypeID);
                        }
                        else
                        {
                            // Always creates a new row with a new FieldID. Nothing checks for
                            // duplicates, so an element code already stored for this type gets a
                            // second row.
                            InsertOneRuField(ruDataSourceType.RuFields[i], dataSourceTypeID);
                        }
                    }
                    // Once the edits are applied, a type with no fields left is removed, so no
                    // empty type row remains.
                    strSQL = string.Format("SELECT COUNT(0) FROM {0}t_rufield t WHERE T.DATASOURCETYPEID={1}",
                        this.Schema, dataSourceTypeID);
                    if (DBAccess.GetInteger(strSQL) == 0)
                    {
                        strSQL = string.Format("DELETE FROM {0}T_RUDATASOURCETYPE where DataSourceTypeId={1}",this.Schema,dataSourceTypeID);
                        DBAccess.ExecuteNonQuery(strSQL);
                    }
                }
                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Counts how many t_ruscopeitem rows refer to the field; 0 means no scope item uses it.
        /// </summary>
        public int SelectRuleFieldUsingCount(LANDANEX.CA.Model.Rule.RUField rufield)
        {
            try
            {
                string strSQL = string.Format("select count(0) from {0}t_ruscopeitem c where c.fieldid={1}", this.Schema, rufield.FieldID);
                return DBAccess.GetInteger(strSQL);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps sourceelement to columnname for the columns flagged isright=1 in the voucher
        /// display of the menu's main bill type. If the menu has no mainbilltypeid, the comparison
        /// with NULL matches nothing and the map is empty. SortedDictionary keeps the keys in
        /// ordinal-free default string order.
        /// </summary>
        public SortedDictionary<string, string> SelectCurElement(int menuID)
        {
            try
            {
                SortedDictionary<string, string> returnValue = new SortedDictionary<string, string>();
                string strSQL = string.Format(@"select c.sourceelement, c.columnname from {0}t_dictablecolumn c where c.columnid in (select v.columnid from {0}t_vmvouchermainshow v where v.voucherid=(select m.mainbilltypeid from {0}t_pubmenu m where m.menuid={1}) and v.isright=1)", 
                    this.Schema, menuID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text,strSQL, null, "T_Rule");
                string tempkey = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tempkey = GetStringFieldValue(dt.Rows[i], "sourceelement");
                    // SortedDictionary.Add throws on a duplicate key, so the first column found
                    // for each source element wins and later ones are skipped.
                    if (!returnValue.ContainsKey(tempkey))
                    {
                        returnValue.Add(GetStringFieldValue(dt.Rows[i], "sourceelement"), GetStringFieldValue(dt.Rows[i], "columnname"));
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the menus that carry a main bill type, plus their ancestor folders. A folder
        /// qualifies when its 2-, 4- or 6-character code is a prefix of such a menu's code; for
        /// example folder "01" sits above "0102" and "010203". Ordering by code puts each folder
        /// before its children. The inner subqueries use t_pubmenu without the apptypeid filter.
        /// </summary>
        public List<LANDANEX.Framework.DTO.PubMenu> SelectMenusForDataRightRule(LANDANEX.CA.Model.CA.CACtrlLevel caCtrlLevel)
        {
            try
            {
                // In Oracle, substr with start 0 behaves like start 1, so substr(code,0,4) of
                // "010203" is "0102". The mainbilltypeid null / not null conditions keep the two
                // halves of UNION ALL apart, so no row appears twice. Folder rows are not required
                // to have a name or appsystem=1. ORDER BY applies to the whole union.
                string strSQL = string.Format(@"select menuid,apptypeid,code,name,parentid
                            from {0}t_pubmenu 
                            where apptypeid={1} and 
(
(length(code)=2 and substr(code,0,2) in (select distinct substr(code,0,2) from {0}t_pubmenu where name is not null and appsystem=1 and (mainbilltypeid is not null)))
or (length(code)=4 and substr(code,0,4) in (select distinct substr(code,0,4) from {0}t_pubmenu where name is not null and appsystem=1 and (mainbilltypeid is not null)))
or (length(code)=6 and substr(code,0,6) in (select distinct substr(code,0,6) from {0}t_pubmenu where name is not null and appsystem=1 and (mainbilltypeid is not null)))
)
                            and mainbilltypeid is null
                            union all
                            select menuid,apptypeid,code,name,parentid
                            from {0}t_pubmenu 
                            where apptypeid={1} and name is not null and appsystem=1 and (mainbilltypeid is not null)
                            order by code",this.Schema,caCtrlLevel.AppTypeID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSQL, null, "");
                List<LANDANEX.Framework.DTO.PubMenu> pubMenus = new List<PubMenu>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pubMenus.Add(CreatePubMenu(dt.Rows[i]));
                }
                return pubMenus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads columns by position, so it matches only a SELECT list in the order menuid,
        /// apptypeid, code, name, parentid. NULL numbers leave the defaults in place, and a NULL
        /// code or name becomes "".
        /// </summary>
        private PubMenu CreatePubMenu(DataRow menuRow)
        {
            PubMenu returnValue = new PubMenu();
            if (menuRow[0] != DBNull.Value)
            {
                returnValue.MenuID = Convert.ToInt32(menuRow[0]);
            }
            if (menuRow[1] != DBNull.Value)
            {
                returnValue.ApptypeID = Convert.ToInt32(menuRow[1]);
            }
            returnValue.Code = menuRow[2].ToString();
            returnValue.Name = menuRow[3].ToString();
            if (menuRow[4] != DBNull.Value)
            {
                returnValue.ParentID = Convert.ToInt32(menuRow[4]);
            }
            return returnValue;
        }

        /// <summary>
        /// MatchTypeName goes through ToString on the raw value, so a NULL name becomes "". The
        /// other columns are read with GetIntFieldValue.
        /// </summary>
        private LANDANEX.CA.Model.Rule.RUMatchType GetRUMatchType(DataRow dr)
        {
            LANDANEX.CA.Model.Rule.RUMatchType retValue = new LANDANEX.CA.Model.Rule.RUMatchType();
            retValue.MatchTypeID = GetIntFieldValue(dr, "MatchTypeID");
            retValue.MatchTypeName = dr["MatchTypeName"].ToString();
            retValue.IsEnum = GetIntFieldValue(dr, "IsEnum");
            retValue.MatchTypeAppScope = GetIntFieldValue(dr, "MatchTypeAppScope");
            return retValue;
        }

        /// <summary>
        /// Runs the same per-item loop as UpdateDataSourceType(List) but opens no transaction, so
        /// any commit or rollback is up to the caller.
        /// </summary>
        private void SaveRule(List<LANDANEX.CA.Model.Rule.RUDataSourceType> ruDataSourceType)
        {
            try
            {
                for(int i=0;i<ruDataSourceType.Count;i++)
                {
                    UpdateOneRuDataSourceType(ruDataSourceType[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Empties both tables for the schema, whatever the menu or account. Fields are removed
        /// before types, so no field is ever left pointing at a type that is already gone.
        /// </summary>
        private void DeleteRule()
        {
            try
            {
                string strSQL = string.Format("Delete From {0}T_RUFIELD", this.Schema);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSQL, null,false);
                strSQL = string.Format("Delete From {0}T_RUDATASOURCETYPE", this.Schema);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSQL, null,false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes only the first type found for the menu and account, together with its
        /// fields. Nothing happens if that pair has none.
        /// </summary>
        private void DeleteRule(LANDANEX.CA.Model.Rule.RUDataSourceType ruData) {
            try {
                // Only the first row is used. Other types with the same menu and account are not
                // touched.
                string strSQL = string.Format("select DATASOURCETYPEID from {0}T_RUDATASOURCETYPE where menuId={1} and acctid={2}",
                    this.Schema,ruData.MenuID,ruData.AcctID);
                DataTable dtResult = DBAccess.ExecuteDataTable(CommandType.Text, strSQL, "");
                if (dtResult.Rows.Count > 0) {
                    int dataSourceTypeId = Convert.ToInt32(dtResult.Rows[0][0]);
                    // The type's fields are removed before the type itself, as in the
                    // parameterless overload.
                    strSQL = string.Format("Delete From {0}T_RUFIELD where DATASOURCETYPEID={1}", this.Schema, dataSourceTypeId);
                    DBAccess.ExecuteNonQuery(CommandType.Text, strSQL, null, false);
                    strSQL = string.Format("Delete From {0}T_RUDATASOURCETYPE where DATASOURCETYPEID={1}", this.Schema, dataSourceTypeId);
                    DBAccess.ExecuteNonQuery(CommandType.Text, strSQL, null, false);        
                }
            }
            catch (Exception ex) {
                throw ex;
            }
        
        }
        /// <summary>
        /// Returns an empty list, never null, when the type has no fields.
        /// </summary>
        private List<LANDANEX.CA.Model.Rule.RUField> SelectRuFields(int ruDataSourceTypeID)
        {
            try
            {
                List<LANDANEX.CA.Model.Rule.RUField> ruFields = new List<LANDANEX.CA.Model.Rule.RUField>();
                string strSQL = string.Format(@"Select FIELDID, DATASOURCETYPEID, COLUMNCODE, ELEMENTCODE, ELEMENTNAME, ISENUM, DATATYPE From {0}T_RUFIELD Where DATASOURCETYPEID = {1}", 
                    this.Schema, ruDataSourceTypeID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSQL, null, "T_RUFIELD");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    LANDANEX.CA.Model.Rule.RUField ruField = new LANDANEX.CA.Model.Rule.RUField();
                    ruField.FieldID = GetIntFieldValue(dt.Rows[i], "FieldID");
                    ruField.DataSourceTypeID = GetIntFieldValue(dt.Rows[i], "DataSourceTypeID");
                    ruField.ColumnCode = GetStringFieldValue(dt.Rows[i], "ColumnCode");
                    ruField.ElementCode = GetStringFieldValue(dt.Rows[i], "ElementCode");
                    ruField.ElementName = GetStringFieldValue(dt.Rows[i], "ElementName");
                    ruField.IsEnum = GetIntFieldValue(dt.Rows[i], "IsEnum");
                    ruField.DataType = GetStringFieldValue(dt.Rows[i], "DataType");
                    ruFields.Add(ruField);
                }
                return ruFields;
            }
            catch (Exception ex)
            {
                this.AddExceptionData(this, ex, "ruDataSourceTypeID", ruDataSourceTypeID);
                throw ex;
            }
        }

        

        /// <summary>
        /// Chooses between an insert and a sync by whether the type id exists. A new object, for
        /// example one with id 0, gets a new sequence id and is inserted with all its fields. For
        /// an existing id, only the fields are synced, and the type's name is not updated.
        /// </summary>
        private void UpdateOneRuDataSourceType(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType)
        {
            try
            {
                string strSQL = string.Format("SELECT COUNT(0) FROM {0}T_RUDATASOURCETYPE t WHERE T.DATASOURCETYPEID={1}", 
                    this.Schema,ruDataSourceType.DataSourceTypeID);
                if(DBAccess.GetInteger(strSQL)==0)
                {
                    InsertOneDataSourceType(ruDataSourceType);
                }
                else
                {
                    UpdateRuField(ruDataSourceType);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts only the type row, with a new id from S_RUDATASOURCETYPE, and returns that id.
        /// Unlike InsertOneDataSourceType, it writes no fields. The ? placeholders are filled in
        /// the order the parameters are added, so that order must match the column list.
        /// </summary>
        private int AddOneDataSourceType(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType)
        {
            try
            {
                // The new id is set on the caller's object before the insert runs, so the object
                // holds it even if the insert then fails.
                ruDataSourceType.DataSourceTypeID=GetSNO("S_RUDATASOURCETYPE");
                string strSQL = string.Format(@"Insert Into {0}T_RUDATASOURCETYPE (DATASOURCETYPEID, DATASOURCETYPENAME, MENUID, ACCTID) Values (?, ?, ?, ?)",this.Schema);
                DACParameters para = new DACParameters();
                OracleParameter oraP = null;
                oraP = new OracleParameter("@DATASOURCETYPEID", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 22;
                oraP.Scale = 0;
                oraP.Value = ruDataSourceType.DataSourceTypeID;
                para.Add(oraP);

                oraP = new OracleParameter("@DATASOURCETYPENAME", OracleDbType.VarChar2);
                oraP.Size = 50;
                oraP.Value = ruDataSourceType.DataSourceTypeName;
                para.Add(oraP);

                oraP = new OracleParameter("@MENUID", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 9;
                oraP.Scale = 0;
                oraP.Value = ruDataSourceType.MenuID;
                para.Add(oraP);

                oraP = new OracleParameter("@ACCTID", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 9;
                oraP.Scale = 0;
                oraP.Value = ruDataSourceType.AcctID;
                para.Add(oraP);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSQL, para,false);
                return ruDataSourceType.DataSourceTypeID;
            }
            catch (Exception ex)
            {
                this.AddExceptionData(this, ex, "DataSourceTypeID", ruDataSourceType.DataSourceTypeID);
                throw ex;
            }
        }
        /// <summary>
        /// Same type insert as AddOneDataSourceType, followed by one InsertOneRuField call for each
        /// field under the new id. Every field therefore gets a new FieldID, whatever it held
        /// before.
        /// </summary>
        private void InsertOneDataSourceType(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType)
        {
            try
            {
                ruDataSourceType.DataSourceTypeID = GetSNO("S_RUDATASOURCETYPE");
                string strSQL = string.Format(@"Insert Into {0}T_RUDATASOURCETYPE (DATASOURCETYPEID, DATASOURCETYPENAME, MENUID, ACCTID) Values (?, ?, ?, ?)", this.Schema);
                DACParameters para = new DACParameters();
                OracleParameter oraP = null;
                oraP = new OracleParameter("@DATASOURCETYPEID", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 22;
                oraP.Scale = 0;
                oraP.Value = ruDataSourceType.DataSourceTypeID;
                para.Add(oraP);

                oraP = new OracleParameter("@DATASOURCETYPENAME", OracleDbType.VarChar2);
                oraP.Size = 50;
                oraP.Value = ruDataSourceType.DataSourceTypeName;
                para.Add(oraP);

                oraP = new OracleParameter("@MENUID", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 9;
                oraP.Scale = 0;
                oraP.Value = ruDataSourceType.MenuID;
                para.Add(oraP);

                oraP = new OracleParameter("@ACCTID", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 9;
                oraP.Scale = 0;
                oraP.Value = ruDataSourceType.AcctID;
                para.Add(oraP);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSQL, para,false);

                
                for(int i=0;i<ruDataSourceType.RuFields.Count;i++)
                {
                    InsertOneRuField(ruDataSourceType.RuFields[i],ruDataSourceType.DataSourceTypeID);
                }
            }
            catch (Exception ex)
            {
                this.AddExceptionData(this, ex, "DataSourceTypeID", ruDataSourceType.DataSourceTypeID);
                throw ex;
            }
        }
       
        /// <summary>
        /// Always takes a new FieldID from S_RUFIELD and overwrites ruField.FieldID. The
        /// DATASOURCETYPEID column is filled from the argument, and ruField.DataSourceTypeID is
        /// left unchanged. Parameters are added in the same order as the column list, because the ?
        /// placeholders are positional.
        /// </summary>
        private void InsertOneRuField(LANDANEX.CA.Model.Rule.RUField ruField,int ruDataSourceTypeID)
        {
            try
            {
                ruField.FieldID = GetSNO("S_RUFIELD");
                string strSQL = string.Format(@"Insert Into {0}T_RUFIELD (FIELDID, DATASOURCETYPEID, COLUMNCODE, ELEMENTCODE, ELEMENTNAME, ISENUM, DATATYPE) Values (?, ?, ?, ?, ?, ?, ?)",this.Schema);
                DACParameters para = new DACParameters();
                OracleParameter oraP = null;
                oraP = new OracleParameter("@FIELDID", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 22;
                oraP.Scale = 0;
                oraP.Value = ruField.FieldID;
                para.Add(oraP);

                oraP = new OracleParameter("@DATASOURCETYPEID", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 22;
                oraP.Scale = 0;
                oraP.Value = ruDataSourceTypeID;
                para.Add(oraP);

                oraP = new OracleParameter("@COLUMNCODE", OracleDbType.VarChar2);
                oraP.Size = 50;
                oraP.Value = ruField.ColumnCode;
                para.Add(oraP);

                oraP = new OracleParameter("@ELEMENTCODE", OracleDbType.VarChar2);
                oraP.Size = 30;
                oraP.Value = ruField.ElementCode;
                para.Add(oraP);

                oraP = new OracleParameter("@ELEMENTNAME", OracleDbType.VarChar2);
                oraP.Size = 50;
                oraP.Value = ruField.ElementName;
                para.Add(oraP);

                oraP = new OracleParameter("@ISENUM", OracleDbType.Number);
                oraP.Size = 22;
                oraP.Precision = 1;
                oraP.Scale = 0;
                oraP.Value = ruField.IsEnum;
                para.Add(oraP);

                oraP = new OracleParameter("@DATATYPE", OracleDbType.VarChar2);
                oraP.Size = 2;
                oraP.Value = ruField.DataType;
                para.Add(oraP);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSQL, para,false);

            }
            catch (Exception ex)
            {
                this.AddExceptionData(this, ex, "ruDataSourceTypeID", ruDataSourceTypeID.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// Removes every field of the type that has this ElementCode, so duplicates go together. A
        /// null code is sent as DBNull, and since "ElementCode = NULL" matches no row in SQL,
        /// nothing is deleted.
        /// </summary>
        private void DeleteOneRuField(LANDANEX.CA.Model.Rule.RUField ruField, int ruDataSourceTypeID)
        {
            try
            {
                string strSQL = string.Format(
                    "Delete from {0}T_RUFIELD Where DataSourceTypeId={1} and ElementCode=?",
                    this.Schema, ruDataSourceTypeID); 
                DACParameters para = new DACParameters();
                OracleParameter oraP = new OracleParameter("@ELEMENTCODE", OracleDbType.VarChar2);
                oraP.Size = 30;
                oraP.Value = (object)ruField.ElementCode ?? DBNull.Value;
                para.Add(oraP);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSQL, para, false);
            }
            catch (Exception ex)
            {
                this.AddExceptionData(this, ex, "ruDataSourceTypeID", ruDataSourceTypeID.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// Syncs the stored fields with the list by FieldID. Rows of the type whose id is not in
        /// the list are deleted, and list entries whose id is not found are inserted. Existing rows
        /// keep their column values. Example: the table holds 10, 11 and 12, and the list holds 11
        /// plus a new field with FieldID 0. Rows 10 and 12 are deleted, 11 stays, and the new field
        /// is inserted with a fresh id.
        /// </summary>
        private void UpdateRuField(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType)
        {
            string strSQL = "";
            // An empty list would produce "not in ()", which is not valid SQL, so this case
            // deletes all of the type's fields directly and returns.
            if(ruDataSourceType.RuFields.Count==0)
            {
                strSQL = string.Format("delete from {0}t_rufield t where t.datasourcetypeid={1}", this.Schema, ruDataSourceType.DataSourceTypeID);
                DBAccess.ExecuteNonQuery(strSQL);
                return;
            }
            StringBuilder strSBOfFieldID = new StringBuilder();
            strSBOfFieldID.Append("delete from ").Append(this.Schema).Append("t_rufield ");
            strSBOfFieldID.Append("where datasourcetypeid = ").Append(ruDataSourceType.DataSourceTypeID).Append(" And fieldid not in (");
            for (int i = 0; i < ruDataSourceType.RuFields.Count; i++)
            {
                strSBOfFieldID.Append(ruDataSourceType.RuFields[i].FieldID).Append(",");
            }
            // Drops the trailing comma: "10,11," becomes "10,11)".
            strSBOfFieldID.Remove(strSBOfFieldID.Length-1,1).Append(")");
            DBAccess.ExecuteNonQuery(strSBOfFieldID.ToString());
            for(int i=0;i<ruDataSourceType.RuFields.Count;i++)
            {
                // The existence check looks at t_rufield across all types, not only this one. A
                // list FieldID that belongs to another type is therefore neither inserted nor
                // moved.
                strSQL = string.Format("select count(0) from {0}t_rufield t where t.fieldid ={1}", this.Schema, ruDataSourceType.RuFields[i].FieldID);
                if (DBAccess.GetInteger(strSQL) == 0)
                {
                    InsertOneRuField(ruDataSourceType.RuFields[i], ruDataSourceType.DataSourceTypeID);
                }
            }
        }
    }
}
