using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 批量拟合所选型号的十系数多项式（Polynomial_Solver，AHRI 540 项顺序），写入报告文件夹的工作簿
        /// </summary>
        private void meuBatchPolys_Click(object sender, EventArgs e)
        {
            bool res, isConstSH, IsMetric;
            double sc, sh, rg;
            Global_Var.Load_Report_Save_Path();
            bool garnedor = Garnedor_conditionRadioButton.Checked;
            string criteria = garnedor ? Get_Garnedor_Polys_Criteria(out res, out sc, out sh, out rg, out isConstSH, out IsMetric)
                : Get_Polys_Criteria(out res, out sc, out sh, out rg, out isConstSH, out IsMetric);
            if (!res)
                return;
            DataRow[] rows = (garnedor ? Global_Var.joinGarnedorModelDataTable : Global_Var.table_TB).Select(criteria);
            // When nothing matches, no file is written and no message is shown.
            if (rows.Count() <= 0)
                return;

            Polynomial_Solver solver = new Polynomial_Solver { SubCooling = sc, SuperHeat = sh, ReturnGas = rg, ConstSH = isConstSH };
            // DoSolve 参数顺序：功率、质量流量、排量、电流、制冷量、喷射压力、喷射流量
            string[] items = { "功率", "质量流量", "排量", "电流", "制冷量", "喷射压力", "喷射流量" };
            string[] units = IsMetric ? new[] { "W", "kg/h", "m³/h", "A", "W", "MPa", "kg/h" } : new[] { "W", "lb/h", "cfm", "A", "Btu/h", "psia", "lb/h" };
            string[] terms = { "1", "Te", "Tc", "Te²", "Te·Tc", "Tc²", "Te³", "Te²·Tc", "Te·Tc²", "Tc³" };
            Spire.Xls.Workbook workbook = new Spire.Xls.Workbook();
            Spire.Xls.Worksheet sheet = workbook.Worksheets[0];
            // SC and SH are temperature differences, so the imperial header only multiplies them
            // by 1.8 (5 K shows as 9 °F). RG is an absolute Kelvin value and goes through CtoK or
            // K2F.
            sheet.Range[1, 1].Value = (IsMetric ? "Te/Tc °C, SC " + sc.ToString("0.##") + " K, " + (isConstSH ? "SH " + sh.ToString("0.##") + " K" : "RG " + (rg - Global_Var.CtoK).ToString("0.##") + " °C")
                : "Te/Tc °F, SC " + (sc * 1.8).ToString("0.##") + " °F, " + (isConstSH ? "SH " + (sh * 1.8).ToString("0.##") + " °F" : "RG " + Global_Var.K2F(rg).ToString("0.##") + " °F"));
            string[] heads = { "型号", "冷媒", "频率", "项目", "单位" };
            // Five heading columns come first, then C1 to C10 in the terms order: column 6 is "C1
            // 1" and column 15 is "C10 Tc³".
            for (int k = 0; k < 15; k++)
                sheet.Range[2, k + 1].Value = k < 5 ? heads[k] : "C" + (k - 4) + " " + terms[k - 5];
            int row = 3;
            foreach (DataRow dr in rows)
            {
                // A model with no matching coefficient row writes nothing.
                DataRow[] rows_comp = Global_Var.table_RT.Select("数据编码='" + dr["数据编码"] + "'");
                if (rows_comp.Count() <= 0)
                    continue;
                for (int k = 0; k < 10; k++)
                {
                    Global_Var.A_P[k] = Convert.ToDouble(rows_comp[0][Global_Var.ColStart_P + k].ToString());
                    Global_Var.A_C[k] = Convert.ToDouble(rows_comp[0][Global_Var.ColStart_C + k].ToString());
                    Global_Var.A_V[k] = Convert.ToDouble(rows_comp[0][Global_Var.ColStart_V + k].ToString());
                }
                Load_Run_Envelope(dr["产品型号"].ToString(), dr["冷媒"].ToString(), dr["频率"].ToString(), dr["数据编码"].ToString());
                solver.Envelope = Global_Var.Envelope_Sel;
                solver.RefName = dr["冷媒"].ToString();
                solver.EVIMode = Global_Var.Get_EVI_Mode(dr["产品型号"].ToString());
                // New zeroed arrays are made for each model, so coefficients never carry over from
                // the previous model.
                double[][] polys = Enumerable.Range(0, 7).Select(k => new double[10]).ToArray();
                if (!solver.DoSolve(polys[0], polys[1], polys[2], polys[3], polys[4], polys[5], polys[6], IsMetric))
                    continue;
                // EVI models get seven rows, the last two being injection pressure and flow; other
                // models get only the first five. The row index advances once per written line.
                for (int i = 0; i < (solver.EVIMode ? 7 : 5); i++, row++)
                {
                    sheet.Range[row, 1].Value = dr[garnedor ? "BRAND" : "产品型号"].ToString();
                    sheet.Range[row, 2].Value = dr["冷媒"].ToString();
                    sheet.Range[row, 3].Value = dr["频率"].ToString();
                    sheet.Range[row, 4].Value = items[i];
                    sheet.Range[row, 5].Value = units[i];
                    for (int k = 0; k < 10; k++)
                        sheet.Range[row, k + 6].Value = polys[i][k].ToString();
                }
            }
            sheet.Range[2, 1, row, 15].AutoFitColumns();
            // Hyphens replace colons because Windows file names cannot contain colons.
            string path = Global_Var.Report_Save_Path + "/" + DateTime.Now.ToString("yyyyMMdd HH-mm-ss") + "-十系数多项式.xlsx";
            workbook.SaveToFile(path, Spire.Xls.ExcelVersion.Version2016);
            MessageBox.Show("导出成功", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            System.Diagnostics.Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }
    }
}
