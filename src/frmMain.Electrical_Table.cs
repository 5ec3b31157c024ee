/*
 * Builds an electrical-parameter Excel workbook from Global_Var.table_TB. The menu handler
 * collects distinct refrigerant names and application codes from the table and lets the user tick
 * them in frmExportSpec. It then fills one worksheet per ticked application with one block per
 * ticked refrigerant: a header for five power codes, followed by one row per base model whose
 * currents come from Check_Data. The dialog is disposed only after the loops, because they keep
 * reading its check states. The frmMain field drs_Report is overwritten during the export, and the
 * workbook is written to data/电参数.xlsx.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using NLog;
using OBVIZA;
using Microsoft.Reporting.WinForms;
using System.Net.Sockets;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        #region..电参数 

        /// <summary>
        /// Runs the whole export in one pass: scan the table, show the selection dialog, lay out
        /// the sheets, query Check_Data for every base model and power code, then save. Cancelling
        /// the dialog returns before any workbook is created.
        /// </summary>
        private void 电参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string stmp;
            string sSQL;
            double vcc;                      // 运行电流
            double mocMAX;
            double lra;                      // 启动电流
            double dTest1;
            double dTest2;
            string refri;
            string fre;
            string volts;
            DataRow[] drsREF;
            DataRow[] drsAPP;
            List<string> MyLis = new List<string>();
            // The lists are still empty when sorted, so these calls do nothing. List contents keep
            // the order in which table rows are read.
            MyLis.Sort();
            List<string> MyRef = new List<string>();
            MyRef.Sort();
            List<string> MyFx = new List<string>();
            MyFx.Sort();
            List<string> MyAp = new List<string>();
            MyAp.Sort();
            List<string> MyAx = new List<string>();
            MyAx.Sort();

            List<string> MyRef2;

            List<string> MyAx2;

            frmExportSpec frm;

            string sREF;
            string sAPP;
            string sTmp;

            int row;
            int col;
            int ii;

            string xA_tmp;
            string sZM;

            // An empty filter string selects every row, so the dialog offers values drawn from the
            // whole table.
            drsREF = Global_Var.table_TB.Select("");
            for (int i = 0; i < drsREF.Count(); i++)
            {
                stmp = drsREF[i]["平台名称"].ToString();
                // The length test drops empty and single-character values before they reach any
                // list.
                if (stmp.Length > 1)
                { MyFx.Add(stmp); }
                // Refrigerant text goes through Get_Ref_Name first. The length test runs before
                // Trim, so a padded single character still passes and is stored trimmed.
                stmp = Global_Var.Get_Ref_Name(drsREF[i]["冷媒"].ToString());
                if (stmp.Length > 1)
                { MyRef.Add(stmp.Trim()); }
                stmp = drsREF[i]["应用代号"].ToString();
                if (stmp.Length > 1)
                { MyAx.Add(stmp); }
            }
            // Distinct keeps the first-seen order, so the dialog lists values in table order
            // without duplicates.
            MyRef2 = MyRef.Distinct().ToList();
            MyAx2 = MyAx.Distinct().ToList();
            frm = new frmExportSpec();
            frm.ListRefrigerant.Items.AddRange(MyRef2.ToArray());
            frm.listApplication.Items.AddRange(MyAx2.ToArray());
            frm.ShowDialog();
            // Cancelling or closing the dialog without confirming releases the form and ends the
            // handler.
            if (!frm.IsOK)
            {
                frm.Dispose();
                return;
            }

            sREF = "";
            sAPP = "";
            sTmp = "";
            int coll = 0;
            int roww = 0;

            Spire.Xls.Workbook workbook = new Spire.Xls.Workbook();
            // One sheet is created for each distinct application code. Sheet i is paired with
            // dialog item i, which relies on listApplication holding exactly the MyAx2 items in
            // the same order.
            workbook.CreateEmptySheets(MyAx2.Count());

            for (int i = 0; i < frm.listApplication.Items.Count; i++)
            {
                // The filter is built by string concatenation, so a single quote inside an
                // application code would break the Select expression.
                sAPP = "应用代号='" + frm.listApplication.Items[i].ToString()
                     + "'";

                // An unticked application leaves its pre-created sheet empty and under its default
                // name.
                if (frm.listApplication.GetItemCheckState(i) == CheckState.Checked)
                {
                    Spire.Xls.Worksheet sheet = workbook.Worksheets[i];
                    sheet.Name = frm.listApplication.Items[i].ToString();
                    drsAPP = Global_Var.table_TB.Select(sAPP);
                    // MyRef is reused here to collect the refrigerants found for this one
                    // application.
                    MyRef.Clear();
                    for (int jj = 0; jj < drsAPP.Count(); jj++)
                    {
                        stmp = Global_Var.Get_Ref_Name(drsAPP[jj]["冷媒"].ToString());
                        if (stmp.Length > 1)
                        { MyRef.Add(stmp.Trim()); }
                    }
                    MyRef2 = MyRef.Distinct().ToList();

                    // Row 3 is the top of the first refrigerant block on every sheet, and roww
                    // restarts there for each application.
                    roww = 3;
                    for (int j = 0; j < frm.ListRefrigerant.Items.Count; j++)
                    {
                        refri = frm.ListRefrigerant.Items[j].ToString();
                        // LIKE with wildcards on both sides matches any 冷媒 value that contains the
                        // chosen name. A name that is part of a longer refrigerant string
                        // therefore matches both. sREF is reassigned here on each pass before the
                        // filter is built, even though later steps reuse it as scratch.
                        sREF = "冷媒 like '%" + frm.ListRefrigerant.Items[j].ToString()
                            + "%'";

                        // An unticked refrigerant writes nothing and leaves roww unchanged, so the
                        // next ticked one starts at the same row.
                        if (frm.ListRefrigerant.GetItemCheckState(j) == CheckState.Checked)
                        {
                            // Block layout with top row r: column 1 holds four labels on rows r to
                            // r+3. Each power code then takes three columns. Its code, nominal
                            // rating and voltage range go on rows r to r+2, and the RLA, LRA and
                            // MOC captions go on row r+3.
                            coll = 1;
                            sheet.Range[roww, coll].Value = "Power Code";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "Nominal V-Ph-H";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "Voltage Range";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "Model";
                            coll = coll + 1;
                            // roww steps back three rows, from the caption row to the block's top
                            // row r, so the next cells fill the power-code column.
                            roww = roww - 3;
                            sheet.Range[roww, coll].Value = "C";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "208/230-1-60";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "187-253";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "Rated Load Amps RLA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Lock Rotor Amps LRA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Max. Operating Current MOC(A)";

                            // The code, rating and range cells of rows r to r+2 are each merged
                            // across the three columns from coll-2 to coll. For block C these are
                            // columns 2 to 4, so one value spans the RLA, LRA and MOC columns
                            // beneath it.
                            roww = roww - 3;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                 + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();

                            // After the three merges roww is r+2; stepping back two rows returns
                            // to the top row for the next power code.
                            roww = roww - 2;

                            // Power code D occupies columns 5 to 7, using the same
                            // write-then-merge pattern as C.
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "D";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "208/230-3-60";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "187-253";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "Rated Load Amps RLA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Lock Rotor Amps LRA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Max. Operating Current MOC(A)";

                            roww = roww - 3;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                 + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww - 2;

                            // Power code E occupies columns 8 to 10.
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "E";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "380-3-60";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "342-418";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "Rated Load Amps RLA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Lock Rotor Amps LRA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Max. Operating Current MOC(A)";

                            roww = roww - 3;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                 + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww - 2;

                            // Power code A occupies columns 11 to 13.
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "A";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "460-3-60";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "414-506";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "Rated Load Amps RLA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Lock Rotor Amps LRA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Max. Operating Current MOC(A)";

                            roww = roww - 3;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                 + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww - 2;

                            // Power code F occupies columns 14 to 16 and is the last of the five.
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "F";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "575-3-60";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "518-633";
                            roww = roww + 1;
                            sheet.Range[roww, coll].Value = "Rated Load Amps RLA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Lock Rotor Amps LRA(A)";
                            coll = coll + 1;
                            sheet.Range[roww, coll].Value = "Max. Operating Current MOC(A)";

                            roww = roww - 3;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();
                            roww = roww + 1;
                            sZM = Global_Var.Getzm(coll - 2) + roww.ToString()
                                 + ":" + Global_Var.Getzm(coll) + roww.ToString();
                            sheet.Range[sZM].Merge();

                            // No step-back follows the last merges. roww moves from r+2 to r+4,
                            // the first data row, directly below the caption row.
                            roww = roww + 2;
                            // Only rows whose 产品型号 contains "-A1-" are selected. The other
                            // power-code variants are looked up later by building their model
                            // strings.
                            xA_tmp = "产品型号 like '%-A1-%'";
                            sTmp = sAPP + " AND " + sREF + " AND " + xA_tmp;

                            // drs_Report is a frmMain field, not a local, so each query here
                            // replaces whatever it held before.
                            drs_Report = Global_Var.table_TB.Select(sTmp);
                            if (drs_Report.Count() > 0)
                            {
                                row = roww;
                                col = 1;
                                //产品型号分类
                                MyLis.Clear();
                                for (int k = 0; k < drs_Report.Count(); k++)
                                {
                                    sREF = drs_Report[k]["产品型号"].ToString();
                                    // The base model is the text before the first '-'; for example
                                    // "XR5-A1-101" gives "XR5".
                                    stmp = sREF.Split('-')[0];
                                    MyLis.Add(stmp);
                                }
                                // Variants that share a base model collapse to one spreadsheet
                                // row, kept in first-seen order.
                                var MyLis1 = MyLis.Distinct().ToList();

                                for (int k = 0; k < MyLis1.Count; k++)
                                {
                                    // Column 1 gets the base model. ii starts at column 2, aligned
                                    // with the RLA column of power code C.
                                    sheet.Range[row, col].Value = MyLis1[k].ToString();

                                    var str1 = MyLis1[k].ToString();
                                    ii = col + 1;

                                    // Rated Load Amps RLA(A)
                                    // Lock Rotor Amps LRA(A)
                                    // Max. Operating Current MOC(A)

                                    // 1
                                    sREF = MyLis1[k].ToString() + "-C1";
                                    // The suffix depends on the base-model prefix. XA, XW, XH and
                                    // XD add -100, XR and XFV add -101, XFL adds -105, and any
                                    // other prefix adds nothing. For example, "XR5" gives
                                    // "XR5-C1-101". The three-character checks require the base
                                    // model to have at least three characters, otherwise Substring
                                    // throws.
                                    if ((str1.Substring(0, 2) == "XA") || (str1.Substring(0, 2) == "XW") || (str1.Substring(0, 2) == "XH") || (str1.Substring(0, 2) == "XD"))
                                    {
                                        sREF = sREF + "-100";
                                    }
                                    if (str1.Substring(0, 2) == "XR")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    if (str1.Substring(0, 3) == "XFL")
                                    {
                                        sREF = sREF + "-105";
                                    }
                                    if (str1.Substring(0, 3) == "XFV")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    // Power code C is queried at 60 Hz and 220 V, matching the
                                    // 208/230-1-60 heading.
                                    fre = "60";
                                    volts = "220";
                                    // Check_Data fills five out values from the built model
                                    // string, the refrigerant, the frequency and the voltage. Only
                                    // vcc, lra and mocMAX reach the sheet.
                                    Check_Data(sREF, refri, fre, volts, out dTest1,
                                        out dTest2, out vcc, out mocMAX, out lra);
                                    // The write order RLA, LRA, MOC follows the caption order of
                                    // row r+3. ii advances by one after each cell, so the next
                                    // power code starts three columns further right.
                                    sheet.Range[row, ii].Value = vcc.ToString();   // 运行电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = lra.ToString();   // 启动电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = mocMAX.ToString();    // 最大运行电流
                                    ii = ii + 1;

                                    // 2
                                    sREF = MyLis1[k].ToString() + "-D1";
                                    // The D variant is also queried at 60 Hz and 220 V, matching
                                    // the 208/230-3-60 heading.
                                    if ((str1.Substring(0, 2) == "XA") || (str1.Substring(0, 2) == "XW") || (str1.Substring(0, 2) == "XH") || (str1.Substring(0, 2) == "XD"))
                                    {
                                        sREF = sREF + "-100";
                                    }
                                    if (str1.Substring(0, 2) == "XR")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    if (str1.Substring(0, 3) == "XFL")
                                    {
                                        sREF = sREF + "-105";
                                    }
                                    if (str1.Substring(0, 3) == "XFV")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    fre = "60";
                                    volts = "220";
                                    Check_Data(sREF, refri, fre, volts, out dTest1,
                                       out dTest2, out vcc, out mocMAX, out lra);
                                    sheet.Range[row, ii].Value = vcc.ToString();   // 运行电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = lra.ToString();   // 启动电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = mocMAX.ToString();    // 最大运行电流
                                    ii = ii + 1;

                                    // 3
                                    sREF = MyLis1[k].ToString() + "-E1";
                                    // The E variant is queried at 380 V, matching the 380-3-60
                                    // heading.
                                    if ((str1.Substring(0, 2) == "XA") || (str1.Substring(0, 2) == "XW") || (str1.Substring(0, 2) == "XH") || (str1.Substring(0, 2) == "XD"))
                                    {
                                        sREF = sREF + "-100";
                                    }
                                    if (str1.Substring(0, 2) == "XR")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    if (str1.Substring(0, 3) == "XFL")
                                    {
                                        sREF = sREF + "-105";
                                    }
                                    if (str1.Substring(0, 3) == "XFV")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    fre = "60";
                                    volts = "380";
                                    Check_Data(sREF, refri, fre, volts, out dTest1,
                                        out dTest2, out vcc, out mocMAX, out lra);
                                    sheet.Range[row, ii].Value = vcc.ToString();   // 运行电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = lra.ToString();   // 启动电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = mocMAX.ToString();    // 最大运行电流
                                    ii = ii + 1;

                                    // 4
                                    sREF = MyLis1[k].ToString() + "-A1";
                                    // The A variant is queried at 460 V, matching the 460-3-60
                                    // heading.
                                    if ((str1.Substring(0, 2) == "XA") || (str1.Substring(0, 2) == "XW") || (str1.Substring(0, 2) == "XH") || (str1.Substring(0, 2) == "XD"))
                                    {
                                        sREF = sREF + "-100";
                                    }
                                    if (str1.Substring(0, 2) == "XR")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    if (str1.Substring(0, 3) == "XFL")
                                    {
                                        sREF = sREF + "-105";
                                    }
                                    if (str1.Substring(0, 3) == "XFV")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    fre = "60";
                                    volts = "460";
                                    Check_Data(sREF, refri, fre, volts, out dTest1,
                                        out dTest2, out vcc, out mocMAX, out lra);
                                    sheet.Range[row, ii].Value = vcc.ToString();   // 运行电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = lra.ToString();   // 启动电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = mocMAX.ToString();    // 最大运行电流
                                    ii = ii + 1;

                                    // 5
                                    sREF = MyLis1[k].ToString() + "-F1";
                                    // The F variant is queried at 575 V, matching the 575-3-60
                                    // heading.
                                    if ((str1.Substring(0, 2) == "XA") || (str1.Substring(0, 2) == "XW") || (str1.Substring(0, 2) == "XH") || (str1.Substring(0, 2) == "XD"))
                                    {
                                        sREF = sREF + "-100";
                                    }
                                    if (str1.Substring(0, 2) == "XR")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    if (str1.Substring(0, 3) == "XFL")
                                    {
                                        sREF = sREF + "-105";
                                    }
                                    if (str1.Substring(0, 3) == "XFV")
                                    {
                                        sREF = sREF + "-101";
                                    }
                                    fre = "60";
                                    volts = "575";
                                    Check_Data(sREF, refri, fre, volts, out dTest1,
                                        out dTest2, out vcc, out mocMAX, out lra);
                                    sheet.Range[row, ii].Value = vcc.ToString();   // 运行电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = lra.ToString();   // 启动电流
                                    ii = ii + 1;
                                    sheet.Range[row, ii].Value = mocMAX.ToString();    // 最大运行电流
                                    ii = ii + 1;


                                    // Each base model takes one row, and its fifteen value cells
                                    // span columns 2 to 16.
                                    row = row + 1;
                                }
                                // The next block starts three rows below the last data row. For
                                // example, with r = 3 and two base models, data fills rows 7 and 8
                                // and the next header begins at row 12. When no rows match, roww
                                // stays at r+4, so the next header sits directly under this one.
                                roww = roww + MyLis1.Count;
                                roww = roww + 3;
                            }
                        }
                    }
                }
            }
            // The dialog is released only here, because the loops above read its item lists and
            // check states throughout.
            frm.Dispose();
            // The path is relative, so the file lands under the process's current directory. The
            // workbook is saved even when nothing was ticked.
            workbook.SaveToFile(@"data/电参数" + ".xlsx", Spire.Xls.ExcelVersion.Version2013);
        }

        #endregion
    }
}
