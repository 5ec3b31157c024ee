/*
 * Estimates a seasonal ratio for a condensing unit. It runs the compressor model at one fixed
 * evaporating temperature over every ambient bin of table_BIN and divides the summed cooling
 * energy by the summed electrical energy. The caller sets the public model, refrigerant and
 * data-code fields before showing the form. Load runs the calculation once, and each Calculate
 * click repeats it with the text-box inputs. Is_EVI looks the data code up in table_TB to name the
 * model and decide whether EVI mode goes to the single-point calculation. SEPR holds the last
 * ratio, or 0 when inputs or bins give none.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Calculates the seasonal rating (SEPR) of a condensing unit from the current compressor coefficients
    /// </summary>
    public partial class frmSEPR_CDU : Form
    {
        public string comp_name = "";
        public string ref_name = "";
        public string Volts = "";
        public string Fre = "";
        public string PR_Code = "";

        public double SEPR;          // 最近一次计算结果

        public frmSEPR_CDU()
        {
            InitializeComponent();
        }

        private void frmSEPR_CDU_Load(object sender, EventArgs e)
        {
            butCalculate_Click(sender, e);
        }

        /// <summary>按数据编码在 TB 表中找产品型号，判断是否 EVI</summary>
        private bool Is_EVI(out string model)
        {
            model = comp_name;
            // Single quotes are doubled so that a code containing one still forms a valid
            // DataTable.Select filter.
            DataRow[] rows = Global_Var.table_TB.Select("数据编码='" + PR_Code.Replace("'", "''") + "'");
            if (rows.Length > 0)
            {
                string name = rows[0]["产品型号"].ToString();
                // A set comp_name takes precedence; the table's 产品型号 only fills in a blank name.
                if (string.IsNullOrEmpty(model))
                    model = name;
                string[] parts = name.Split('-');
                // A name with fewer than three dash-separated parts, or a first part shorter than
                // three characters, is never treated as EVI.
                if (parts.Length >= 3 && parts[0].Length >= 3 && parts[1].Length >= 1)
                    return Global_Var.Get_EVI_Mode(name);
            }
            return false;
        }

        private void butCalculate_Click(object sender, EventArgs e)
        {
            double te, sh, sc, dtc, tcMin;
            gridBins.Rows.Clear();
            SEPR = 0;
            lblSEPR.Text = "";
            if (!Eng_Format.Parse(txtTe.Text, out te) || !Eng_Format.Parse(txtSH.Text, out sh) || !Eng_Format.Parse(txtSC.Text, out sc)
                || !Eng_Format.Parse(txtDeltaTc.Text, out dtc) || !Eng_Format.Parse(txtTcMin.Text, out tcMin))
            {
                lblSEPR.Text = "Enter numbers for Te, SH, SC, Tc − Tamb and Tc min.";
                return;
            }
            string model;
            bool evi = Is_EVI(out model);
            lblResult.Text = "Model: " + (string.IsNullOrEmpty(model) ? "-" : model) + "    Refrigerant: " + ref_name + "    " + Volts + " V / " + Fre + " Hz"
                + "    Data code: " + PR_Code + (evi ? "    EVI" : "") + Environment.NewLine
                + "Medium-temperature rating: Te " + te.ToString("0.0") + " °C, SH " + sh.ToString("0.#") + " K, SC " + sc.ToString("0.#") + " K";
            if (ref_name == "" || !Global_Var.table_BIN.Columns.Contains("冷凝机组小时"))
            {
                lblSEPR.Text = ref_name == "" ? "No refrigerant selected." : "BIN.csv has no column 冷凝机组小时.";
                return;
            }

            double sumQ = 0, sumP = 0, sumH = 0;
            foreach (DataRow row in Global_Var.table_BIN.Rows)
            {
                double tamb = Eng_Format.Cell(row, "温度");
                double hours = Eng_Format.Cell(row, "冷凝机组小时");
                if (hours <= 0)
                    continue;
                // Condensing temperature follows ambient plus the offset but never drops below Tc
                // min: tamb 10, dtc 15 and tcMin 30 give 30, while tamb 25 gives 40.
                double tc = Math.Max(tamb + dtc, tcMin);
                Global_Var.Condition_Result r;
                Global_Var.Cal_Single_Condition(ref_name, te + Global_Var.CtoK, tc + Global_Var.CtoK, sh, sc, 5.6, 5.6, 0, evi, out r);
                // The negated tests also reject NaN, so a bin the model cannot solve shows dashes
                // and adds nothing to the sums.
                if (!(r.cap_cool > 0) || !(r.power > 0))
                {
                    gridBins.Rows.Add(tamb.ToString("0"), hours.ToString("0"), tc.ToString("0.0"), "-", "-", "-", "-", "-");
                    continue;
                }
                // W times hours over 1000 gives kWh, e.g. 5000 W for 200 h is 1000 kWh.
                double q = r.cap_cool * hours / 1e3;   // kWh
                double p = r.power * hours / 1e3;      // kWh
                sumQ += q; sumP += p; sumH += hours;
                gridBins.Rows.Add(tamb.ToString("0"), hours.ToString("0"), tc.ToString("0.0"), r.cap_cool.ToString("0"), r.power.ToString("0"),
                    r.cop.ToString("0.00"), q.ToString("0"), p.ToString("0"));
            }
            if (sumP <= 0)
            {
                lblSEPR.Text = "No bin could be calculated with these coefficients.";
                return;
            }
            // A ratio of energies, so each bin is weighted by its hours: bins with many hours pull
            // the result toward their COP.
            SEPR = sumQ / sumP;
            lblSEPR.Text = "SEPR = " + SEPR.ToString("0.00") + "    (" + sumH.ToString("0") + " h, cooling " + (sumQ / 1e3).ToString("0.00")
                + " MWh, electricity " + (sumP / 1e3).ToString("0.00") + " MWh)";
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
