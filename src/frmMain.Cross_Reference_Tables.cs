/*
 * Builds Excel model cross-reference workbooks from the in-memory table Global_Var.table_TB, and
 * reads the LABEL_LIST table from SQL Server. Each menu handler first checks that the criteria
 * from Get_Export_Criteria select at least one row. It then creates one worksheet per entry in
 * Global_Var.Export_App_List and, within each sheet, one block of rows per entry in
 * Global_Var.Export_Ref_List, filtered by application code, a fixed series pattern, refrigerant
 * and a model pattern picked from the app-code prefix. Check_Data_01 supplies capacity and power
 * for every row, from which the BTU/H, COP and EER columns are derived. Both handlers overwrite
 * the shared drs_Report field many times, save a timestamped file under
 * Global_Var.Report_Save_Path and then open that folder.
 */
using NLog;
using Spire.Xls;
using Spire.Xls.Core;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Exports the A1/B1 series with a 50Hz file name. It returns without creating a workbook
        /// when Get_Export_Criteria reports no action or its criteria match no rows in table_TB.
        /// </summary>
        private void hzABToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool Is_Action = false;
            Global_Var.Load_Report_Save_Path();
            string criteria = this.Get_Export_Criteria(out Is_Action);
            if (!Is_Action)
            {
                return;
            }

            // This selection only decides whether to continue. Its rows are discarded when
            // drs_Report is reassigned per refrigerant below, so the sheets are not limited by
            // these criteria.
            this.drs_Report = Global_Var.table_TB.Select(criteria);
            // Report_Index is static, so this reset applies across every frmMain instance.
            frmMain.Report_Index = 0;
            if (this.drs_Report.Count() <= 0)
            {
                return;
            }

            string strRa = "";
            string volts = "";
            double cap;
            double amps;
            double pwr;
            double moc;
            double lra;
            string tmpAPPCode;
            string tmpref;
            string tmpCriteria = "";
            string comp_name = "";
            string tmpModel = "";
            int myCol = 0;
            int myRow = 0;
            Workbook workbook = new Workbook();
            // One sheet is created per application code. The loop below indexes Worksheets with
            // the same counter, so sheet number count is paired with Export_App_List[count].
            workbook.CreateEmptySheets(Global_Var.Export_App_List.Count);
            // The series filter is fixed for the whole workbook. Only the application code,
            // refrigerant and model pattern change per sheet and per block.
            tmpCriteria = "(产品型号 like '%-A1-%' OR 产品型号 like '%-B1-%')";
            for (int count = 0; count < Global_Var.Export_App_List.Count; count++)
            {
                Worksheet sheet = workbook.Worksheets[count];
                sheet.Name = Global_Var.Export_App_List[count].ToString();
                // tmpModel is chosen from the app code's prefix and is not reset per sheet, so a
                // code matching none of these prefixes reuses the previous sheet's pattern. XR
                // maps to -101, and XW, XH, XD and XA map to -100.
                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XR")
                {
                    tmpModel = "产品型号 like '%-101%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XW")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XH")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XD")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XA")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }

                // Three-character prefixes are tested only when the code is long enough for
                // Substring(0, 3). XFV accepts both -101 and -100; XFL accepts -105 or -154.
                if (Global_Var.Export_App_List[count].ToString().Length >= 3)
                {
                    if (Global_Var.Export_App_List[count].ToString().Substring(0, 3) == "XFV")
                    {
                        tmpModel = "产品型号 like '%-101%' OR 产品型号 like '%-100%'";
                    }

                    if (Global_Var.Export_App_List[count].ToString().Substring(0, 3) == "XFL")
                    {
                        tmpModel = "产品型号 like '%-105%' OR 产品型号 like '%-154%'";
                    }
                }

                // Three header rows start at row 8: Chinese titles, then English titles, then
                // units. Row 8 skips columns 6, 8 and 11, because those titles are merged with the
                // column to their left further down.
                myRow = 8;
                myCol = 1;
                sheet.Range[myRow, myCol].Value = "型号";
                myCol++;
                sheet.Range[myRow, myCol].Value = "制冷剂";
                myCol++;
                sheet.Range[myRow, myCol].Value = "电源制式";
                myCol++;
                sheet.Range[myRow, myCol].Value = "名义匹数";
                myCol++;
                sheet.Range[myRow, myCol].Value = "排气量";
                myCol++;
                myCol++;
                sheet.Range[myRow, myCol].Value = "制热量";
                myCol++;
                myCol++;
                sheet.Range[myRow, myCol].Value = "输入功率";
                myCol++;
                sheet.Range[myRow, myCol].Value = "能效比";
                myCol++;
                myCol++;
                // Row 9 fills all eleven columns. Under the merged efficiency title, column 10 is
                // COP and column 11 is EER.
                myRow = 9;
                myCol = 1;
                sheet.Range[myRow, myCol].Value = "Model";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Refrigerant";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Electrical";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Nominal HP";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Displacement";
                myCol++;
                myCol++;
                sheet.Range[myRow, myCol].Value = "Capacity";
                myCol++;
                myCol++;
                sheet.Range[myRow, myCol].Value = "Power";
                myCol++;
                sheet.Range[myRow, myCol].Value = "COP";
                myCol++;
                sheet.Range[myRow, myCol].Value = "EER";
                myCol++;
                // Row 10 gives the unit of each column as written per data row: m³/h and cc/Rev
                // for displacement, W and BTU/H for capacity, W for power, W/W for COP and
                // (BTU/H)/W for EER. Columns 1 and 2 stay blank.
                myRow = 10;
                myCol = 1;
                sheet.Range[myRow, myCol].Value = "";
                myCol++;
                sheet.Range[myRow, myCol].Value = "";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Ph-V(Code)";
                myCol++;
                sheet.Range[myRow, myCol].Value = "HP";
                myCol++;
                sheet.Range[myRow, myCol].Value = "m³/h";
                myCol++;
                sheet.Range[myRow, myCol].Value = "cc/Rev";
                myCol++;
                sheet.Range[myRow, myCol].Value = "W";
                myCol++;
                sheet.Range[myRow, myCol].Value = "BTU/H";
                myCol++;
                sheet.Range[myRow, myCol].Value = "W";
                myCol++;
                sheet.Range[myRow, myCol].Value = "W/W";
                myCol++;
                sheet.Range[myRow, myCol].Value = "(BTU/H)/W";
                myCol++;
                // Getzm is given a column number, and its result is joined with a row number to
                // form A1-style ranges. Here that merges the paired title cells of row 8 (columns
                // 5–6, 7–8 and 10–11).
                strRa = Global_Var.Getzm(5) + "8:" + Global_Var.Getzm(6) + "8";
                sheet.Range[strRa].Merge();
                strRa = Global_Var.Getzm(7) + "8:" + Global_Var.Getzm(8) + "8";
                sheet.Range[strRa].Merge();
                strRa = Global_Var.Getzm(10) + "8:" + Global_Var.Getzm(11) + "8";
                sheet.Range[strRa].Merge();
                // Rows 8 and 9 across columns 1 to 20 get the 16-point bold SimSun header style.
                // Row 10 is restyled later together with the first data block.
                strRa = Global_Var.Getzm(1) + "8:" + Global_Var.Getzm(20) + "9";
                sheet.Range[strRa].Style.Font.Size = 16.0;
                sheet.Range[strRa].Style.Font.FontName = "SimSun";
                sheet.Range[strRa].Style.Font.IsBold = true;
                sheet.Range[strRa].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[strRa].Style.VerticalAlignment = VerticalAlignType.Center;
                sheet.Range[strRa].IsWrapText = false;
                sheet.Range[strRa].AutoFitRows();
                sheet.Range[strRa].AutoFitColumns();
                // The application code is quoted into a DataTable.Select expression, so each sheet
                // holds only rows whose 应用代号 equals the sheet name.
                tmpAPPCode = "应用代号='" + Global_Var.Export_App_List[count].ToString() + "'";
                // Each refrigerant adds a contiguous block of rows. myRow carries on from the
                // previous block, so blocks stack without gaps, and a refrigerant with no matching
                // rows adds nothing.
                for (int i = 0; i < Global_Var.Export_Ref_List.Count; i++)
                {
                    string refname = Global_Var.Export_Ref_List[i].ToString();
                    // The refrigerant is matched with LIKE, so a list entry also matches any 冷媒
                    // value that contains it. refname is then replaced by the row's own 冷媒 value
                    // before it is used.
                    tmpref = "冷媒 like '%" + Global_Var.Export_Ref_List[i].ToString() + "%'";
                    // The model pattern is wrapped in parentheses because the XFV and XFL patterns
                    // contain OR. Without them, that OR would bind looser than the surrounding
                    // ANDs and widen the whole filter.
                    criteria = tmpAPPCode + " AND " + tmpCriteria + " AND " + tmpref + " AND (" + tmpModel + ")";
                    // drs_Report is overwritten for every block, so once the handler ends it holds
                    // only the last non-skipped selection.
                    this.drs_Report = Global_Var.table_TB.Select(criteria);
                    if (this.drs_Report.Count() > 0)
                    {
                        double out_vol = 0.0;
                        string out_vol_Str = "";
                        for (int j = 0; j < this.drs_Report.Count(); j++)
                        {
                            comp_name = this.drs_Report[j]["产品型号"].ToString();
                            refname = this.drs_Report[j]["冷媒"].ToString();
                            volts = this.drs_Report[j]["电压"].ToString();
                            // Check_Data_01 returns power and capacity for this model,
                            // refrigerant, frequency and voltage. amps, moc and lra are received
                            // but not written to the sheet.
                            this.Check_Data_01(comp_name, refname, this.drs_Report[j]["频率"].ToString(), volts, out pwr, out cap, out amps, out moc, out lra);
                            // myRow is advanced before any cell is written, so the first data row
                            // lands on row 11, directly under the units row.
                            myRow++;
                            myCol = 1;
                            sheet.Range[myRow, myCol].Value = comp_name;
                            myCol++;
                            sheet.Range[myRow, myCol].Value = Global_Var.Get_Ref_Name(refname);
                            myCol++;
                            sheet.Range[myRow, myCol].Value = this.drs_Report[j]["电制"].ToString();
                            myCol++;
                            sheet.Range[myRow, myCol].Value = this.drs_Report[j]["匹数"].ToString();
                            myCol++;
                            out_vol = Convert.ToDouble(this.drs_Report[j]["排气量"].ToString());
                            // Displacement in cc per revolution becomes m³/h by multiplying by
                            // 2900 and 60 and dividing by 1,000,000. Any frequency string other
                            // than "50" adds a 1.2 factor. For 10 cc/rev: 10×2900×60/1e6 = 1.74,
                            // written "1.7"; at another frequency it is 2.088, written "2.1".
                            if (this.drs_Report[j]["频率"].ToString() == "50")
                            {
                                out_vol = out_vol * 2900.0 * 60.0 / 1000000.0;
                            }
                            else
                            {
                                out_vol = out_vol * 2900.0 * 60.0 * 1.2 / 1000000.0;
                            }

                            out_vol_Str = out_vol.ToString("0.0");
                            sheet.Range[myRow, myCol].Value = out_vol_Str;
                            myCol++;
                            // Column 6 holds the raw 排气量 text as stored, not the parsed number.
                            sheet.Range[myRow, myCol].Value = this.drs_Report[j]["排气量"].ToString();
                            myCol++;
                            sheet.Range[myRow, myCol].Value = cap.ToString("0");
                            myCol++;
                            // Capacity in W is multiplied by 3.415179 for the BTU/H column. For
                            // example, 2000 W gives 6830.358, written "6830".
                            sheet.Range[myRow, myCol].Value = (cap * 3.415179).ToString("0");
                            myCol++;
                            sheet.Range[myRow, myCol].Value = pwr.ToString("0");
                            myCol++;
                            // COP is capacity over power in double arithmetic: 2000 W over 700 W
                            // gives 2.857, written "2.9". EER is then 2.857×3.415179 = 9.757,
                            // written "9.8". A power of 0 yields Infinity (NaN if capacity is also
                            // 0) rather than an exception.
                            double cop = cap / pwr;
                            sheet.Range[myRow, myCol].Value = cop.ToString("0.0");
                            myCol++;
                            sheet.Range[myRow, myCol].Value = (cop * 3.415179).ToString("0.0");
                        }

                        // myRow minus the block's row count is the row just above the block, so
                        // this range starts one row early; for the first block it includes units
                        // row 10. myCol is 11 here because no increment follows the EER cell.
                        // Three rows in the first block give columns 1–11, rows 10–13.
                        strRa = Global_Var.Getzm(1) + (myRow - this.drs_Report.Count()).ToString() + ":" + Global_Var.Getzm(myCol) + myRow.ToString();
                        sheet.Range[strRa].Style.Font.Size = 10.0;
                        sheet.Range[strRa].Style.Font.IsBold = true;
                        sheet.Range[strRa].Style.Font.FontName = "SimSun";
                        sheet.Range[strRa].Style.HorizontalAlignment = HorizontalAlignType.Center;
                        sheet.Range[strRa].Style.VerticalAlignment = VerticalAlignType.Center;
                        sheet.Range[strRa].IsWrapText = false;
                    }
                }

                // Once all blocks are written, the sheet from row 8 to the last written row is
                // aligned and autofitted. With no data rows, myRow is still 10 and myCol is 12
                // from the header pass.
                strRa = Global_Var.Getzm(1) + "8:" + Global_Var.Getzm(myCol) + myRow.ToString();
                sheet.Range[strRa].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[strRa].Style.VerticalAlignment = VerticalAlignType.Center;
                sheet.Range[strRa].AutoFitRows();
                sheet.Range[strRa].AutoFitColumns();
            }

            // The timestamp uses hyphens rather than colons so it is valid in a Windows file name.
            // Its one-second resolution keeps exports made in different seconds from overwriting
            // each other.
            workbook.SaveToFile(Global_Var.Report_Save_Path + "/" + DateTime.Now.ToString("yyyyMMdd HH-mm-ss") + "-50Hz型号对照表.xlsx", ExcelVersion.Version2016);
            // The dialog's OK/Cancel result is ignored; Explorer opens the save folder either way.
            MessageBox.Show("导出成功", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }

        /// <summary>
        /// Exports the C1/D1/E1 series with a 60Hz file name, using the same sheet layout,
        /// per-sheet filters and derived columns as the A1/B1 handler.
        /// </summary>
        private void hzCDEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool Is_Action = false;
            Global_Var.Load_Report_Save_Path();
            string criteria = this.Get_Export_Criteria(out Is_Action);
            if (!Is_Action)
            {
                return;
            }

            // Only whether this selection is empty matters here; the per-block selections replace
            // it.
            this.drs_Report = Global_Var.table_TB.Select(criteria);
            frmMain.Report_Index = 0;
            if (this.drs_Report.Count() <= 0)
            {
                return;
            }

            string strRa = "";
            string volts = "";
            double cap;
            double amps;
            double pwr;
            double moc;
            double lra;
            string tmpAPPCode;
            string tmpref;
            string tmpCriteria = "";
            string comp_name = "";
            string tmpModel = "";
            int myCol = 0;
            int myRow = 0;
            Workbook workbook = new Workbook();
            workbook.CreateEmptySheets(Global_Var.Export_App_List.Count);
            // This series filter and the file-name suffix are the only differences from the A1/B1
            // handler. The app-code prefixes below pick the same model patterns.
            tmpCriteria = "(产品型号 like '%-C1-%' OR 产品型号 like '%-D1-%' OR 产品型号 like '%-E1-%')";
            for (int count = 0; count < Global_Var.Export_App_List.Count; count++)
            {
                Worksheet sheet = workbook.Worksheets[count];
                sheet.Name = Global_Var.Export_App_List[count].ToString();
                // Because tmpModel persists across loop passes, the order of Export_App_List
                // decides which pattern an unrecognised code inherits.
                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XR")
                {
                    tmpModel = "产品型号 like '%-101%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XW")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XH")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XD")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XA")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Length >= 3)
                {
                    if (Global_Var.Export_App_List[count].ToString().Substring(0, 3) == "XFV")
                    {
                        tmpModel = "产品型号 like '%-101%' OR 产品型号 like '%-100%'";
                    }

                    if (Global_Var.Export_App_List[count].ToString().Substring(0, 3) == "XFL")
                    {
                        tmpModel = "产品型号 like '%-105%' OR 产品型号 like '%-154%'";
                    }
                }

                myRow = 8;
                myCol = 1;
                sheet.Range[myRow, myCol].Value = "型号";
                myCol++;
                sheet.Range[myRow, myCol].Value = "制冷剂";
                myCol++;
                sheet.Range[myRow, myCol].Value = "电源制式";
                myCol++;
                sheet.Range[myRow, myCol].Value = "名义匹数";
                myCol++;
                sheet.Range[myRow, myCol].Value = "排气量";
                myCol++;
                myCol++;
                sheet.Range[myRow, myCol].Value = "制热量";
                myCol++;
                myCol++;
                sheet.Range[myRow, myCol].Value = "输入功率";
                myCol++;
                sheet.Range[myRow, myCol].Value = "能效比";
                myCol++;
                myCol++;
                myRow = 9;
                myCol = 1;
                sheet.Range[myRow, myCol].Value = "Model";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Refrigerant";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Electrical";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Nominal HP";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Displacement";
                myCol++;
                myCol++;
                sheet.Range[myRow, myCol].Value = "Capacity";
                myCol++;
                myCol++;
                sheet.Range[myRow, myCol].Value = "Power";
                myCol++;
                sheet.Range[myRow, myCol].Value = "COP";
                myCol++;
                sheet.Range[myRow, myCol].Value = "EER";
                myCol++;
                myRow = 10;
                myCol = 1;
                sheet.Range[myRow, myCol].Value = "";
                myCol++;
                sheet.Range[myRow, myCol].Value = "";
                myCol++;
                sheet.Range[myRow, myCol].Value = "Ph-V(Code)";
                myCol++;
                sheet.Range[myRow, myCol].Value = "HP";
                myCol++;
                sheet.Range[myRow, myCol].Value = "m³/h";
                myCol++;
                sheet.Range[myRow, myCol].Value = "cc/Rev";
                myCol++;
                sheet.Range[myRow, myCol].Value = "W";
                myCol++;
                sheet.Range[myRow, myCol].Value = "BTU/H";
                myCol++;
                sheet.Range[myRow, myCol].Value = "W";
                myCol++;
                sheet.Range[myRow, myCol].Value = "W/W";
                myCol++;
                sheet.Range[myRow, myCol].Value = "(BTU/H)/W";
                myCol++;
                strRa = Global_Var.Getzm(5) + "8:" + Global_Var.Getzm(6) + "8";
                sheet.Range[strRa].Merge();
                strRa = Global_Var.Getzm(7) + "8:" + Global_Var.Getzm(8) + "8";
                sheet.Range[strRa].Merge();
                strRa = Global_Var.Getzm(10) + "8:" + Global_Var.Getzm(11) + "8";
                sheet.Range[strRa].Merge();
                strRa = Global_Var.Getzm(1) + "8:" + Global_Var.Getzm(20) + "9";
                sheet.Range[strRa].Style.Font.Size = 16.0;
                sheet.Range[strRa].Style.Font.FontName = "SimSun";
                sheet.Range[strRa].Style.Font.IsBold = true;
                sheet.Range[strRa].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[strRa].Style.VerticalAlignment = VerticalAlignType.Center;
                sheet.Range[strRa].IsWrapText = false;
                sheet.Range[strRa].AutoFitRows();
                sheet.Range[strRa].AutoFitColumns();
                tmpAPPCode = "应用代号='" + Global_Var.Export_App_List[count].ToString() + "'";
                for (int i = 0; i < Global_Var.Export_Ref_List.Count; i++)
                {
                    string refname = Global_Var.Export_Ref_List[i].ToString();
                    tmpref = "冷媒 like '%" + Global_Var.Export_Ref_List[i].ToString() + "%'";
                    criteria = tmpAPPCode + " AND " + tmpCriteria + " AND " + tmpref + " AND (" + tmpModel + ")";
                    this.drs_Report = Global_Var.table_TB.Select(criteria);
                    if (this.drs_Report.Count() > 0)
                    {
                        double out_vol = 0.0;
                        string out_vol_Str = "";
                        for (int j = 0; j < this.drs_Report.Count(); j++)
                        {
                            comp_name = this.drs_Report[j]["产品型号"].ToString();
                            refname = this.drs_Report[j]["冷媒"].ToString();
                            volts = this.drs_Report[j]["电压"].ToString();
                            this.Check_Data_01(comp_name, refname, this.drs_Report[j]["频率"].ToString(), volts, out pwr, out cap, out amps, out moc, out lra);
                            myRow++;
                            myCol = 1;
                            sheet.Range[myRow, myCol].Value = comp_name;
                            myCol++;
                            sheet.Range[myRow, myCol].Value = Global_Var.Get_Ref_Name(refname);
                            myCol++;
                            sheet.Range[myRow, myCol].Value = this.drs_Report[j]["电制"].ToString();
                            myCol++;
                            sheet.Range[myRow, myCol].Value = this.drs_Report[j]["匹数"].ToString();
                            myCol++;
                            out_vol = Convert.ToDouble(this.drs_Report[j]["排气量"].ToString());
                            // The row's frequency column, not the file name, picks the
                            // displacement factor. Only an exact "50" string skips the 1.2
                            // multiplier.
                            if (this.drs_Report[j]["频率"].ToString() == "50")
                            {
                                out_vol = out_vol * 2900.0 * 60.0 / 1000000.0;
                            }
                            else
                            {
                                out_vol = out_vol * 2900.0 * 60.0 * 1.2 / 1000000.0;
                            }

                            out_vol_Str = out_vol.ToString("0.0");
                            sheet.Range[myRow, myCol].Value = out_vol_Str;
                            myCol++;
                            sheet.Range[myRow, myCol].Value = this.drs_Report[j]["排气量"].ToString();
                            myCol++;
                            sheet.Range[myRow, myCol].Value = cap.ToString("0");
                            myCol++;
                            sheet.Range[myRow, myCol].Value = (cap * 3.415179).ToString("0");
                            myCol++;
                            sheet.Range[myRow, myCol].Value = pwr.ToString("0");
                            myCol++;
                            double cop = cap / pwr;
                            sheet.Range[myRow, myCol].Value = cop.ToString("0.0");
                            myCol++;
                            sheet.Range[myRow, myCol].Value = (cop * 3.415179).ToString("0.0");
                        }

                        // When the first block is written, this range includes row 10, which ends
                        // up 10-point bold instead of the header style.
                        strRa = Global_Var.Getzm(1) + (myRow - this.drs_Report.Count()).ToString() + ":" + Global_Var.Getzm(myCol) + myRow.ToString();
                        sheet.Range[strRa].Style.Font.Size = 10.0;
                        sheet.Range[strRa].Style.Font.IsBold = true;
                        sheet.Range[strRa].Style.Font.FontName = "SimSun";
                        sheet.Range[strRa].Style.HorizontalAlignment = HorizontalAlignType.Center;
                        sheet.Range[strRa].Style.VerticalAlignment = VerticalAlignType.Center;
                        sheet.Range[strRa].IsWrapText = false;
                    }
                }

                // Alignment is reapplied from row 8 onward before autofit, so column widths
                // account for every block written to the sheet.
                strRa = Global_Var.Getzm(1) + "8:" + Global_Var.Getzm(myCol) + myRow.ToString();
                sheet.Range[strRa].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[strRa].Style.VerticalAlignment = VerticalAlignType.Center;
                sheet.Range[strRa].AutoFitRows();
                sheet.Range[strRa].AutoFitColumns();
            }

            workbook.SaveToFile(Global_Var.Report_Save_Path + "/" + DateTime.Now.ToString("yyyyMMdd HH-mm-ss") + "-60Hz型号对照表.xlsx", ExcelVersion.Version2016);
            MessageBox.Show("导出成功", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }

        /// <summary>
        /// Reads every row of LABEL_LIST into a new DataTable. SqlDataAdapter.Fill opens a closed
        /// connection and closes it again itself, so no explicit Open is needed. On any exception
        /// it shows a connection-failure message and returns the table as filled so far, possibly
        /// empty.
        /// </summary>
        private DataTable Get_Label_All()
        {
            DataTable dataTable = new DataTable();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(this.connectionString);
                string cmdStr = "select * from LABEL_LIST";
                if (sqlConnection != null)
                {
                    new SqlDataAdapter(cmdStr, sqlConnection).Fill(dataTable);
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败!", "提醒", MessageBoxButtons.OK);
            }

            return dataTable;
        }

        /// <summary>
        /// Runs the same LABEL_LIST query as Get_Label_All but swallows every exception without a
        /// message, so a failed load returns an empty table.
        /// </summary>
        private DataTable Load_All_Labels()
        {
            DataTable dataTable = new DataTable();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(this.connectionString);
                string cmdStr = "select * from LABEL_LIST";
                if (sqlConnection != null)
                {
                    new SqlDataAdapter(cmdStr, sqlConnection).Fill(dataTable);
                    sqlConnection.Close();
                }
            }
            catch
            {
            }

            return dataTable;
        }
    }
}
