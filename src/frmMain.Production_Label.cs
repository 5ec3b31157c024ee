/*
 * Builds a compressor's rated figures and production label data from the shared Global_Var tables,
 * and handles several main-form menus and keys. Check_Data and Calculate_MOC each find a model's
 * row in table_TB by model, refrigerant and frequency, follow its 数据编码 to exactly one row in
 * table_RT, load that row's coefficients into shared Global_Var arrays, and run
 * Global_Var.Cal_Single_Condition. meuDataCheck_Click runs Check_Data for every row matching the
 * export criteria and writes the results and percentage differences to a worksheet. Insert_Label
 * uses the same calculations to validate and insert a LABEL_LIST row. The 产线数据 menu calls it only
 * after Check_CompMode_Existing finds no row for the model.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Spire.Xls;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Returns the current limit for one model, refrigerant and frequency, or -1 when the data
        /// is missing or ambiguous. It calculates at the row's HL_ET/HL_CT point and scales the
        /// resulting amps by a factor chosen from the model's category. The volts argument is not
        /// used in the calculation. It overwrites the shared IsEVIMode flag and the Global_Var A_P,
        /// A_C and A_V arrays.
        /// </summary>
        private  double Calculate_MOC(string comp_name, string refname,string fre,string volts)
        {
            double moc;
            // Model and frequency must match exactly, but the refrigerant is matched with LIKE, so
            // a name contained in a longer 冷媒 value also matches. Only the first matching row is
            // used.
            string s_filter = "产品型号='" + comp_name + "'" + "and 冷媒 like'%" + refname + "%'" + "and 频率='" + fre + "'";
            moc = -1;
            DataRow[] drs = Global_Var.table_TB.Select(s_filter);
            int count = drs.Count();

            if (count <= 0)
            {
                return moc;
            }

            // The 数据编码 value of the first table_TB row links it to its rating row in table_RT.
            s_filter = "数据编码='" + drs[0]["数据编码"] + "'";

            DataRow[] drs_rating =Global_Var.table_RT.Select(s_filter);

            int count_rating = drs_rating.Count();

            if( count_rating <= 0)
            {
                return moc;
            }

            // More than one rating row for the same code counts as ambiguous and gives -1, the
            // same as having none.
            if (count_rating > 1)
            {
                return moc;
            }

            for (int ik = 0; ik < 10; ik++)
            {
                Global_Var.A_P[ik] = Convert.ToDouble(drs_rating[0][Global_Var.ColStart_P + ik].ToString());
                Global_Var.A_C[ik] = Convert.ToDouble(drs_rating[0][Global_Var.ColStart_C + ik].ToString());
                Global_Var.A_V[ik] = Convert.ToDouble(drs_rating[0][Global_Var.ColStart_V + ik].ToString());
            }

            // The model name must have at least three '-' separated parts, and its first part must
            // have at least three characters. Otherwise the indexing and Substring calls below
            // throw.
            string[] strArray = comp_name.Split('-');

            string comp_type = strArray[0];
            string comp_category = strArray[1];
            string comp_code = strArray[2];

            string seled_comp_series = comp_type.Substring(0, 2);
            string seled_comp_type = comp_type.Substring(0, 3);

            double dbl_ET = 0;
            double dbl_CT = 0;
            double dbl_SH = 0;
            double dbl_SC = 0;


            //select std data
            dbl_ET = Convert.ToDouble(drs[0]["标况ET"]);
            dbl_CT = Convert.ToDouble(drs[0]["标况CT"]);
            dbl_SH = Convert.ToDouble(drs[0]["标况SH"]);
            dbl_SC = Convert.ToDouble(drs[0]["标况SC"]);

            Global_Var.Condition_Result single_res = new Global_Var.Condition_Result();

            //是否EVI
            string strEVIChar = comp_type.Substring(2, 1);
            // EVI mode is on when the third character of the first name part is V or J, unless the
            // third name part is 181 or 580. For example, a first part of "XXV" with a third part
            // of "181" ends with IsEVIMode false.
            IsEVIMode = false;
            if (strEVIChar == "V" || strEVIChar == "J")
            {
                IsEVIMode = true;
            }
            if (comp_code == "181" || comp_code == "580")
            {
                IsEVIMode = false;
            }

           

            // Logic value 2 is switched back to 1 in the shared setting before any calculation.
            // After this method has run, the setting cannot be 2 until the EVI configuration
            // dialog sets it again.
            if (Global_Var.EVI_Press_Logic == 2)
            {
                Global_Var.EVI_Press_Logic = 1;
            }

            //select condition data

            double HL_ET = 0;
            double HL_CT = 0;

            HL_ET = Convert.ToDouble(drs[0]["HL_ET"]);
            HL_CT = Convert.ToDouble(drs[0]["HL_CT"]);

            if (Global_Var.EVI_Press_Logic == 2)
            {
                Global_Var.EVI_Press_Logic = 1;
            }

            // Both temperatures are offset by Global_Var.CtoK. Superheat and subcooling come from
            // the row's 标况SH/标况SC columns, and the remaining arguments are fixed values.
            Global_Var.Cal_Single_Condition(refname, HL_ET + Global_Var.CtoK, HL_CT + Global_Var.CtoK, dbl_SH, dbl_SC, 5.6, 5.6, 0, IsEVIMode, out single_res);

            // Worked example: with single_res.amps = 10, a B1 or C1 model gets 11.5 and any other
            // category gets 11.0.
            if (comp_category == "B1" || comp_category == "C1")
            {
                moc = single_res.amps * 1.15;
            }
            else
            {
                moc = single_res.amps * 1.10;
            }

            return moc;
        }

        /// <summary>
        /// Fills power, capacity, amps, limit current and locked-rotor current for one model. Each
        /// output stays -1 when the table_TB lookup fails or there is not exactly one table_RT row.
        /// The calculation runs at the row's 标况ET/标况CT point and otherwise follows the same steps
        /// as Calculate_MOC.
        /// </summary>
        private void Check_Data(string comp_name, string refname, string fre,string volts,out double pwr, out double cap, out double amps, out double moc,out double lra)
        {
            string s_filter = "产品型号='" + comp_name + "'" + "and 冷媒 like'%" + refname + "%'" + "and 频率='" + fre + "'";
            // Callers treat a value of -1, or any value not above zero, as "not in the database".
            // meuDataCheck_Click tests cal_cap > 0 to decide whether to write the calculated
            // columns.
            pwr = -1;//-1 not in DB
            cap = -1;
            amps = -1;
            moc = -1;
            lra = -1;
            DataRow[] drs = Global_Var.table_TB.Select(s_filter);
            int count = drs.Count();

            if (count <= 0)
            {
                return;
            }

            s_filter = "数据编码='" + drs[0]["数据编码"] + "'";

            DataRow[] drs_rating = Global_Var.table_RT.Select(s_filter);

            int count_rating = drs_rating.Count();

            if (count_rating<=0)
            {
                return;
            }

            if (count_rating>1)
            {
                return;
            }

            for (int ik = 0; ik < 10; ik++)
            {
                Global_Var.A_P[ik] = Convert.ToDouble(drs_rating[0][Global_Var.ColStart_P + ik].ToString());
                Global_Var.A_C[ik] = Convert.ToDouble(drs_rating[0][Global_Var.ColStart_C + ik].ToString());
                Global_Var.A_V[ik] = Convert.ToDouble(drs_rating[0][Global_Var.ColStart_V + ik].ToString());
            }

            string[] strArray = comp_name.Split('-');

            string comp_type = strArray[0];
            string comp_category = strArray[1];
            string comp_code = strArray[2];

            string seled_comp_series = comp_type.Substring(0, 2);
            string seled_comp_type = comp_type.Substring(0, 3);

            double dbl_ET = 0;
            double dbl_CT = 0;
            double dbl_SH = 0;
            double dbl_SC = 0;

           

            //select std data
            dbl_ET = Convert.ToDouble(drs[0]["标况ET"]);
            dbl_CT = Convert.ToDouble(drs[0]["标况CT"]);
            dbl_SH = Convert.ToDouble(drs[0]["标况SH"]);
            dbl_SC = Convert.ToDouble(drs[0]["标况SC"]);


            // lra stays -1 when 堵转电流 is null in the database, so a missing locked-rotor value is
            // reported the same way as a missing model.
            if (drs[0]["堵转电流"]!= DBNull.Value)
            {
                lra = Convert.ToDouble(drs[0]["堵转电流"]);
            }
            

            Global_Var.Condition_Result single_res = new Global_Var.Condition_Result();

            

            //是否EVI
            string strEVIChar = comp_type.Substring(2, 1);
            IsEVIMode = false;
            if (strEVIChar=="V" || strEVIChar=="J")
            {
                IsEVIMode = true;
            }
            if (comp_code=="181" || comp_code == "580")
            {
                IsEVIMode = false;
            }

            

            if (Global_Var.EVI_Press_Logic == 2)
            {
                Global_Var.EVI_Press_Logic = 1;
            }

            // Unlike Calculate_MOC, this call uses the standard-condition temperatures, so amps
            // here and the limit current below come from different operating points.
            Global_Var.Cal_Single_Condition(refname, dbl_ET + Global_Var.CtoK, dbl_CT + Global_Var.CtoK, dbl_SH, dbl_SC, 5.6, 5.6, 0, IsEVIMode, out single_res);

            // XW and XD series report heating capacity, and every other series reports cooling
            // capacity.
            if (seled_comp_series =="XW" || seled_comp_series=="XD")
            {
                cap = single_res.cap_heat;
                double dbl_cop = single_res.cop + 1;
                dbl_cop.ToString("0.00");
            }
            else
            {
                cap = single_res.cap_cool;
                double dbl_cop = single_res.cop + 0;
                dbl_cop.ToString("0.00");
            }
            
            pwr = single_res.power;
            amps = single_res.amps;
            // Calculate_MOC repeats the lookup and reloads the same shared coefficients. It also
            // applies the same IsEVIMode rule, so the flag ends with the same value.
            moc = Calculate_MOC(comp_name, refname, fre, volts);
            

            
        }

        /// <summary>
        /// Recalculates every table_TB row selected by the export criteria and lists the stored
        /// 输入功率/制冷量/运行电流 values next to the calculated ones. Each difference is shown as a
        /// percentage and turned red when it is beyond ±3%. The workbook is written to
        /// data/参数检查.xlsx.
        /// </summary>
        private void meuDataCheck_Click(object sender, EventArgs e)
        {
            bool blCheck = false;
            // When the criteria dialog reports blCheck false, the method stops before selecting
            // rows, creating a workbook or writing anything.
            string sFilter = Get_Export_Criteria(out blCheck);
            if (!blCheck)
            {
                return;
            }
            // drs_Report and Report_Index are form fields, so the selected rows remain available
            // after this handler returns.
            drs_Report = Global_Var.table_TB.Select(sFilter);
            Report_Index = 0;

            Workbook workbook = new Workbook();
            workbook.CreateEmptySheets(1);
            Worksheet worksheet = workbook.Worksheets[0];
            worksheet.Name = "Datasheet";
            int nRs;
            // Row 1 holds the fourteen headers. Spire ranges are 1-based, which is why data row
            // nRs is written to worksheet row nRs + 2.
            worksheet.Range[1, 1].Value = "产品型号";
            worksheet.Range[1, 2].Value = "冷媒";
            worksheet.Range[1, 3].Value = "频率";
            worksheet.Range[1, 4].Value = "电压";
            worksheet.Range[1, 5].Value = "平台名称";
            worksheet.Range[1, 6].Value = "输入功率";
            worksheet.Range[1, 7].Value = "制冷量";
            worksheet.Range[1, 8].Value = "运行电流";
            worksheet.Range[1, 9].Value = "计算功率";
            worksheet.Range[1, 10].Value = "计算冷量";
            worksheet.Range[1, 11].Value = "计算电流";
            worksheet.Range[1, 12].Value = "功率误差";
            worksheet.Range[1, 13].Value = "制冷量误差";
            worksheet.Range[1, 14].Value = "电流误差";

            IsStopSearch = false;
            double cal_pwr;
            double cal_cap;
            double cal_amps; double cal_moc;
            int column_pos;
            string item;

            Init_Show_Process(drs_Report.Count());

            for (nRs = 0; nRs < drs_Report.Count(); nRs++)
            {

                // DoEvents lets key presses be handled during the loop. Escape in frmMain_KeyDown
                // sets IsStopSearch, which ends the loop early, and the rows written up to that
                // point are still saved.
                Application.DoEvents();
                if (IsStopSearch)
                {
                    break;
                }

                string model_no = drs_Report[nRs]["产品型号"].ToString();
                string ref_name = drs_Report[nRs]["冷媒"].ToString();
                string fre = drs_Report[nRs]["频率"].ToString();
                string vol = drs_Report[nRs]["电压"].ToString();
                string platform = drs_Report[nRs]["平台名称"].ToString();

                column_pos = 1;
                Show_Progress_Content(model_no,nRs);

                double brand_pwr = 0;
                item = drs_Report[nRs]["输入功率"].ToString();
                // Empty stored values stay 0 rather than throwing. A non-numeric text value still
                // makes double.Parse throw.
                if (item.Length > 0)
                {
                    brand_pwr = double.Parse(item);
                }

                double brand_cap = 0;
                item = drs_Report[nRs]["制冷量"].ToString();
                if (item.Length > 0)
                {
                    brand_cap = double.Parse(item);
                }

                double brand_amps = 0;
                item = drs_Report[nRs]["运行电流"].ToString();
                if (item.Length > 0)
                {
                    brand_amps = double.Parse(item);
                }


                // The EVI logic is reset to 1 for every row, so a value of 2 from the
                // configuration dialog never affects this report.
                Global_Var.EVI_Press_Logic = 1;
                Check_Data(model_no, ref_name,fre,vol,out cal_pwr,out cal_cap,out cal_amps,out cal_moc,out double lra);

                worksheet.Range[nRs + 2, column_pos].Value = model_no; column_pos++;
                worksheet.Range[nRs + 2, column_pos].Value = ref_name; column_pos++; 
                worksheet.Range[nRs + 2, column_pos].Value = fre; column_pos++;
                worksheet.Range[nRs + 2, column_pos].Value = vol; column_pos++;
                worksheet.Range[nRs + 2, column_pos].Value = platform; column_pos++;
                worksheet.Range[nRs + 2, column_pos].Value = brand_pwr.ToString(); column_pos++;
                worksheet.Range[nRs + 2, column_pos].Value = brand_cap.ToString(); column_pos++;
                worksheet.Range[nRs + 2, column_pos].Value = brand_amps.ToString(); column_pos++;

                // Rows that Check_Data could not calculate keep only their first eight columns,
                // and the calculated and difference columns stay blank.
                if (cal_cap>0)
                {
                    // Each difference is calculated / stored - 1. For example, 1030 against 1000
                    // gives 0.03, shown as "3.00%" and not red because 0.03 is not above 0.03. A
                    // stored value of 0 produces an infinite or NaN ratio instead of an exception.
                    double diff_amps = cal_amps / brand_amps - 1;
                    double diff_pwr = cal_pwr / brand_pwr - 1;
                    double diff_cap = cal_cap / brand_cap - 1;

                    worksheet.Range[nRs + 2, column_pos].Value = cal_pwr.ToString("0.0"); column_pos++;
                    worksheet.Range[nRs + 2, column_pos].Value = cal_cap.ToString("0.0"); column_pos++;
                    worksheet.Range[nRs + 2, column_pos].Value = cal_amps.ToString("0.0"); column_pos++;

                    worksheet.Range[nRs + 2, column_pos].Value = diff_pwr.ToString("P2");
                    // Only the difference cell is coloured red, and the calculated value beside it
                    // is left as it is.
                    if (Math.Abs(diff_pwr) > 0.03)
                    {
                        worksheet.Range[nRs + 2, column_pos].Style.KnownColor = ExcelColors.Red;
                    }
                    column_pos++;
                    worksheet.Range[nRs + 2, column_pos].Value = diff_cap.ToString("P2");

                    if (Math.Abs(diff_cap) > 0.03)
                    {
                        worksheet.Range[nRs + 2, column_pos].Style.KnownColor = ExcelColors.Red;
                    }

                    column_pos++;
                    worksheet.Range[nRs + 2, column_pos].Value = diff_amps.ToString("P2");

                    if (Math.Abs(diff_amps) > 0.03)
                    {
                        worksheet.Range[nRs + 2, column_pos].Style.KnownColor = ExcelColors.Red;
                    }
                }

            }
            Stop_Show_Process();
            // The save path is relative to the working directory. The folder opened afterwards is
            // taken separately from Global_Var.Report_Save_Path.
            workbook.SaveToFile("data/参数检查.xlsx", ExcelVersion.Version2013);
            MessageBox.Show("Design Rule Check OK");

            string sTargetDirectory = Global_Var.Report_Save_Path;

            Process.Start("explorer.exe", sTargetDirectory);

        }

        /// <summary>
        /// Opens the EXV dialog modally, passing the cooling capacity, the current Single_Res state
        /// values and the current model name. The dialog therefore shows whatever the last
        /// calculation left in Single_Res.
        /// </summary>
        private void meuEXVSel_Click(object sender, EventArgs e)
        {
            frmEXV children = new frmEXV { cap = Global_Var.Cap_Cool, p_in = Single_Res.pc, p_out = Single_Res.pe, q_out = Single_Res.q, h_in = Single_Res.h_liq, h_out = Single_Res.h_suc, p_bubble = Single_Res.p_bubble ,d_in = Single_Res.d_liq, Sel_Comp_Name = current_GarnedorName };
            children.ShowDialog();
        }

        private void meuEVIConfig_Click(object sender, EventArgs e)
        {
            frmEVILogic children = new frmEVILogic();
            children.ShowDialog();
            // Only logic value 2 makes the injection pressure box editable, and every other value
            // after the dialog closes makes it read-only.
            if (Global_Var.EVI_Press_Logic == 2)
            {
                txtInjPress.ReadOnly = false;
            }
            else
            {
                txtInjPress.ReadOnly = true;
            }
        }

        /// <summary>
        /// Both capillary dialogs get the same Single_Res object and cooling capacity, but this one
        /// gets Sel_Comp_Name while the next one gets current_GarnedorName.
        /// </summary>
        private void menLiqInjCapillary(object sender, EventArgs e)
        {
            frmInjCapillary children = new frmInjCapillary
            { res = Single_Res, cap = Global_Var.Cap_Cool, Sel_Comp_Name = this.Sel_Comp_Name , ref_name = this.comRefList.Text };
            children.ShowDialog();
        }

        private void menSysCapillary(object sender, EventArgs e)
        {
            frmCapillary children = new frmCapillary
                { res =Single_Res, cap = Global_Var.Cap_Cool, Sel_Comp_Name = this.current_GarnedorName ,ref_name = this.comRefList.Text};
               children.ShowDialog();
        }

        /// <summary>
        /// Depth-first search of the whole control tree. Every focused control found overwrites
        /// mFocused_Ctrl, so the last match in traversal order wins. Callers must clear
        /// mFocused_Ctrl first, or an older value survives when nothing is focused.
        /// </summary>
        private void GetFocusedControl(Control ctrl)
        {
            foreach (Control ctl in ctrl.Controls)
            {
                if (ctl.Focused)
                {
                    mFocused_Ctrl = ctl;
                }
                GetFocusedControl(ctl);//Recursive call

            }
        }
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The focused control is cleared on every key press so that the F1 search below starts
            // from null.
            mFocused_Ctrl = null;

            // On tab index 2 each arrow key moves the mouse pointer by one pixel, which allows
            // fine positioning. The key still goes on to the switch below.
            if (tabToolMain.SelectedIndex==2)
            {
               
                Point newPosition = Cursor.Position;

                switch (e.KeyCode)
                {
                    case Keys.Up:
                        newPosition.Y -= 1;
                        Cursor.Position = newPosition;
                        break;
                    case Keys.Down:
                        newPosition.Y += 1;
                        Cursor.Position = newPosition;
                        break;
                    case Keys.Left:
                        newPosition.X = newPosition.X - 1;
                        Cursor.Position = newPosition;
                        break;
                    case Keys.Right:
                        newPosition.X = newPosition.X + 1;
                        Cursor.Position = newPosition;
                        break;
                    default:
                        break;
                }

            }

            switch (e.KeyCode)
            {
                // Escape only sets the flag. It has an effect only while a loop such as the data
                // check is polling IsStopSearch.
                case Keys.Escape:
                    this.IsStopSearch = true;
                    break;
                case Keys.F1:
                    // F1 finds the focused control and opens a help form keyed by its name. System
                    // condition fields and EVI fields use different help forms, and all other
                    // controls get no help.
                    GetFocusedControl(this);
                    if (mFocused_Ctrl != null)
                    {
                        switch (mFocused_Ctrl.Name)
                        {
                            //system condition help
                            case "txtTe":
                            case "txtTc":
                            case "txtPressSuc":
                            case "txtPressDis":
                            case "txtSH":
                            case "txtSC":
                            case "txtTempRG":
                            case "txtCapCool":
                            case "txtPower":
                            case "txtTempDis":
                                frmHelp chi1 = new frmHelp { helpContent = mFocused_Ctrl.Name };
                                chi1.ShowDialog();
                                break;

                            //evi condition help
                            case "txtEccSH":
                            case "txtEccTd":
                            case "txtSIT":
                            case "txtInjPress":
                            case "txtInjMF":
                            case "txtEccLoad":
                                frmHelpEVI chi2 = new frmHelpEVI { helpContent = mFocused_Ctrl.Name };
                                chi2.ShowDialog();
                                break;
                            default:
                                break;
                        }
                        
                    }

                    break;
                default:
                    break;
       
            }
        }

        private void 规格参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads UserName from the WMI Win32_ComputerSystem class. If several instances are
        /// returned, the last one wins, and with no instances the result is an empty string.
        /// </summary>
        private string Get_User_Name()
        {
            try
            {
                string user_name = string.Empty;
                System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass("Win32_ComputerSystem");
                foreach (System.Management.ManagementBaseObject item in mgmtClass.GetInstances())
                    user_name = ((System.Management.ManagementObject)item)["UserName"].ToString();

                return user_name;
            }
            catch
            {
                // Any failure gives "unknown", including a WMI error or a null UserName, where
                // ToString throws.
                return "unknown";
            }
        }
        /// <summary>
        /// Builds a production label for the selected model, frequency and refrigerant and inserts
        /// it into LABEL_LIST. It returns false when the table_TB row is missing or the stored
        /// maximum running current differs from the calculated limit by more than 5%. SQL errors
        /// are passed on to the caller.
        /// </summary>
        private bool Insert_Label()
        {
            // Unlike Check_Data, the refrigerant must match 冷媒 exactly here. A model found here
            // could still fail Check_Data's lookup when its table_RT data is missing or ambiguous.
            string s_filter = "产品型号='" + Sel_Comp_Name + "'" + "and 频率='" + comFrequency.Text + "'" + "and 冷媒='" + comRefList.Text + "'";
            DataRow[] drs = Global_Var.table_TB.Select(s_filter);
            int count = drs.Count();
            if (count <= 0)
            {
                return false;
            }

            string comp_model, ref_name, frequency,vol;

            double cap = 0;
            double power = 0;
            double amps = 0;

            double moc = 0;
            double lra = 0;
            double init_oil = 0;

            comp_model = Sel_Comp_Name;
            ref_name = comRefList.Text;
            frequency = comFrequency.Text;
            vol = drs[0]["电压"].ToString();

            double calc_lra = 0;
            double voltage = 0;

            // Only the calculated power and capacity are kept from this call. The amps value is
            // replaced below by the stored 最大运行电流, and the calculated locked-rotor value is not
            // used.
            Check_Data(comp_model,ref_name,frequency,vol,out  power, out cap, out amps, out moc,out calc_lra);

            // When 堵转电流 is null, lra stays 0 here rather than -1.
            if (drs[0]["堵转电流"] != DBNull.Value)
                lra = Convert.ToDouble(drs[0]["堵转电流"].ToString());
            // The stored 初次注油 value is multiplied by 1000 and later truncated to an int when
            // bound. For example, 1.25 becomes 1250.
            init_oil = Convert.ToDouble(drs[0]["初次注油"].ToString()) * 1000;
            double DP = Convert.ToDouble(drs[0]["排气量"]);//cm3
            double display = 0;
            double max_dis_press = Convert.ToDouble(drs[0]["最大排气压力"].ToString());
            double max_suc_press = Convert.ToDouble(drs[0]["最大吸气压力"].ToString());
            double mcc = Convert.ToDouble(drs[0]["MCC"].ToString());

            double weight = Convert.ToDouble(drs[0]["压缩机重量"].ToString());

            amps = Convert.ToDouble(drs[0]["最大运行电流"].ToString());
            voltage = Convert.ToDouble(drs[0]["电压"].ToString());

            // display stays 0 unless the frequency text is exactly "50" or "60". Worked example:
            // DP = 10 at 50 gives 10 × 2900 × 60 / 1E6 = 1.74, and at 60 it gives 2.1.
            if (frequency == "50")
            {
                display = DP * 2900 * 60 / 1E6;
            }
            if (frequency == "60")
            {
                display = DP * 3500 * 60 / 1E6;
            }

            double rt_moc = Calculate_MOC(comp_model, ref_name, frequency, vol);
            // Worked example: a stored value of 11.0 against a calculated 11.5 gives 11.0/11.5 - 1
            // ≈ -0.043, which is accepted. If Calculate_MOC returned -1, the ratio is -12, so the
            // label is always rejected.
            if (Math.Abs(amps / rt_moc -1)>0.05)
            {
                MessageBox.Show("计算的MOC和文件中的MOC差异太大！!", "不能添加标签", MessageBoxButtons.OK);
                return false;
            }

            SqlConnection sqlConnection = new SqlConnection(connectionString);

            string str_days = "";

            try
            {
                SqlCommand SqlCommand = new SqlCommand();
                SqlCommand.Connection = sqlConnection;
                sqlConnection.Open();
                // The insert relies on LABEL_LIST's column order because no column names are
                // listed. Positions 25 and 30–31 are literal values. @days appears eight times,
                // and one parameter supplies all of them.
                SqlCommand.CommandText= "insert into LABEL_LIST values("
                    + "@comp_model,"//0
                    + "@platform,"//1
                    + "@horse_power,"//2
                    + "@power,"//3
                    + "@cap,"//4
                    + "@voltage,"//5
                    + "@oil_type," //6
                    + "@init_oil,"//7
                    + "@ref_name,"//8
                    + "@electric," //9
                    + "@capacitor," //10
                    + "@amps,"//11
                    + "@lra," //12
                    + "@moc,"//13
                    + "@display,"//14
                    + "@max_suc_press,"//15
                    + "@max_dis_press,"//16
                    + "@terminal_box," //17
                    + "@weight," //18
                    + "@days,"//19
                    + "@days,"//20
                    + "@days,"//21
                    + "@days,"//22
                    + "@days," //23
                    + "@days," //24
                    + 0 + "," //25
                    + "@user_name," //26
                    + "@create_time," //27
                    + "@days," //28
                    + "@days," //29
                    + "'N'" //30
                    +",'有效')";
                SqlCommand.Parameters.AddWithValue("@comp_model", Sel_Comp_Name ?? string.Empty);
                SqlCommand.Parameters.AddWithValue("@platform", drs[0]["平台名称"].ToString());
                SqlCommand.Parameters.AddWithValue("@horse_power", drs[0]["匹数"].ToString());
                SqlCommand.Parameters.AddWithValue("@power", power);
                SqlCommand.Parameters.AddWithValue("@cap", cap);
                SqlCommand.Parameters.AddWithValue("@voltage", voltage);
                SqlCommand.Parameters.AddWithValue("@oil_type", drs[0]["润滑油型号"].ToString());
                SqlCommand.Parameters.AddWithValue("@init_oil", (int)init_oil);
                SqlCommand.Parameters.AddWithValue("@ref_name", Global_Var.Get_Ref_Name(ref_name) ?? string.Empty);
                SqlCommand.Parameters.AddWithValue("@electric", drs[0]["电制"].ToString());
                SqlCommand.Parameters.AddWithValue("@capacitor", drs[0]["运行电容"].ToString());
                SqlCommand.Parameters.AddWithValue("@amps", amps);
                SqlCommand.Parameters.AddWithValue("@lra", lra);
                SqlCommand.Parameters.AddWithValue("@moc", mcc);
                SqlCommand.Parameters.AddWithValue("@display", display);
                SqlCommand.Parameters.AddWithValue("@max_suc_press", max_suc_press);
                SqlCommand.Parameters.AddWithValue("@max_dis_press", max_dis_press);
                SqlCommand.Parameters.AddWithValue("@terminal_box", drs[0]["接线盒"].ToString());
                SqlCommand.Parameters.AddWithValue("@weight", weight);
                // str_days is always empty here, so every @days column gets an empty string.
                SqlCommand.Parameters.AddWithValue("@days", str_days);
                SqlCommand.Parameters.AddWithValue("@user_name", Get_User_Name());
                // The creation time is sent as formatted local-time text, not as a DateTime
                // parameter.
                SqlCommand.Parameters.AddWithValue("@create_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                SqlCommand.ExecuteNonQuery();
                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Dispose runs whether the insert succeeded or threw, so the connection is
                // released on both paths.
                sqlConnection.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Returns true when at least one LABEL_LIST row matches the model. A database failure
        /// shows a message and returns false, so callers cannot tell "missing" apart from
        /// "unreachable".
        /// </summary>
        private bool Check_CompMode_Existing(string mode)
        {
            bool existed = false;
            
            
            try
            {
                SqlConnection sqlConnection = new SqlConnection(connectionString);
                // The parameter is used as a LIKE pattern, so % or _ inside the model name act as
                // wildcards. A name without them matches only rows with that exact model.
                string sqlQuery="select * from LABEL_LIST where [压缩机型号] like @mode";
                
                    if (sqlConnection != null)
                    {
                        SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlQuery, sqlConnection);
                        dataAdapter.SelectCommand.Parameters.AddWithValue("@mode", mode ?? string.Empty);
                        DataTable dt = new DataTable();
                        // Fill opens and closes the connection itself when it is not already open,
                        // so no explicit Open is needed.
                        dataAdapter.Fill(dt);
                        if (dt.Rows.Count >= 1)
                        {
                            existed = true;
                        }
                        sqlConnection.Close();
                        sqlConnection.Dispose();
                    }
                    
                

            }
            catch
            {
                MessageBox.Show("数据库连接失败!", "提醒", MessageBoxButtons.OK);
            }
            return existed;
        }

        /// <summary>
        /// Inserts a label only for a model that has none yet. When a label already exists, the
        /// OK/Cancel prompt is shown and the handler returns whatever the user chooses.
        /// </summary>
        private void 产线数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Check_CompMode_Existing(Sel_Comp_Name))
            {
                MessageBox.Show("大标签已经存在，确认是否修改?!", "确认是否操作", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            // A false return from Insert_Label shows no message here, except the MOC mismatch
            // message that Insert_Label shows itself.
            if (Insert_Label())
            {
                MessageBox.Show("大标签加入成功！!", "操作成功", MessageBoxButtons.OK);
            }

        }
    }


}
