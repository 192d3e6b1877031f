/*
 * Stand-in for the back-end server that the EI services reach (not to be had here). It performs
 * the services the CA forms call on tables it keeps in an XML file; the file's path is the
 * setting "EIDataFile" in the host's .config (relative to the program's folder; default
 * cahy-tables.xml). Each call reads the file and writes it back when something changed.
 *
 * Tables: CAHY01 consumption codes and CAHY51 product codes (key CBHY_CODE, VERSION_NO counted up
 * on each update and checked on update and delete); CAHY03 consumption records, written by
 * cahy02_ins and cahy03_ins and read by cahy03_inq, and CAHY52 accumulated consumption (key code,
 * unit, furnace, date, crew; a record keeps the version of the code it was entered with);
 * CAHY05 month-end allocations (key code, unit, month). Dates are kept as yyyyMMdd and answered
 * as yyyy-MM-dd. An error answers flag -1 with its message; success answers flag 0.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EI
{
    internal static class BackEnd
    {
        private static readonly string[] RecordKey = { "CBHY_CODE", "WHOLE_BACKLOG_CODE", "CUST_MAT_NO", "SHIFT_DATE", "CREW_ID" };

        /// <summary>The columns of a code list (*_inqc).</summary>
        private static readonly string[] CodeList = { "CBHY_CODE", "CBHY_CODE_NAME", "UNIT", "UNIT_PRICE", "VERSION_NO" };

        private static readonly Dictionary<string, string> Tables = new Dictionary<string, string>
        {
            ["CAHY01"] = "CBHY_CODE,CBHY_CODE_NAME,UNIT,UNIT_PRICE,ERP_FLAG,MAT_CODE,REC_REVISOR,REC_REVISE_TIME,VERSION_NO",
            ["CAHY51"] = "CBHY_CODE,CBHY_CODE_NAME,UNIT,UNIT_PRICE,REC_REVISOR,REC_REVISE_TIME,VERSION_NO",
            ["CAHY03"] = "CBHY_CODE,CBHY_CODE_NAME,WHOLE_BACKLOG_CODE,CUST_MAT_NO,SHIFT_DATE,CREW_ID,SHIFT_ID,AMOUNT,UNIT,UNIT_PRICE,VERSION_NO,REC_CREATOR,REC_REVISOR,REC_REVISE_TIME",
            ["CAHY52"] = "CBHY_CODE,CBHY_CODE_NAME,WHOLE_BACKLOG_CODE,CUST_MAT_NO,SHIFT_DATE,CREW_ID,SHIFT_ID,AMOUNT,UNIT,UNIT_PRICE,VERSION_NO,REC_CREATOR,REC_REVISOR,REC_REVISE_TIME",
            ["CAHY05"] = "CBHY_CODE,WHOLE_BACKLOG_CODE,SHIFT_DATE,AMOUNT,REC_CREATOR,REC_REVISE_TIME",
        };

        private static string DataFile
        {
            get
            {
                string setting = ConfigurationManager.AppSettings["EIDataFile"];
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(setting) ? "cahy-tables.xml" : setting);
            }
        }

        internal static EIInfo Call(string service, EIInfo request)
        {
            EIInfo reply = new EIInfo();
            Dictionary<string, string> req = request[1].Row(1);
            DataSet ds = Load();
            DataTable codes01 = ds.Tables["CAHY01"], codes51 = ds.Tables["CAHY51"], records = ds.Tables["CAHY03"];
            string error;
            switch (service)
            {
                case "cahy01_inq": error = Query(codes01, req, reply); break;
                case "cahy01_inqc": error = Query(codes01, req, reply, CodeList); break;
                case "cahy01_ins": error = InsertCode(codes01, req); break;
                case "cahy01_upd": error = UpdateCode(codes01, req, false); break;
                case "cahy01_del": error = UpdateCode(codes01, req, true); break;
                case "cahy51_inq": error = Query(codes51, req, reply); break;
                case "cahy51_inqc": error = Query(codes51, req, reply, CodeList); break;
                case "cahy51_ins": error = InsertCode(codes51, req); break;
                case "cahy51_upd": error = UpdateCode(codes51, req, false); break;
                case "cahy51_del": error = UpdateCode(codes51, req, true); break;
                case "cahy02_ins": case "cahy03_ins": error = InsertRecord(records, codes01, req); break;
                case "cahy52_ins": error = InsertRecord(ds.Tables["CAHY52"], codes51, req); break;
                case "cahy03_inq": error = Query(records, req, reply); break;
                case "cahy03_upd": error = UpdateRecord(records, req, false); break;
                case "cahy03_del": error = UpdateRecord(records, req, true); break;
                case "cahy05_ins": error = Allocate(ds.Tables["CAHY05"], codes01, req); break;
                default: error = "服务[" + service + "]不存在！"; break;
            }
            if (error != null)
            {
                reply.sys_info.flag = -1;
                reply.sys_info.msg = error;
            }
            else if (ds.HasChanges())
            {
                Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                ds.WriteXml(DataFile);
            }
            return reply;
        }

        private static DataSet Load()
        {
            DataSet ds = new DataSet("CAHY");
            foreach (KeyValuePair<string, string> t in Tables)
            {
                DataTable table = ds.Tables.Add(t.Key);
                foreach (string col in t.Value.Split(',')) table.Columns.Add(col, typeof(string)).DefaultValue = "";
            }
            if (File.Exists(DataFile)) ds.ReadXml(DataFile, XmlReadMode.IgnoreSchema);
            ds.AcceptChanges();
            return ds;
        }

        private static string V(Dictionary<string, string> req, string name)
        {
            string value;
            return req.TryGetValue(name, out value) && value != null ? value.Trim() : "";
        }

        private static DataRow Find(DataTable table, Dictionary<string, string> req, params string[] key)
        {
            return table.Rows.Cast<DataRow>().FirstOrDefault(r => key.All(k => (string)r[k] == V(req, k)));
        }

        /// <summary>Copies every column the request holds and the table has, but the ones to keep.</summary>
        private static void Fill(DataRow row, Dictionary<string, string> req, params string[] keep)
        {
            foreach (DataColumn c in row.Table.Columns)
                if (req.ContainsKey(c.ColumnName) && !keep.Contains(c.ColumnName)) row[c] = V(req, c.ColumnName);
            row["REC_REVISOR"] = Environment.UserName;
            row["REC_REVISE_TIME"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Answers the columns asked (all by default) of the rows whose code starts with CBHY_CODE
        /// and whose name holds CBHY_CODE_NAME; of records, also by unit, date range, crew and
        /// shift ("", " " and "0" leave a filter out).
        /// </summary>
        private static string Query(DataTable table, Dictionary<string, string> req, EIInfo reply, string[] columns = null)
        {
            Func<string, string, bool> eq = (col, v) => v == "" || v == "0" || v == col;
            string start = V(req, "SHIFT_DATE_START"), end = V(req, "SHIFT_DATE_END");
            IEnumerable<DataRow> rows = table.Rows.Cast<DataRow>()
                .Where(r => ((string)r["CBHY_CODE"]).StartsWith(V(req, "CBHY_CODE"), StringComparison.OrdinalIgnoreCase)
                    && ((string)r["CBHY_CODE_NAME"]).Contains(V(req, "CBHY_CODE_NAME")));
            if (table.Columns.Contains("SHIFT_DATE"))
                rows = rows.Where(r => eq((string)r["WHOLE_BACKLOG_CODE"], V(req, "WHOLE_BACKLOG_CODE"))
                    && (start == "" || string.CompareOrdinal((string)r["SHIFT_DATE"], start) >= 0)
                    && (end == "" || string.CompareOrdinal((string)r["SHIFT_DATE"], end) <= 0)
                    && eq((string)r["CREW_ID"], V(req, "CREW_ID")) && eq((string)r["SHIFT_ID"], V(req, "SHIFT_ID")));
            int n = 0;
            foreach (DataRow r in rows.OrderBy(r => (table.Columns.Contains("SHIFT_DATE") ? r["SHIFT_DATE"] : "") + (string)r["CBHY_CODE"]))
            {
                n++;
                foreach (DataColumn c in table.Columns)
                {
                    if (columns != null && !columns.Contains(c.ColumnName)) continue;
                    string v = r[c] as string ?? "";
                    if (c.ColumnName == "SHIFT_DATE" && v.Length == 8) v = v.Substring(0, 4) + "-" + v.Substring(4, 2) + "-" + v.Substring(6);
                    reply.SetColVal(1, n, c.ColumnName, v);
                }
            }
            return null;
        }

        private static string InsertCode(DataTable table, Dictionary<string, string> req)
        {
            string code = V(req, "CBHY_CODE");
            if (code == "") return "代码不允许为空值！";
            if (Find(table, req, "CBHY_CODE") != null) return "代码[" + code + "]已存在！";
            DataRow row = table.NewRow();
            Fill(row, req);
            row["VERSION_NO"] = "1";
            table.Rows.Add(row);
            return null;
        }

        /// <summary>Updates or deletes the code's row when VERSION_NO is still the one stored.</summary>
        private static string UpdateCode(DataTable table, Dictionary<string, string> req, bool delete)
        {
            DataRow row = Find(table, req, "CBHY_CODE");
            if (row == null) return "代码[" + V(req, "CBHY_CODE") + "]不存在！";
            if ((string)row["VERSION_NO"] != V(req, "VERSION_NO")) return "代码[" + V(req, "CBHY_CODE") + "]已被他人修改，请重新查询！";
            if (delete)
            {
                row.Delete();
                return null;
            }
            Fill(row, req, "CBHY_CODE", "VERSION_NO");
            row["VERSION_NO"] = (int.Parse((string)row["VERSION_NO"]) + 1).ToString();
            return null;
        }

        /// <summary>
        /// Enters a record of an existing code (of the version sent, if one is); unit and price
        /// come from the code when the request has none.
        /// </summary>
        private static string InsertRecord(DataTable table, DataTable codes, Dictionary<string, string> req)
        {
            DataRow code = Find(codes, req, "CBHY_CODE");
            if (code == null) return "代码[" + V(req, "CBHY_CODE") + "]不存在！";
            if (V(req, "VERSION_NO") != "" && V(req, "VERSION_NO") != (string)code["VERSION_NO"]) return "代码[" + V(req, "CBHY_CODE") + "]已被修改，请重新选择！";
            DateTime date;
            if (!DateTime.TryParseExact(V(req, "SHIFT_DATE"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return "日期[" + V(req, "SHIFT_DATE") + "]不正确！";
            if (Find(table, req, RecordKey) != null) return "该代码、机组、炉号、日期、班次的记录已存在！";
            DataRow row = table.NewRow();
            foreach (string col in new[] { "CBHY_CODE_NAME", "UNIT", "UNIT_PRICE" }) row[col] = code[col];
            Fill(row, req);
            if (V(req, "UNIT") == "") row["UNIT"] = code["UNIT"];
            if (V(req, "UNIT_PRICE") == "") row["UNIT_PRICE"] = code["UNIT_PRICE"];
            row["VERSION_NO"] = code["VERSION_NO"];
            row["REC_CREATOR"] = Environment.UserName;
            table.Rows.Add(row);
            return null;
        }

        /// <summary>Updates or deletes the record of the key sent.</summary>
        private static string UpdateRecord(DataTable table, Dictionary<string, string> req, bool delete)
        {
            DataRow row = Find(table, req, RecordKey);
            if (row == null) return "记录不存在，请重新查询！";
            if (delete) row.Delete();
            else Fill(row, req, RecordKey);
            return null;
        }

        /// <summary>Enters a code's month-end allocation (SHIFT_DATE is the month, yyyyMM) for a unit, once.</summary>
        private static string Allocate(DataTable table, DataTable codes, Dictionary<string, string> req)
        {
            if (Find(codes, req, "CBHY_CODE") == null) return "代码[" + V(req, "CBHY_CODE") + "]不存在！";
            DateTime month;
            if (!DateTime.TryParseExact(V(req, "SHIFT_DATE"), "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out month)) return "月份[" + V(req, "SHIFT_DATE") + "]不正确！";
            if (Find(table, req, "CBHY_CODE", "WHOLE_BACKLOG_CODE", "SHIFT_DATE") != null) return "该代码、机组本月已分摊！";
            DataRow row = table.NewRow();
            foreach (DataColumn c in table.Columns) if (req.ContainsKey(c.ColumnName)) row[c] = V(req, c.ColumnName);
            row["REC_CREATOR"] = Environment.UserName;
            row["REC_REVISE_TIME"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            table.Rows.Add(row);
            return null;
        }
    }
}
