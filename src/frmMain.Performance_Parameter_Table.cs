/*
 * Builds the performance parameter Excel workbook and hosts several other frmMain handlers. The
 * export reads product rows from Global_Var.table_TB and lets the user pick applications, power
 * sources, refrigerants and BOM codes in frmExportSpec. It turns those choices into
 * DataTable.Select filter strings. For each matching model it copies ten values per column run
 * from table_RT into shared Global_Var arrays, calls Load_Run_Envelope, then runs
 * Global_Var.Cal_Single_Condition at every grid point inside Global_Var.Envelope_Sel, in that
 * order, with the form fields drs_Report and IsEVIMode carrying state between steps. The other
 * handlers resize an image to fit a box, open frmTubeCal with volume flows derived from shared
 * mass flow and densities, and keep the "All" entry of four checkbox combos in step with the other
 * items.
 */
using PresentationControls;
using MPFitLib;
using Spire.Xls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        

        // imgToResize 为调用处从文件载入的图片，缩放后即释放，以解除对图片文件的占用
        private static System.Drawing.Image ResizeImage(System.Drawing.Image imgToResize, Size size)
        {
            //获取图片宽度
            int sourceWidth = imgToResize.Width;

            //获取图片高度
            int sourceHeight = imgToResize.Height;

            // Scales the image to fit inside the requested size while keeping its aspect ratio:
            // the smaller of the two axis ratios is used for both axes, so one side matches the
            // target and the other fits within it.
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            //计算宽度的缩放比例
            nPercentW = ((float)size.Width / (float)sourceWidth);

            //计算高度的缩放比例
            nPercentH = ((float)size.Height / (float)sourceHeight);

            //判断比例的大小
            if (nPercentH < nPercentW)
            {
                // Example: an 800x600 image into 200x200 gives a width ratio of 0.25 and a height
                // ratio of 0.333; the height ratio is not smaller, so 0.25 is used and the result
                // is 200x150.
                nPercent = nPercentH;
            }
            else
            {
                nPercent = nPercentW;
            }

            //按比例缩小后的宽和高
            int destWidth = (int)(sourceWidth * nPercent);
            // The int casts truncate, so a 0.333 scale of 100 pixels gives 33; a very small ratio
            // can produce a side of zero pixels.
            int destHeight = (int)(sourceHeight * nPercent);

            //载入缩小比例后的图片
            Bitmap bitmap = new Bitmap(destWidth, destHeight);

            Graphics g = Graphics.FromImage(bitmap);
            //抗锯齿
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            //绘制缩小比例的图片
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            // The Graphics object is released once drawing is done, leaving the bitmap usable on
            // its own.
            g.Dispose();
            // The source image is disposed here, so the caller must not use the image it passed in
            // after this call; only the returned bitmap stays valid.
            imgToResize.Dispose();
            return bitmap;

        }

        /// <summary>
        /// Gathers the distinct filter values from table_TB and lets the user pick them in
        /// frmExportSpec. It then writes one worksheet per checked application, with a section per
        /// checked power source and a block per checked refrigerant. Cancelling the dialog returns
        /// before any workbook is created.
        /// </summary>
        private void 性能参数表ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string str_SQL = "";

            string _型号 = "";

            string _电制 = "";
            string _冷媒 = "";
            // Select with no filter returns every row of table_TB; the loop reads five columns
            // from each row.
            DataRow[] result = Global_Var.table_TB.Select();
            List<string> _电制sum = new List<string>(); _电制sum.Sort();
            List<string> _冷媒sum = new List<string>(); _冷媒sum.Sort();
            List<string> _BOM代号sum = new List<string>(); _BOM代号sum.Sort();
            List<string> _平台sum = new List<string>(); _平台sum.Sort();
            List<string> _应用sum = new List<string>(); _应用sum.Sort();
           
            for (int i = 0; i < result.Count(); i++)
            {
                _电制 = result[i]["电制"].ToString();
                // Values of length 0 or 1 are skipped, so empty cells never reach the dialog
                // lists; the length test is made before trimming.
                if (_电制.Length > 1) _电制sum.Add(_电制.Trim());
                _型号= result[i]["产品型号"].ToString();
                // Only the last four characters of the product model are kept as the BOM code, so
                // "XX-A1-1234" gives "1234". Models of three characters or fewer are skipped,
                // which also keeps Substring in range.
                if (_型号.Length  > 3) _BOM代号sum.Add(_型号.Substring(_型号.Length - 4, 4));
                _型号= result[i]["平台名称"].ToString();
                if (_型号.Length > 1) _平台sum.Add(_型号);
                // The refrigerant cell goes through Get_Ref_Name before the length test, so the
                // list holds the names it returns rather than the raw cell values.
                _冷媒 = Global_Var.Get_Ref_Name(result[i]["冷媒"].ToString());
                if (_冷媒.Length > 1) _冷媒sum.Add(_冷媒.Trim());
                _电制 = result[i]["应用代号"].ToString();
                if (_电制.Length > 1) _应用sum.Add(_电制);

            }
            // Duplicates are removed before the dialog is filled; the application list's item
            // positions later serve as worksheet indexes.
            List<string> distinctElements_电制 = _电制sum.Distinct().ToList();
            List<string> distinctElements_冷媒 = _冷媒sum.Distinct().ToList();

            List<string> distinctElements_BOM代号 = _BOM代号sum.Distinct().ToList();
            List<string> distinctElements_平台 = _平台sum.Distinct().ToList();
            List<string> distinctElements_应用 = _应用sum.Distinct().ToList();

          
            
            frmExportSpec frm = new frmExportSpec();
            frm.listPowerSource.Items.AddRange(distinctElements_电制.ToArray());
            frm.ListRefrigerant.Items.AddRange(distinctElements_冷媒.ToArray());
            frm.listApplication.Items.AddRange(distinctElements_应用.ToArray());
            frm.ListBOMConfig.Items.AddRange(distinctElements_BOM代号.ToArray());
            frm.ListPlat.Items.AddRange(distinctElements_平台.ToArray());
            // The dialog is modal; its check lists keep their states after it closes, and every
            // later step reads them by item index.
            frm.ShowDialog();
            if (!frm.IsOK)
            {
                frm.Dispose();
                return;
            }

            // Holds the BOM filter, which stays empty when no BOM code is checked; an empty filter
            // is then left out of the query.
            string str_SQL_筛选条件 = "";
            string str_SQL_筛选ALL = "";
            //筛选BOM
            if (Global_Var.getCheckedItemsCount(frm.ListBOMConfig) > 0)
            {
               
                bool IsFirst = true;
                for (int i = 0; i < frm.ListBOMConfig.Items.Count; i++)
                {
                    if (frm.ListBOMConfig.GetItemCheckState(i) == CheckState.Checked)
                    {
                        if (IsFirst)
                        {
                            IsFirst = false;
                            // The first checked item opens the parenthesis and later ones are
                            // joined with OR. Checking "1234" and "5678" gives (产品型号 like '%1234%'
                            // OR 产品型号 like '%5678%'), which matches any model containing either
                            // code.
                            str_SQL_筛选条件 = "(产品型号 like '%" + frm.ListBOMConfig.Items[i].ToString() + "%'";

                        }
                        else
                        {
                            str_SQL_筛选条件 = str_SQL_筛选条件 + " OR 产品型号 like '%" + frm.ListBOMConfig.Items[i].ToString() + "%'";
                        }

                    }
                }
                str_SQL_筛选条件 = str_SQL_筛选条件 + ")";
            }

            //筛选电制TB
            if (Global_Var.getCheckedItemsCount(frm.listPowerSource) > 0)
            {
                str_SQL_筛选ALL = "";
                bool IsFirst = true;
                for (int i = 0; i < frm.listPowerSource.Items.Count; i++)
                {
                    if (frm.listPowerSource.GetItemCheckState(i) == CheckState.Checked)
                    {
                        if (IsFirst)
                        {
                            IsFirst = false;
                            // Same OR pattern over the checked power sources, giving one grouped
                            // LIKE expression.
                            str_SQL_筛选ALL = "(电制 like '%" + frm.listPowerSource.Items[i].ToString() + "%'";

                        }
                        else
                        {
                            str_SQL_筛选ALL = str_SQL_筛选ALL + " OR 电制 like '%" + frm.listPowerSource.Items[i].ToString() + "%'";
                        }

                    }
                }
                str_SQL_筛选ALL = str_SQL_筛选ALL + ")";
            }



            string Sel_Ref = "";
            string Freq = "";
            int Xsum = 0;
            int Ysum = 0;
            // One empty sheet is created per application value, in the same order as
            // listApplication, so index i in the loop below addresses the sheet for item i.
            Workbook workbook = new Workbook();
            workbook.CreateEmptySheets(distinctElements_应用.Count);

            
            
            for (int i = 0; i < frm.listApplication.Items.Count; i++)
            {
                if (frm.listApplication.GetItemCheckState(i) == CheckState.Checked)
                {
                    // Sheets of unchecked applications keep their created state, with no rename
                    // and no content.
                    Worksheet worksheet = workbook.Worksheets[i];
                    worksheet.Name = frm.listApplication.Items[i].ToString();

                    // Exact match on the application code; it is combined below with the power
                    // source, refrigerant and optional BOM conditions.
                    string str_SQL_应用 = "应用代号='" + frm.listApplication.Items[i].ToString() + "'";
                    // Spire.Xls Range[row, col] is 1-based; Ysum is the next free row and Xsum the
                    // starting column, which stays 1 throughout.
                    Ysum = 1;
                   
                    Xsum = 1;

                    for (int j = 0; j < frm.listPowerSource.Items.Count; j++)
                    {
                        if (frm.listPowerSource.GetItemCheckState(j) == CheckState.Checked)
                        {
                            // Within the section for power source j, the power filter is replaced
                            // by the single condition for that item, so each section covers
                            // exactly one power source.
                            str_SQL_筛选ALL = "电制 like '%" + frm.listPowerSource.Items[j] + "%'";
                            DataRow[] temp_drs_Report = Global_Var.table_TB.Select(str_SQL_筛选ALL);
                            if (temp_drs_Report.Count()>0)
                            {
                                _型号 = temp_drs_Report[0]["产品型号"].ToString();
                                // The model must have at least three dash-separated parts, or
                                // indexing spl[2] throws. The second part picks the section
                                // heading: A1 or G1 gives 50HZ/3PH, B1 gives 50HZ/1PH, D1, E1 or
                                // F1 gives 60HZ/3PH, C1 gives 60HZ/1PH, and any other code leaves
                                // the cell empty.
                                string[] spl = _型号.Split('-');
                                string BOM前缀 = spl[0];
                                string LabelId = spl[1];
                                string RefLabelId = spl[2];
                               
                                if (LabelId == "A1" || LabelId == "G1")
                                {
                                    worksheet.Range[Ysum, Xsum].Value = "50HZ/3PH";
                                }
                                if (LabelId == "B1")
                                {
                                    worksheet.Range[Ysum, Xsum].Value = "50HZ/1PH";
                                }
                                if (LabelId == "D1" || LabelId == "E1" || LabelId == "F1")
                                {
                                    worksheet.Range[Ysum, Xsum].Value = "60HZ/3PH";
                                }
                                if (LabelId == "C1")
                                {
                                    worksheet.Range[Ysum, Xsum].Value = "60HZ/1PH";
                                }

                            }


                                // The heading row is used up whether or not a heading was written.
                                Ysum++;


                            DataRow[] drs = Global_Var.table_TB.Select(str_SQL_应用);
                            _冷媒sum.Clear();
                            for (int k = 0; k < drs.Count(); k++)
                            {
                                _冷媒 = Global_Var.Get_Ref_Name(drs[k]["冷媒"].ToString());
                                if (_冷媒.Length > 1) _冷媒sum.Add(_冷媒.Trim());
                            }
                            distinctElements_冷媒 = _冷媒sum.Distinct().ToList();



                            int Zindex = 0;
                            for (int k = 0; k < frm.ListRefrigerant.Items.Count; k++)
                            {
                                _冷媒 = frm.ListRefrigerant.Items[k].ToString();
                                if (frm.ListRefrigerant.GetItemCheckState(k) == CheckState.Checked)
                                {
                                    Sel_Ref = "冷媒 like '%" + frm.ListRefrigerant.Items[k].ToString() + "%'";
                                    // Example: application X, power P and refrigerant R with no
                                    // BOM filter give 应用代号='X' AND 电制 like '%P%' AND 冷媒 like
                                    // '%R%'.
                                    str_SQL = str_SQL_应用 + " AND " + str_SQL_筛选ALL + " AND " + Sel_Ref + (str_SQL_筛选条件 == "" ? "" : " AND " + str_SQL_筛选条件);
                                    // drs_Report is a form field rather than a local, so it holds
                                    // the rows of the latest query after this handler returns.
                                    drs_Report = Global_Var.table_TB.Select(str_SQL);
                                    if (drs_Report.Count() > 0)
                                    {
                                        _型号 = drs_Report[0]["产品型号"].ToString();
                                        _冷媒 = drs_Report[0]["冷媒"].ToString();
                                        Freq = drs_Report[0]["频率"].ToString();
                                        
                                        
                                        string _电压= drs_Report[0]["电压"].ToString();
                                        // The grid file is chosen from the first matching row
                                        // only; every model in the block is then tabulated on that
                                        // same set of evaporating and condensing points.
                                        string _冷媒_Key = Get_Grid_File(_型号, _冷媒, Freq, _电压);
                                        // The path is relative to the working directory; if the
                                        // file is missing, the whole refrigerant block is skipped
                                        // and Ysum does not move.
                                        string str = @"./Grid/" + _冷媒_Key + ".grid";
                                        if (System.IO.File.Exists(str))
                                        {
                                            double[] Te;
                                            double[] CT;
                                            // Te supplies the table's column points and CT its row
                                            // points.
                                            Get_Grid_Table(str, out Te, out CT);
                                            // Layout from Xsum = 1: the refrigerant title sits on
                                            // the top row. Below it a two-row header has 型号 merged
                                            // down column 1, E.T over C.T in column 2, and each Te
                                            // value merged across a Q/P column pair starting at
                                            // column 3.
                                            int _RefCol = Xsum;
                                            int _RefRow = Ysum;
                                            
                                            worksheet.Range[_RefRow, _RefCol].Value = frm.ListRefrigerant.Items[k].ToString();
                                            _RefRow++;
                                            worksheet.Range[_RefRow, _RefCol].Value = "型号";
                                            // Range address built from Getzm of the column plus
                                            // the row number, covering this row and the one below.
                                            str_SQL = Global_Var.Getzm(_RefCol) + _RefRow.ToString() + ":" + Global_Var.Getzm(_RefCol) + (_RefRow + 1).ToString();
                                            worksheet.Range[str_SQL].Merge();
                                            _RefCol++;
                                            worksheet.Range[_RefRow, _RefCol].Value = "E.T";
                                            worksheet.Range[_RefRow, _RefCol].Style.KnownColor = ExcelColors.TextColor;
                                            worksheet.Range[_RefRow + 1, _RefCol].Value = "C.T";
                                            worksheet.Range[_RefRow + 1, _RefCol].Style.KnownColor = ExcelColors.Bronze;
                                            _RefCol++;
                                            for (int et = 0; et < Te.Count(); et++)
                                            {
                                                worksheet.Range[_RefRow, _RefCol].Value = Te[et].ToString();
                                                str_SQL = Global_Var.Getzm(_RefCol) + _RefRow.ToString() + ":" + Global_Var.Getzm(_RefCol + 1) + _RefRow.ToString();
                                                worksheet.Range[str_SQL].Merge();

                                                worksheet.Range[_RefRow + 1, _RefCol].Value = "Q";
                                                worksheet.Range[_RefRow + 1, _RefCol + 1].Value = "P";
                                                // Each evaporating temperature takes two columns, so
                                                // with Xsum = 1 Te[0] is at columns 3-4 and Te[1] at
                                                // 5-6.
                                                _RefCol = _RefCol + 2;

                                            }
                                            // Moves past the two header rows to the first data
                                            // row.
                                            _RefRow = _RefRow + 2;

                                            for (int m = 0; m < drs_Report.Count(); m++)
                                            {
                                                _型号 = drs_Report[m]["产品型号"].ToString();
                                                string _BOM = _型号.Split('-')[0];
                                                // Set per model: true when the third character of
                                                // the BOM prefix is V or J and the model does not
                                                // end in -181 or -580. A prefix shorter than three
                                                // characters makes Substring throw.
                                                IsEVIMode = (_BOM.Substring(2, 1) == "V" || _BOM.Substring(2, 1) == "J") && !_型号.EndsWith("-181") && !_型号.EndsWith("-580");
                                                _冷媒 = drs_Report[m]["冷媒"].ToString();
                                                Freq = drs_Report[m]["频率"].ToString();
                                                 _电压= drs_Report[m]["电压"].ToString();
                                                string _Snap = drs_Report[m]["数据编码"].ToString();
                                                // 数据编码 links the report row to its table_RT row;
                                                // only the first match is used, and having none
                                                // makes the [0] index throw.
                                                str_SQL = "数据编码='" + _Snap + "'";
                                                DataRow[] drs_data_RealTime;
                                                drs_data_RealTime = Global_Var.table_RT.Select(str_SQL);

                                                for (int o = 0; o < 10; o++)
                                                {
                                                    Global_Var.A_P[o] = Convert.ToDouble(drs_data_RealTime[0][Global_Var.ColStart_P + o].ToString());
                                                    Global_Var.A_C[o] = Convert.ToDouble(drs_data_RealTime[0][Global_Var.ColStart_C + o].ToString());
                                                    Global_Var.A_V[o] = Convert.ToDouble(drs_data_RealTime[0][Global_Var.ColStart_V + o].ToString());

                                                }

                                                // Called once per model, before the envelope tests
                                                // in the loop below.
                                                Load_Run_Envelope(_型号, _冷媒, Freq, _Snap);

                                                // Data rows always start at column 1, independent of
                                                // Xsum; with Xsum = 1 they line up with the header
                                                // columns.
                                                int _NAMECOL = 1;
                                                worksheet.Range[_RefRow, _NAMECOL].Value = _BOM;
                                                // The BOM prefix is merged down one row per
                                                // condensing temperature.
                                                str_SQL = Global_Var.Getzm(_NAMECOL) + _RefRow.ToString() + ":" + Global_Var.Getzm(_NAMECOL) + (_RefRow + CT.Count() - 1).ToString();
                                                worksheet.Range[str_SQL].Merge();
                                                _NAMECOL++;

                                                double curT_Evap = 0, curT_Cond = 0;
                                                for (int n = 0; n < CT.Count(); n++)
                                                {
                                                    worksheet.Range[_RefRow + n, _NAMECOL].Value = CT[n].ToString();
                                                    // CtoK is added to each table temperature before the
                                                    // envelope test and the calculation.
                                                    curT_Cond = CT[n] + Global_Var.CtoK;

                                                    for (int et = 0; et < Te.Count(); et++)
                                                    {
                                                        curT_Evap = Te[et] + Global_Var.CtoK;
                                                        // Points outside the selected envelope leave both
                                                        // their Q and P cells empty.
                                                        if (Global_Var.Is_PtIn_Envelope(new XYZ(curT_Evap, curT_Cond), Global_Var.Envelope_Sel))
                                                        {
                                                            string str_BomHead = _型号.Substring(0, 2);
                                                            double _SH = 0, _SC = 0;
                                                            if (str_BomHead == "XR" || str_BomHead == "XF" || str_BomHead == "XC")
                                                            {
                                                                // For XR, XF and XC models the superheat is chosen
                                                                // so that evaporating temperature plus superheat
                                                                // equals 291.45, with no subcooling; other models
                                                                // use a fixed superheat of 11.1 and subcooling of
                                                                // 8.3.
                                                                _SH = 291.45 - curT_Evap;
                                                                _SC = 0;
                                                            }
                                                            else
                                                            {
                                                                _SH = 11.1;
                                                                _SC = 8.3;
                                                            }

                                                            // A value of 2 in the shared EVI_Press_Logic is
                                                            // changed to 1 before the call and is not restored,
                                                            // so the change persists after the export.
                                                            if (Global_Var.EVI_Press_Logic == 2) Global_Var.EVI_Press_Logic = 1;
                                                            Global_Var.Condition_Result _result = new Global_Var.Condition_Result();
                                                            Global_Var.Cal_Single_Condition(_冷媒, curT_Evap, curT_Cond, _SH, _SC, 5.6, 5.6, 0, IsEVIMode, out _result);
                                                            // XW and XD models report heating capacity in the Q
                                                            // cell and all others cooling capacity, rounded to a
                                                            // whole number.
                                                            if (str_BomHead == "XW" || str_BomHead == "XD")
                                                            {
                                                                // Q goes to column _NAMECOL + 2·et + 1 and P to the
                                                                // next one; with _NAMECOL = 2 and et = 1 that gives
                                                                // columns 5 and 6, the pair headed by Te[1].
                                                                worksheet.Range[_RefRow + n,  _NAMECOL + et * 2 + 1].Value = (_result.cap_heat).ToString("0"); ;
                                                            }
                                                            else
                                                            {
                                                                worksheet.Range[ _RefRow + n, _NAMECOL + et * 2 + 1].Value = (_result.cap_cool).ToString("0"); ;
                                                            }
                                                            // Power is multiplied by 0.001 and written with one
                                                            // decimal, so 2340 becomes 2.3.
                                                            worksheet.Range[ _RefRow + n, _NAMECOL + et * 2 + 2].Value = (_result.power*0.001).ToString("0.0"); ;
                                                        }
                                                       



                                                    }


                                                }
                                                // The next model starts below this model's CT rows.
                                                _RefRow = _RefRow + CT.Count();
                                            }



                                            // Thin inner borders run from the 型号 header row, the
                                            // row after the title, down to the last data row,
                                            // across columns 1 to 14; with Xsum = 1 that spans six
                                            // Te pairs.
                                            str_SQL = Global_Var.Getzm(1) + (Ysum + 1).ToString() + ":" + Global_Var.Getzm(14) + (_RefRow - 1).ToString();
                                            worksheet.Range[str_SQL].BorderInside(LineStyleType.Thin, Color.Black);
                                            // Leaves one blank row before the next refrigerant
                                            // block.
                                            Ysum = _RefRow + 1;
                                            Zindex++;
                                        }
                                    }
                                }
                            }
                            // Formatting covers columns 1 to 20 from row 2 down to the current
                            // Ysum. It is reapplied after every power-source section, so each
                            // later pass covers a larger range that includes the earlier sections.
                            str_SQL = Global_Var.Getzm(1) + "2:" + Global_Var.Getzm(20) + Ysum.ToString();
                            worksheet.Range[str_SQL].Style.Font.Size = 11;
                            worksheet.Range[str_SQL].Style.Font.FontName = "宋体";
                            worksheet.Range[str_SQL].Style.HorizontalAlignment = HorizontalAlignType.Center;
                            worksheet.Range[str_SQL].Style.VerticalAlignment = VerticalAlignType.Center;
                            

                            worksheet.Range[str_SQL].IsWrapText = true; // 自动换行

                            // 自动调整行高
                            worksheet.Range[str_SQL].AutoFitRows();

                            // 自动调整列宽
                            worksheet.Range[str_SQL].AutoFitColumns();
                        }
                        // Leaves two empty rows before the next power-source section.
                        Ysum = Ysum + 2;
                    }

                }

            }



            // The dialog is disposed only after all its check lists have been read.
            frm.Dispose();
            // Saved in Excel 2016 format to the data folder under the working directory.
            workbook.SaveToFile("data/性能参数表.xlsx", ExcelVersion.Version2016);

        }
        /// <summary>
        /// Opens frmTubeCal with volume flows for the suction, liquid and discharge sides, derived
        /// from the shared mass flow and the three densities.
        /// </summary>
        private void meu_SysTube_Click(object sender, EventArgs e)
        {
            // The product is zero when any one density is zero, so this single test guards all
            // three divisions below.
            if (Global_Var.Density_Suc * Global_Var.Density_Liq * Global_Var.Density_Dis == 0)
            {
                    MessageBox.Show("The fluid density is 0 and cannot be calculated!", "Warning", MessageBoxButtons.OK);
                return;
            }
           

            frmTubeCal _frm = new frmTubeCal();
            // The caption uses the text box contents as typed, unparsed, for example "Model:M,At
            // Condition:ET/CT/SH/SC-10/45/5/3".
            _frm.Sel_Comp_Name = "Model:" + current_GarnedorName + ",At Condition:ET/CT/SH/SC"
                + txtTe.Text + "/" + txtTc.Text + "/" + txtSH.Text + "/" + txtSC.Text;
            // Volume flow is mass flow divided by density; a mass flow of 0.2 and a suction
            // density of 10 give 0.02.
            _frm.VolF_Suc = Global_Var.MassFlow / Global_Var.Density_Suc;
            _frm.VolF_Liq = Global_Var.MassFlow / Global_Var.Density_Liq;
            _frm.VolF_Dis = Global_Var.MassFlow / Global_Var.Density_Dis;

           

            _frm.ShowDialog();
            return;

        }
        
        

        /// <summary>
        /// Keeps the "All" entry at index 0 consistent with the other platform items. The
        /// refrigerant, application and power-source handlers below apply the same rules to their
        /// own combos.
        /// </summary>
        private void cmbPlatForm_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            CheckBoxComboBoxItem cbb = (CheckBoxComboBoxItem)sender;

            if (cbb.Text == "All")
            {
                if (cbb.Checked)
                {
                    for (int i = 0; i < cmbPlatForm.Items.Count; i++)
                    {
                        cmbPlatForm.CheckBoxItems[i].Checked = true;
                    }
                    cmbPlatForm.Text = "All";
                }
                else
                {
                    // A checked count of at least Items.Count - 1 means "All" is the only entry
                    // left unchecked, so the user cleared "All" while everything else was on and
                    // every item is cleared. If another item is already off, as when "All" is
                    // cleared because a regular item was unchecked, the rest of the selection is
                    // kept.
                    if (getCheckedBoxItemsCount(cmbPlatForm) >= cmbPlatForm.Items.Count - 1)
                    {
                        for (int i = 0; i < cmbPlatForm.Items.Count; i++)
                        {
                            cmbPlatForm.CheckBoxItems[i].Checked = false;
                        }
                        cmbPlatForm.Text = "All";
                    }
                }
            }
            else
            {
                if (cbb.Checked == false)
                {
                    // Unchecking any regular item also clears "All"; checking one never re-checks
                    // "All", even when every item ends up checked.
                    cmbPlatForm.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(cmbPlatForm) <= 0)
                    {
                        // With nothing checked, the caption falls back to "All".
                        cmbPlatForm.Text = "All";
                    }
                }

            }
            // Every change, whichever item it was, enables the refresh button and turns it green.
            butRefreshTree.Enabled = true;
            butRefreshTree.BackColor = Color.Green;
        }
        /// <summary>
        /// Same "All" rules as the platform combo, applied to cmbRefrigeration.
        /// </summary>
        private void cmbRefrigeration_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            CheckBoxComboBoxItem cbb = (CheckBoxComboBoxItem)sender;

            if (cbb.Text == "All")
            {
                if (cbb.Checked)
                {
                    for (int i = 0; i < cmbRefrigeration.Items.Count; i++)
                    {
                        cmbRefrigeration.CheckBoxItems[i].Checked = true;
                    }
                    cmbRefrigeration.Text = "All";
                }
                else
                {
                    if (getCheckedBoxItemsCount(cmbRefrigeration) >= cmbRefrigeration.Items.Count - 1)
                    {
                        for (int i = 0; i < cmbRefrigeration.Items.Count; i++)
                        {
                            cmbRefrigeration.CheckBoxItems[i].Checked = false;
                        }
                        cmbRefrigeration.Text = "All";
                    }
                }
            }
            else
            {
                if (cbb.Checked == false)
                {
                    cmbRefrigeration.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(cmbRefrigeration) <= 0)
                    {
                        cmbRefrigeration.Text = "All";
                    }
                }

            }
            butRefreshTree.Enabled = true;
            butRefreshTree.BackColor = Color.Green;
        }
        /// <summary>
        /// Same rules for cmbApplication, with the check changes wrapped in BeginUpdate and
        /// EndUpdate so the control redraws once after they are all set.
        /// </summary>
        private void cmbApplication_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // 临时禁用控件更新
            cmbApplication.BeginUpdate();
            CheckBoxComboBoxItem cbb = (CheckBoxComboBoxItem)sender;

            if (cbb.Text == "All")
            {
                if (cbb.Checked)
                {
                    for (int i = 0; i < cmbApplication.Items.Count; i++)
                    {
                        cmbApplication.CheckBoxItems[i].Checked = true;
                    }
                    cmbApplication.Text = "All";
                }
                else
                {
                    if (getCheckedBoxItemsCount(cmbApplication) >= cmbApplication.Items.Count - 1)
                    {
                        for (int i = 0; i < cmbApplication.Items.Count; i++)
                        {
                            cmbApplication.CheckBoxItems[i].Checked = false;
                        }
                        cmbApplication.Text = "All";
                    }
                }
            }
            else
            {
                if (cbb.Checked == false)
                {
                    cmbApplication.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(cmbApplication) <= 0)
                    {
                        cmbApplication.Text = "All";
                    }
                }

            }
            // 重新启用控件更新（一次性更新UI）
            cmbApplication.EndUpdate();
            butRefreshTree.Enabled = true;
            butRefreshTree.BackColor = Color.Green;
        }
        /// <summary>
        /// Same rules for cmbPowerSource.
        /// </summary>
        private void cmbPowerSource_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            CheckBoxComboBoxItem cbb = (CheckBoxComboBoxItem)sender;

            if (cbb.Text == "All")
            {
                if (cbb.Checked)
                {
                    for (int i = 0; i < cmbPowerSource.Items.Count; i++)
                    {
                        cmbPowerSource.CheckBoxItems[i].Checked = true;
                    }
                    cmbPowerSource.Text = "All";
                }
                else
                {
                    if (getCheckedBoxItemsCount(cmbPowerSource) >= cmbPowerSource.Items.Count - 1)
                    {
                        for (int i = 0; i < cmbPowerSource.Items.Count; i++)
                        {
                            cmbPowerSource.CheckBoxItems[i].Checked = false;
                        }
                        cmbPowerSource.Text = "All";
                    }
                }
            }
            else
            {
                if (cbb.Checked == false)
                {
                    cmbPowerSource.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(cmbPowerSource) <= 0)
                    {
                        cmbPowerSource.Text = "All";
                    }
                }

            }
            butRefreshTree.Enabled = true;
            butRefreshTree.BackColor = Color.Green;

        }

        private void cmbPlatForm_TextChanged(object sender, EventArgs e)
        {

            int i = ((CheckBoxComboBox)sender).CheckBoxItems.Count;
            
        }
    }




}
