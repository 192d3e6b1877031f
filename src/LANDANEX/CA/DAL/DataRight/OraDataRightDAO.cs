/*
 * Stores and reads data rights in Oracle through the inherited DBAccess, Schema and transaction
 * helpers; a data right row in T_CADATARIGHT ties an ACFUNCID to a scope rule in T_RUSCOPEMAIN,
 * whose items live in T_RUSCOPEITEM and, for items with MATCHTYPEID 3, whose base values live in
 * T_RUBASEVALUE. The public insert, update and delete methods open a transaction, call the private
 * save or delete helpers, and commit, or roll back and rethrow. Saving walks down the tree (rule,
 * items, base values) so that each generated parent ID can be passed to its children, and inserts
 * the data right row last. Deleting walks back up: it reads the rule ID from the data right,
 * deletes that row, then removes base values, items and the rule in one PL/SQL block. The select
 * methods rebuild the same tree from the tables or return flat menu and rule rows for a user.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using DDTek.Oracle;

using Raltetec.Tools.DAC;
using LANDANEX.CA.IDAL.DataRight;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.Model.Rule;

namespace LANDANEX.CA.DAL.DataRight
{

	/// <summary>
	/// Every SQL string here starts each table name with the inherited Schema through the {0}
	/// format item, and the "?" marks are positional parameters filled from DACParameters in the
	/// order they are added.
	/// </summary>
	internal class OraDataRightDAO : CAOraBaseDAO, IDataRightDAO
	{
		#region IDataRightDAO
		/// <summary>
		/// Creates a new rule tree and data right in one transaction; all IDs are freshly
		/// generated, so any IDs already on the arguments are overwritten.
		/// </summary>
		public void InsertUserDataRight(CADataRight dataRight, RUScopeMain scopeMain)
		{
			BeginTransaction( );//开始事务处理
			try
			{
                
				//insert数据规则
				SaveUserDataRight(dataRight, scopeMain);
				CommitTranction( );//提交

			}
			catch( Exception ex )
			{

				RollbackTranction( );

				// The null checks only guard the extra exception data; a null argument has already
				// failed inside SaveUserDataRight and landed here.
				if( dataRight != null )
				{
					AddExceptionData( this, ex, "dataRight.DataRightID", dataRight.DataRightID );
					AddExceptionData( this, ex, "dataRight.AcFuncID", dataRight.AcFuncID );
				}

				if( scopeMain != null )
				{
					AddExceptionData( this, ex, "scopeMain.ScopeRuleID", scopeMain.ScopeRuleID );
				}

				throw ex;
			}
		}

		/// <summary>
		/// Replaces the data right of dataRight.AcFuncID by deleting the old row and its whole rule
		/// tree and saving the new one inside a single transaction, so a failed save also rolls
		/// back the delete. The saved objects get new IDs rather than keeping the old ones.
		/// </summary>
		public void UpdateUserDataRight( CADataRight dataRight, RUScopeMain scopeMain)
		{
			BeginTransaction( );
			try
			{
				// dataRight is dereferenced here before any null check, so a null dataRight throws
				// at once and goes through the rollback path.
				DeleteDataAndRule(dataRight.AcFuncID);
				SaveUserDataRight(dataRight, scopeMain);
				CommitTranction( );

			}
			catch( Exception ex )
			{
				RollbackTranction( );

				if( dataRight != null )
				{
					AddExceptionData( this, ex, "dataRight.DataRightID", dataRight.DataRightID );
					AddExceptionData( this, ex, "dataRight.AcFuncID", dataRight.AcFuncID );
				}

				if( scopeMain != null )
				{
					AddExceptionData( this, ex, "scopeMain.ScopeRuleID", scopeMain.ScopeRuleID );
				}

				throw ex;
			}

		}

		/// <summary>
		/// Removes the data right for acFuncID and the rule tree it points to; if no data right
		/// exists, nothing is deleted and the commit still runs.
		/// </summary>
		public void DeleteUserDataRight(int acFuncID)
		{
			BeginTransaction();			
			try
			{	
				DeleteDataAndRule(acFuncID);
				CommitTranction();
			}
			catch( Exception ex )
			{
				RollbackTranction( );				
				AddExceptionData(this, ex, "acFuncID", acFuncID);
				throw ex;
			}
		}

		/// <summary>
		/// Removes rule trees that no T_CADATARIGHT row references any more. It opens no
		/// transaction itself, so each rule is deleted by its own PL/SQL block and the ones deleted
		/// before a failure stay deleted unless the caller wraps this in a transaction.
		/// </summary>
		public void DeleteInvalidationDataRightRule()
		{
			try
			{
				string sql = string.Format( "select scoperuleid from {0}t_ruscopeMain t where t.scoperuleid not in (select scoperuleid from {0}t_cadataright)", Schema );
				DataTable invalidationRule = DBAccess.ExecuteTextDataTable( sql, "" );
				for( int i = 0; i < invalidationRule.Rows.Count; i  ++ )
				{
					DeleteRUScopeMain(Convert.ToInt32(invalidationRule.Rows[i][0]));
				}

			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns only the first matching row as a CADataRight, or null when ACFUNCID has no data
		/// right.
		/// </summary>
		public CADataRight SelectDataRight(int acFuncID)
		{
			try
			{
				string sql = string.Format( "Select DATARIGHTID, ACFUNCID, SCOPERULEID, MANAGERID, CREATEDATE From {0}T_CADATARIGHT Where ACFUNCID = {1}", Schema, acFuncID);

				DataTable dt = DBAccess.ExecuteDataTable( CommandType.Text, sql, null, "T_CADATARIGHT" );

				CADataRight dataRight = null;

				if( dt.Rows.Count > 0 )
				{
					dataRight = CreateDataRight( dt.Rows[0] );
				}

				return dataRight;
			}
			catch( Exception ex )
			{
				AddExceptionData( this, ex, "acFuncID", acFuncID);
				throw ex;
			}
		}
     
		/// <summary>
		/// Unlike SelectDataRight, this returns a new, empty RUScopeMain rather than null when no
		/// rule is found, so callers must check ScopeRuleID or the item count instead of null.
		/// </summary>
		public RUScopeMain SelectDataRightRule( int acFuncID )
		{
			try
			{
				RUScopeMain scopeMain=new RUScopeMain();
				// The three-way join leads from the access function through its data right to the
				// rule; only the first row is used.
				string sql = string.Format( @"SELECT R.SCOPERULEID, R.SCOPERULENAME, R.REMARK, R.DATASOURCETYPEID FROM {0}T_CAACCFUNC F, {0}T_CADATARIGHT D, {0}T_RUSCOPEMAIN R
                      WHERE F.ACFUNCID=D.ACFUNCID AND D.SCOPERULEID=R.SCOPERULEID AND F.ACFUNCID={1}", Schema, acFuncID);

				DataTable dt = DBAccess.ExecuteTextDataTable(sql, "T_RUSCOPEMAIN");

                if(dt.Rows.Count>0)
				{
                    scopeMain.ScopeRuleID=GetIntFieldValue(dt.Rows[0],"SCOPERULEID");
                    scopeMain.ScopeRuleName=GetStringFieldValue(dt.Rows[0],"SCOPERULENAME");
                    scopeMain.Remark=GetStringFieldValue(dt.Rows[0],"REMARK");
                    scopeMain.DataSourceTypeID=GetIntFieldValue(dt.Rows[0],"DATASOURCETYPEID");
					sql = string.Format( "Select SCOPEITEMID, MATCHTYPEID, FIELDID, SCOPERULEID, BASEVALUE, ELEMENTCODE, DATATYPE, ISENUM, ISINCLUDE, CONDITION, SEQUENCENO From {0}T_RUSCOPEITEM Where SCOPERULEID = {1}", Schema, scopeMain.ScopeRuleID);
					DataTable dtScopeItem = DBAccess.ExecuteTextDataTable( sql, "T_RUSCOPEITEM" );
					RUScopeItem scopeItem=null;
				    RUBaseValue ruBaseValue=null;
					// One query per item, plus one more per item with MATCHTYPEID 3; a rule with 4
					// items, two of type 3, costs 1 + 1 + 2 = 4 queries in total.
					for(int i=0;i<dtScopeItem.Rows.Count;i+=1)
					{
						scopeItem=new RUScopeItem();
						
						scopeItem.ScopeItemID=GetIntFieldValue(dtScopeItem.Rows[i],"SCOPEITEMID");
						scopeItem.MatchTypeID=GetIntFieldValue(dtScopeItem.Rows[i],"MATCHTYPEID");
						scopeItem.FieldID=GetIntFieldValue(dtScopeItem.Rows[i],"FIELDID");
                        scopeItem.ScopeRuleID=GetIntFieldValue(dtScopeItem.Rows[i],"SCOPERULEID");
						scopeItem.BaseValue=GetStringFieldValue(dtScopeItem.Rows[i],"BASEVALUE");
						scopeItem.ElementCode=GetStringFieldValue(dtScopeItem.Rows[i],"ELEMENTCODE");
						scopeItem.DataType=GetStringFieldValue(dtScopeItem.Rows[i],"DATATYPE");
						scopeItem.IsEnum=GetIntFieldValue(dtScopeItem.Rows[i],"ISENUM");
						scopeItem.IsInclude=GetIntFieldValue(dtScopeItem.Rows[i],"ISINCLUDE");
						scopeItem.Condition=GetStringFieldValue(dtScopeItem.Rows[i],"CONDITION");
						scopeItem.SequenceNo=GetIntFieldValue(dtScopeItem.Rows[i],"SEQUENCENO");

						scopeMain.ScopeItems.Add(scopeItem);
						// Base values are loaded only for match type 3, matching
						// SaveUserDataRight, which also saves them only for that type.
						if(scopeItem.MatchTypeID==3)
						{
							sql = string.Format( "Select BASEVALUEID, SCOPEITEMID, BASEVALUE From {0}T_RUBASEVALUE Where SCOPEITEMID = {1}", Schema, scopeItem.ScopeItemID);
							DataTable dtBaseValue = DBAccess.ExecuteTextDataTable( sql, "T_RUBASEVALUE" );
							for(int j=0;j<dtBaseValue.Rows.Count;j+=1)
							{
								ruBaseValue=new RUBaseValue();
								
								// BASEVALUE is read as an integer here, while the item's own
								// BaseValue column is read as a string.
								ruBaseValue.BaseValue = GetIntFieldValue(dtBaseValue.Rows[j],"BASEVALUE");
								ruBaseValue.BaseValueID=GetIntFieldValue(dtBaseValue.Rows[j],"BASEVALUEID");
								ruBaseValue.ScopeItemID=GetIntFieldValue(dtBaseValue.Rows[j],"SCOPEITEMID");
								scopeItem.BaseValues.Add(ruBaseValue);
							}
						}
					}
                   
				}
				return scopeMain;
			}
			catch( Exception ex )
			{
				AddExceptionData( this, ex, "acFuncID", acFuncID);
				throw ex;
			}
		}

		/// <summary>
		/// Returns flat rows (menu, element code, condition, match type) for the menus a user may
		/// reach, each joined with its rule items if it has a data right; rows without a rule keep
		/// null item columns because of the two left joins.
		/// </summary>
		public DataTable SelectDataRight( int userID, int acctID, int menuID, string elementCode, int acctAppTypeID)
		{
			string sql;
			DataTable dt;
            try
			{
				sql="";
				// The two branches cover every acctID: a nonzero account also includes rights
				// granted with account 0, while acctID 0 uses only account-0 rights and drops
				// menus whose APPTYPEID equals acctAppTypeID.
				if(acctID!=0)
				{
					// The filter "(code of menuID) like k.code || '%'" keeps menus whose code is a
					// prefix of the target menu's code, that is the menu and its ancestors by
					// code; for a target code 0102, a row with code 01 passes and one with code
					// 0103 does not.
					sql = ""//建立关于【用户-账套-功能-主菜单】的一一对应关系，无数据规则的账户也在结果集中
                        +"\r\n                        select x.menuid, x.parentid, x.code, x.menuname, y.elementcode, y.condition, y.matchtypeid\r\n                        from\r\n                        (\r\n                          select k.*, n.datarightid, n.scoperuleid from \r\n                          (\r\n                            select u.userid, u.name as UserName, a.accrightid, a.acctid,  f.acfuncid, f.menuid, m.parentid, m.code, m.name as menuName, m.apptypeid\r\n                            from {0}t_causer u, {0}t_caaccright a, {0}t_caaccfunc f, {0}t_pubmenu m\r\n                            where u.userid=a.userid and a.accrightid=f.accrightid and f.menuid=m.menuid \r\n                              and u.userid={1} and (a.acctid={2} or a.acctid=0)\r\n                            order by u.userid, a.acctid, f.menuid\r\n                          ) k \r\n                          left join \r\n                          (\r\n                            select d.acfuncid, d.datarightid, r.scoperuleid\r\n                            from {0}T_CADATARIGHT d, {0}T_RUSCOPEMAIN r\r\n                            where d.scoperuleid=r.scoperuleid\r\n                          ) n\r\n                          on k.acfuncid = n.acfuncid\r\n                          where (select code from {0}t_pubmenu where menuid={3}) like k.code || '%'\r\n                          order by k.code\r\n                        ) x left join {0}T_RUSCOPEITEM y\r\n                        on x.scoperuleid=y.scoperuleid\r\n                        where y.elementcode=? or y.elementcode is null\r\n                        order by x.code";

				    // acctAppTypeID is not used in this branch; only the fixed format items are
				    // filled, and the "?" stays for the element-code parameter.
				    sql=string.Format(sql, Schema, userID, acctID, menuID);
				}
				else if(acctID==0)
				{
					sql="\r\n                        select x.menuid, x.parentid, x.code, x.menuname, y.elementcode, y.condition, y.matchtypeid\r\n                        from\r\n                        (\r\n                          select k.*, n.datarightid, n.scoperuleid from \r\n                          (\r\n                            select u.userid, u.name as UserName, a.accrightid, a.acctid,  f.acfuncid, f.menuid, m.parentid, m.code, m.name as menuName \r\n                            from {0}t_causer u, {0}t_caaccright a, {0}t_caaccfunc f, {0}t_pubmenu m\r\n                            where u.userid=a.userid and a.accrightid=f.accrightid and f.menuid=m.menuid \r\n                                and u.userid={1} and a.acctid=0 and m.apptypeid!={2}\r\n                            order by u.userid, a.acctid, f.menuid\r\n                          ) k \r\n                          left join \r\n                          (\r\n                            select d.acfuncid, d.datarightid, r.scoperuleid\r\n                            from {0}T_CADATARIGHT d, {0}T_RUSCOPEMAIN r\r\n                            where d.scoperuleid=r.scoperuleid\r\n                          ) n\r\n                          on k.acfuncid = n.acfuncid\r\n                          where (select code from {0}t_pubmenu where menuid={3}) like k.code || '%'\r\n                          order by k.code\r\n                        ) x left join {0}T_RUSCOPEITEM y\r\n                        on x.scoperuleid=y.scoperuleid\r\n                        where y.elementcode=? or y.elementcode is null\r\n                        order by x.code";

				    sql=string.Format(sql, Schema, userID, acctAppTypeID, menuID);
				}

				DACParameters parameter = new DACParameters();
				OracleParameter param = new OracleParameter( "@ELEMENTCODE", OracleDbType.VarChar );
				// A null elementCode is bound as DBNull; since "y.elementcode = NULL" is never
				// true in SQL, only rows without any rule item are then returned.
				param.Value = elementCode == null ? DBNull.Value : elementCode;
				parameter.Add( param );

				dt = DBAccess.ExecuteDataTable( CommandType.Text, sql, parameter, "DataRight" );
				
				return dt;
			}
			catch( Exception ex )
			{
				AddExceptionData( this, ex, "userID", userID);
				AddExceptionData( this, ex, "acctID", acctID);
				AddExceptionData( this, ex, "menuID", menuID);
				AddExceptionData( this, ex, "elementCode", elementCode);
                AddExceptionData( this, ex, "acctAppTypeID", acctAppTypeID);
                throw ex;
			}
		}
		//查询某功能节点下与某字段匹配的可用数据规则的条数
		public int SelectCountOfRuFieldInOneDatasourceTypeByMenuId( int menuId, string elementCode)
		{
			try
			{
				// Counts the fields of the data source types tied to menuId whose element code
				// matches; count always yields one row, so reading Rows[0] is safe, and a null
				// elementCode gives 0.
				string sql = string.Format( "select count(0) "
					+ "from {0}t_rudatasourcetype d, {0}t_rufield f "
					+ "where d.datasourcetypeid=f.datasourcetypeid and d.menuid={1} and f.elementcode=?", Schema, menuId);

				DACParameters parameter = new DACParameters();
				OracleParameter param = new OracleParameter( "@ELEMENTCODE", OracleDbType.VarChar );
				param.Value = elementCode == null ? DBNull.Value : elementCode;
				parameter.Add( param );

				DataTable dt = DBAccess.ExecuteDataTable( CommandType.Text, sql, parameter, "" );
				return Convert.ToInt32( dt.Rows[0][0] );
			}
			catch( Exception ex )
			{
				AddExceptionData( this, ex, "menuId", menuId);
				AddExceptionData( this, ex, "elementCode", elementCode);
				throw ex;
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Reads columns by position, so it depends on the column order DATARIGHTID, ACFUNCID,
		/// SCOPERULEID, MANAGERID, CREATEDATE used by SelectDataRight; null numeric columns keep
		/// the model's defaults.
		/// </summary>
		private CADataRight CreateDataRight(DataRow dataRow)
		{
			CADataRight dataRight = new CADataRight();
			if( dataRow[0] != DBNull.Value )
			{
				dataRight.DataRightID = Convert.ToInt32( dataRow[0] );
			}

			if( dataRow[1] != DBNull.Value )
			{
				dataRight.AcFuncID = Convert.ToInt32( dataRow[1] );
			}

			if( dataRow[2] != DBNull.Value )
			{
				dataRight.ScopeRuleID = Convert.ToInt32( dataRow[2] );
			}

			if( dataRow[3] != DBNull.Value )
			{
				dataRight.ManagerID = Convert.ToInt32( dataRow[3] );
			}

			// CREATEDATE is taken as text; a DBNull here becomes an empty string rather than
			// failing.
			dataRight.CreateDate = dataRow[4].ToString();

			return dataRight;
		}

		/// <summary>
		/// Inserts the data right row; it expects dataRight.ScopeRuleID to be set already, which
		/// SaveUserDataRight does before calling it.
		/// </summary>
		private void SaveDataRight(CADataRight dataRight)
		{
			try
			{
				// The ID and creation date are written back onto the passed object, so callers see
				// the generated values after the insert.
				dataRight.DataRightID = GetSNO("S_CADATARIGHT");
				dataRight.CreateDate = GetCurDate();
				string sql = string.Format( "Insert Into {0}T_CADATARIGHT (DATARIGHTID, ACFUNCID, SCOPERULEID, MANAGERID, CREATEDATE) Values (?, ?, ?, ?, ?)", Schema );

				DACParameters parameter = new DACParameters();
				OracleParameter param = null;

				param = new OracleParameter( "@DATARIGHTID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = dataRight.DataRightID;
				parameter.Add( param );

				param = new OracleParameter( "@ACFUNCID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = dataRight.AcFuncID;
				parameter.Add( param );

				param = new OracleParameter( "@SCOPERULEID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = dataRight.ScopeRuleID;
				parameter.Add( param );

				param = new OracleParameter( "@MANAGERID", OracleDbType.VarChar );
				param.Size = 10;
				param.Value = dataRight.ManagerID;
				parameter.Add( param );

				param = new OracleParameter( "@CREATEDATE", OracleDbType.VarChar );
				param.Size = 10;
				param.Value = dataRight.CreateDate;
				parameter.Add( param );

				DBAccess.ExecuteNonQuery( CommandType.Text, sql, parameter, false );
			}
			catch( Exception ex )
			{
				if( dataRight != null )
				{
					AddExceptionData( this, ex, "dataRight.AcFuncID", dataRight.AcFuncID );
				}

				throw ex;
			}
		}

		/// <summary>
		/// Inserts the rule header and writes the new ID from GetSNO back to
		/// ruScopeMain.ScopeRuleID, which SaveUserDataRight then hands to the items and the data
		/// right.
		/// </summary>
		private void SaveRUScopeMain(RUScopeMain ruScopeMain)
		{
			try
			{	
				ruScopeMain.ScopeRuleID = GetSNO( "S_RUSCOPEMAIN" );
				string sql = string.Format( "Insert Into {0}T_RUSCOPEMAIN (SCOPERULEID, SCOPERULENAME, REMARK, DATASOURCETYPEID) Values (?, ?, ?, ?)", Schema );

				DACParameters parameter = new DACParameters();
				OracleParameter param = null;

				param = new OracleParameter( "@SCOPERULEID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = ruScopeMain.ScopeRuleID;
				parameter.Add( param );
				param = new OracleParameter( "@SCOPERULENAME", OracleDbType.VarChar );
				param.Size = 50;
				param.Value = ruScopeMain.ScopeRuleName;
				parameter.Add( param );
			
				param = new OracleParameter( "@REMARK", OracleDbType.VarChar );
				param.Size = 200;
				param.Value = ruScopeMain.Remark;
				parameter.Add( param );

				param = new OracleParameter( "@DATASOURCETYPEID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = ruScopeMain.DataSourceTypeID;
				parameter.Add( param );
				
				DBAccess.ExecuteNonQuery( CommandType.Text, sql, parameter, false );
			}
			catch( Exception ex )
			{
				if( ruScopeMain != null )
				{
					AddExceptionData( this, ex, "ruScopeMain.ScopeRuleName", ruScopeMain.ScopeRuleName );
				}

				throw ex;
			}
		}
		/// <summary>
		/// Inserts one rule item under scopeRuleID; the item's own ScopeRuleID property is not read
		/// or updated here, only the argument is stored.
		/// </summary>
		private void SaveRUScopeItem(RUScopeItem ruScopeItem, int scopeRuleID)
		{
			try
			{	
				ruScopeItem.ScopeItemID = GetSNO( "S_RUSCOPEITEM" );
				// Every "#" in Condition is replaced by the new item ID, so a condition "f = #"
				// saved with ID 57 is stored as "f = 57"; this must run after the ID is assigned,
				// and a null Condition throws here.
				ruScopeItem.Condition = ruScopeItem.Condition.Replace("#", ruScopeItem.ScopeItemID.ToString());
				string sql = string.Format( "Insert Into {0}T_RUSCOPEITEM (SCOPEITEMID, MATCHTYPEID, FIELDID, SCOPERULEID, BASEVALUE, ELEMENTCODE, DATATYPE, ISENUM, ISINCLUDE, CONDITION, SEQUENCENO) Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", Schema );

				DACParameters parameter = new DACParameters();
				OracleParameter param = null;

				param = new OracleParameter( "@SCOPEITEMID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = ruScopeItem.ScopeItemID;
				parameter.Add( param );

				param = new OracleParameter( "@MATCHTYPEID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = ruScopeItem.MatchTypeID;
				parameter.Add( param );

				param = new OracleParameter( "@FIELDID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = ruScopeItem.FieldID;
				parameter.Add( param );

				param = new OracleParameter( "@SCOPERULEID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = scopeRuleID;
				parameter.Add( param );

				param = new OracleParameter( "@BASEVALUE", OracleDbType.VarChar );
				param.Size = 50;
				param.Value = ruScopeItem.BaseValue;
				parameter.Add( param );

				param = new OracleParameter( "@ELEMENTCODE", OracleDbType.VarChar );
				param.Size = 30;
				param.Value = ruScopeItem.ElementCode;
				parameter.Add( param );

				param = new OracleParameter( "@DATATYPE", OracleDbType.VarChar );
				param.Size = 2;
				param.Value = ruScopeItem.DataType;
				parameter.Add( param );

				param = new OracleParameter( "@ISENUM", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 1;
				param.Scale = 0;
				param.Value = ruScopeItem.IsEnum;
				parameter.Add( param );

				param = new OracleParameter( "@ISINCLUDE", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 1;
				param.Scale = 0;
				param.Value = ruScopeItem.IsInclude;
				parameter.Add( param );

				param = new OracleParameter( "@CONDITION", OracleDbType.VarChar );
				param.Size = 4000;
				param.Value = ruScopeItem.Condition;
				parameter.Add( param );

				param = new OracleParameter( "@SEQUENCENO", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 3;
				param.Scale = 0;
				param.Value = ruScopeItem.SequenceNo;
				parameter.Add( param );

				DBAccess.ExecuteNonQuery( CommandType.Text, sql, parameter, false );
			}
			catch( Exception ex )
			{
				if( ruScopeItem != null )
				{
					AddExceptionData( this, ex, "ruScopeItem.MatchTypeID", ruScopeItem.MatchTypeID );
					AddExceptionData( this, ex, "ruScopeItem.ScopeRuleID", ruScopeItem.ScopeRuleID );
				}
				throw ex;
			}
		}
		/// <summary>
		/// Inserts one base value under scopeItemID and writes the generated ID back to
		/// ruBaseValue.BaseValueID.
		/// </summary>
		private void SaveRUBaseValue(RUBaseValue ruBaseValue, int scopeItemID)
		{
			try
			{
				ruBaseValue.BaseValueID = GetSNO( "S_RUBASEVALUE" );
				string sql = string.Format( "Insert Into {0}T_RUBASEVALUE (BASEVALUEID, SCOPEITEMID, BASEVALUE) Values (?, ?, ?)", Schema );

				DACParameters parameter = new DACParameters();
				OracleParameter param = null;

				param = new OracleParameter( "@BASEVALUEID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = ruBaseValue.BaseValueID;
				parameter.Add( param );
			
				param = new OracleParameter( "@SCOPEITEMID", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = scopeItemID;
				parameter.Add( param ); 
			
				param = new OracleParameter( "@BASEVALUE", OracleDbType.Int32 );
				param.Size = 22;
				param.Precision = 22;
				param.Scale = 0;
				param.Value = ruBaseValue.BaseValue;
				parameter.Add( param );
				
				DBAccess.ExecuteNonQuery( CommandType.Text, sql, parameter, false );
			}
			catch( Exception ex )
			{
				if( ruBaseValue != null )
				{
					AddExceptionData( this, ex, "ruBaseValue.ScopeItemID", ruBaseValue.ScopeItemID );
				}
				throw ex;
			}
		}

		/// <summary>
		/// Returns the rule ID of the first data right with this ACFUNCID, or 0 when there is none,
		/// after deleting every data right row with that ACFUNCID.
		/// </summary>
		private int DeleteDataRight(int acFuncId)
		{			
			try
			{	
				int scopeRuleId = 0;
				string sql = string.Format( "select SCOPERULEID from {0}T_CADATARIGHT where acFuncId = {1}", Schema, acFuncId);
				DataTable dt=DBAccess.ExecuteDataTable(CommandType.Text, sql, null, "");
				if(dt.Rows.Count>0)
				{
					scopeRuleId=Convert.ToInt32(dt.Rows[0][0]);
				}
				// The rule ID is read before the delete because the row holding it is gone
				// afterwards.
				sql = string.Format( "Delete from {0}T_CADATARIGHT where acFuncId = {1}", Schema, acFuncId);
				DBAccess.ExecuteNonQuery(sql);
				return scopeRuleId;
			}
			catch( Exception ex )
			{
				AddExceptionData(this, ex, "acFuncId", acFuncId);
				throw ex;
			}
		}
		//此方法无条件删除数据规则，上层业务逻辑应该先确保没有其他账户继续引用这个数据规则
		private void DeleteRUScopeMain(int scopeRuleId)
		{
			try
			{
				string sql = string.Format("select SCOPEITEMID from {0}T_RUSCOPEITEM where SCOPERULEID = {1}",Schema,scopeRuleId);

				// The item IDs are needed because T_RUBASEVALUE is keyed by SCOPEITEMID, not by
				// rule.
				DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, sql,"");
				StringBuilder sb = new StringBuilder();
				//循环删除所有 T_RUSCOPEITEM的T_RuBaseValue
				for(int i=0;i<dt.Rows.Count;i+=1)
				{
					sb.Append(this.DeleteRUBaseValue(Convert.ToInt32(dt.Rows[i][0])));
				}

				sb.Append(this.DeleteRUScopeItem(scopeRuleId));

				sql = string.Format("delete from {0}T_RUSCOPEMAIN WHERE SCOPERULEID = {1}; ", Schema, scopeRuleId);
				// All collected statements run as one anonymous PL/SQL block; for rule 5 with
				// items 11 and 12 it holds two base-value deletes, then the item delete for rule
				// 5, then the rule delete, between "begin" and "end;".
				DBAccess.ExecuteNonQuery(string.Format("begin {0} {1} end;", sb.ToString(),sql));
			}
			catch( Exception ex )
			{
				AddExceptionData(this, ex, "scopeRuleId", scopeRuleId);
				throw ex;
			}
		}

		/// <summary>
		/// Builds and returns the delete statement only; nothing is executed until
		/// DeleteRUScopeMain runs the combined block.
		/// </summary>
		private string DeleteRUScopeItem(int scopeRuleId)
		{			
			try
			{
				return string.Format("delete from {0}T_RUSCOPEITEM WHERE SCOPERULEID = {1}; ", Schema, scopeRuleId);
			}
			catch( Exception ex )
			{
				AddExceptionData(this, ex, "scopeRuleId", scopeRuleId);
				throw ex;
			}
		}
		/// <summary>
		/// Like DeleteRUScopeItem, only returns statement text for the block built in
		/// DeleteRUScopeMain.
		/// </summary>
		private string DeleteRUBaseValue(int scopeItemId)
		{
			try
			{	
				return string.Format("delete from {0}t_RuBaseValue where ScopeItemId = {1}; ", Schema, scopeItemId);
			}
			catch( Exception ex )
			{
				AddExceptionData(this, ex, "scopeItemId", scopeItemId);
				throw ex;
			}
		}
		/// <summary>
		/// Deletes the data right first and then its rule tree; when no data right existed the
		/// returned ID is 0 and the rule delete is skipped.
		/// </summary>
		private void DeleteDataAndRule(int acFuncId)
		{			
			try
			{	
				int scopeRuleId = 0;
				scopeRuleId = this.DeleteDataRight(acFuncId);
				if(scopeRuleId>0)
				{
					this.DeleteRUScopeMain(scopeRuleId);
				}
			}
			catch( Exception ex )
			{
				AddExceptionData(this, ex, "acFuncId", acFuncId);
				throw ex;
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Expects the caller to hold an open transaction, as the insert and update methods do,
		/// since it runs several inserts that must succeed or fail together.
		/// </summary>
		private void SaveUserDataRight( CADataRight dataRight ,RUScopeMain scopeMain)
		{
			try
			{
				// The rule is inserted first so that its generated ID exists before the items and
				// the data right row that reference it.
				SaveRUScopeMain( scopeMain );
				dataRight.ScopeRuleID = scopeMain.ScopeRuleID;
				for ( int i = 0; i < scopeMain.ScopeItems.Count; i ++ )
				{
					// Each item receives its ID during this save, and that ID is what its base
					// values are stored under.
					SaveRUScopeItem( scopeMain.ScopeItems[i], scopeMain.ScopeRuleID );
					if(scopeMain.ScopeItems[i].MatchTypeID == 3)
					{
						for ( int j = 0; j < scopeMain.ScopeItems[i].BaseValues.Count; j ++ )
						{
							SaveRUBaseValue( scopeMain.ScopeItems[i].BaseValues[j], scopeMain.ScopeItems[i].ScopeItemID );
						}
					}
				}
				// The data right is inserted last, after its ScopeRuleID has been set to the new
				// rule ID.
				SaveDataRight( dataRight );
			}
			catch( Exception ex )
			{				
				// A null dataRight makes this line throw a NullReferenceException of its own,
				// which replaces the original exception.
				AddExceptionData( this, ex, "dataRight.AcFuncID", dataRight.AcFuncID );
				throw ex;
			}
		}

		#endregion
		
		/// <summary>
		/// Returns 0 unless exactly one menu has this code, so both no match and several matches
		/// give 0.
		/// </summary>
		public int GetMenuID( string menuCode )
		{
			try
			{
				int menuId = 0;
				string sql = string.Format( "Select menuid from {0}t_pubmenu where code=?", Schema);

				DACParameters parameter = new DACParameters();
				OracleParameter param = new OracleParameter( "@CODE", OracleDbType.VarChar );
				param.Value = menuCode == null ? DBNull.Value : menuCode;
				parameter.Add( param );

				DataTable dt = DBAccess.ExecuteDataTable( CommandType.Text, sql, parameter, "t_pubmenu");
				if( dt.Rows.Count == 1)
				{
					menuId =Convert.ToInt32(dt.Rows[0][0].ToString());
				}

				return menuId;
			}
			catch( Exception ex )
			{
				AddExceptionData( this, ex, "menuCode", menuCode);
				throw ex;
			}
		}

		#region IDataRightDAO 成员

		/// <summary>
		/// Exposes the inherited Schema through the interface; it is the same prefix placed before
		/// every table name in this class's SQL.
		/// </summary>
		string IDataRightDAO.Schema
		{
			get
			{
				return Schema;
			}
		}


		#endregion
	}
}
