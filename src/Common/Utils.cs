/*
 * Inner-joins two DataTables on a pair of trimmed string keys and copies each match into a new
 * table, and converts platform names and application codes between a display form and a stored
 * form. The join builds its result columns through a private helper and fills rows by position.
 * That helper's column order therefore has to line up with the first table's columns plus one
 * extra value. Join failures are logged through the class logger and not rethrown, leaving the
 * caller with whatever rows were added before the failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBVIZA.Common
{
    public static class Utility
    {
        /// <summary>
        /// Only the join method writes here, at error level, with the full exception text.
        /// </summary>
        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

       
        /// <summary>
        /// Returns rows of table_TB that match a garnedorTable row, each extended with that
        /// garnedor row's first column. A pair matches when trimmed DORMEVO equals trimmed 产品型号 and
        /// trimmed REF equals the part of 冷媒 before its first dot; for example "AB.7" compares as
        /// "AB", and a null or empty 冷媒 compares as an empty string. Each matching pair yields its
        /// own row, so duplicate keys on either side multiply rows. Output order follows
        /// garnedorTable, then table_TB within each key.
        /// </summary>
        public static DataTable getInnerJoinGarnedorModelDataTable(DataTable table_TB, DataTable garnedorTable)
        {
            DataTable joinGarnedorModelDataTable = new DataTable();
            // The result has 62 string columns, and each joined row carries table_TB's values
            // followed by one garnedor value, so table_TB needs 61 columns in this same order. A
            // longer row makes the ItemArray assignment throw, and a shorter one puts the garnedor
            // value into an earlier column.
            getInnerJoinCustomerModelColumns(joinGarnedorModelDataTable);
            try
            {
                // The query is lazy and only runs in the foreach below. Enumerable.Join loads all
                // of table_TB into a lookup before scanning garnedorTable. A null key value or a
                // missing or non-string key column in table_TB therefore throws before any row is
                // added, while one in garnedorTable can throw after some rows are already in the
                // result. Field<string> returns null for DBNull, which makes the following Trim
                // throw.
                var result = from eMap in garnedorTable.AsEnumerable()
                             join rTB in table_TB.AsEnumerable()
                             on new { a = eMap.Field<string>("DORMEVO").Trim(), b = eMap.Field<string>("REF").Trim() }
                             equals new { a = rTB.Field<string>("产品型号").Trim(), b = string.IsNullOrEmpty(rTB.Field<string>("冷媒")) ? string.Empty : rTB.Field<string>("冷媒").Trim().Split('.')[0] }
                             select rTB.ItemArray.Concat(eMap.ItemArray.Skip(0).Take(1));
                foreach (IEnumerable<object> item in result)
                {
                    if (item != null)
                    {
                        DataRow r = joinGarnedorModelDataTable.NewRow();
                        r.ItemArray = item.ToArray();
                        joinGarnedorModelDataTable.Rows.Add(r);
                    }

                }

            }
            catch (Exception e)
            {
                // Because the error is swallowed, an empty result can mean either no matches or an
                // early failure, and a partly filled table is still returned.
                _logger.Error(e.ToString());
            }
            return joinGarnedorModelDataTable;
        }

       /// <summary>
       /// Adds the 62 result columns in the positional order the join relies on, and leaves a null
       /// table untouched. Calling it twice on one table would throw on the duplicate column names.
       /// </summary>
       private static void getInnerJoinCustomerModelColumns(DataTable joinGarnedorModelDataTable)
        {
            if (joinGarnedorModelDataTable != null)
            {
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("产品型号", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("数据编码", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("匹数", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("平台名称", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("应用代号", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("冷媒", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("排气量", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("频率", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("电压", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("制冷量", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("输入功率", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("运行电流", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("能效比", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("电制", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("运行电容", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最低运行电压", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最高运行电压", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("堵转电流", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最大运行电流", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("MCC", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("压缩机重量", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("润滑油型号", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("初次注油", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("再次注油", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最低启动电压", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("电机绝缘温度", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("端子电阻T31", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("端子电阻T23", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("端子电阻T12", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("绝缘耐压", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最大泄露电流", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最小绝缘电阻", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最大接地电阻", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最大吐油量", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("噪音", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最大振动", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("IPR打开压力", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最大排气压力", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最大吸气压力", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("标况ET", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("标况CT", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("标况SH", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("标况SC", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("标况补气", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("HL_ET", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("HL_CT", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("最大排温", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("过冷度SC", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("过热度SH", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("回气温度RG", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("外形图", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("保护器", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("接线盒", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("CE", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("CB", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("3C", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("UL", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("INMETRO", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("PED", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("状态", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("量产", typeof(String)));
                joinGarnedorModelDataTable.Columns.Add(new DataColumn("BRAND", typeof(String)));
            }
        }



        #region garnedor到XEREF对应的产品系列的转换，以及数据库中平台信息的规范化对应
        /// <summary>
        /// Drops every run of non-digits and appends "平台", so "Platform 150" becomes "150平台".
        /// Digits from separate places are joined, so "A1B2" gives "12". A null input makes
        /// Regex.Replace throw ArgumentNullException.
        /// </summary>
        public static string uiPlatformToDataPlatform(string uiPlat) => Regex.Replace(uiPlat, "[^0-9]+", "") + "平台";
        /// <summary>
        /// Uses the same digit extraction and appends "Platform", so "150平台" becomes "150Platform".
        /// </summary>
        public static string dataPlatformToUIPlatform(string dataPlat) => Regex.Replace(dataPlat, "[^0-9]+", "") + "Platform";

        /// <summary>
        /// Maps six display codes by swapping the leading E for X, except "EL", which maps to "XF".
        /// Any other value, including null, is returned unchanged. Matching is exact and
        /// case-sensitive.
        /// </summary>
        public static string uiApplicationCodeToDataApplicationCode(string uiCode)
        {
            switch (uiCode)
            {
                case "EA":
                    return "XA";
                case "ED":
                    return "XD";
                case "EH":
                    return "XH";
                case "EL":
                    return "XF";
                case "ER":
                    return "XR";
                case "EW":
                    return "XW";
                default:
                    return uiCode;
            }
        }

        /// <summary>
        /// Maps four exact, case-sensitive names to fixed platform strings, so "Nova" gives
        /// "163平台". Null, empty or any other name gives an empty string.
        /// </summary>
        public static string Garnedor_uiPlatformToDataPlatform(string uiPlat)
        {
            string platform = string.Empty;
            if (!string.IsNullOrEmpty(uiPlat))
            {
                switch (uiPlat)
                {
                    case "Neutron":
                        platform = "150平台";
                        break;
                    case "Nova":
                        platform = "163平台";
                        break;
                    case "Peak":
                        platform = "190平台";
                        break;
                    case "Prime":
                        platform = "238平台";
                        break;
                }
            }
            return platform;
        }

        /// <summary>
        /// Keeps only the digits of the input, so "163平台" looks up resource key "Plat_163" through
        /// Global_Var. Any number other than the four listed, and null or empty input, gives an
        /// empty string.
        /// </summary>
        public static string Garnedor_dataPlatformToUIPlatform(string dataPlat)
        {
            string platform = string.Empty;
            if (!string.IsNullOrEmpty(dataPlat))
            {
                switch (Regex.Replace(dataPlat, "[^0-9]+", ""))
                {
                    case ("150"):
                        platform = Global_Var.Get_Dictionary_Resource(null, "Plat_150");
                        break;
                    case ("163"):
                        platform = Global_Var.Get_Dictionary_Resource(null, "Plat_163");
                        break;
                    case ("190"):

                        platform = Global_Var.Get_Dictionary_Resource(null, "Plat_190");
                        break;
                    case ("238"):
                        platform = Global_Var.Get_Dictionary_Resource(null, "Plat_238");
                        break;
                }
            }
            return platform;
        }
        #endregion

    }
    /// <summary>
    /// Plain holder of two string properties with no behavior of its own.
    /// </summary>
    public class testClass
    {
        public string name1 { get; set; }
        public string name2 { get; set; }
    }
}
