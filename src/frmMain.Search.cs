/*
 * Builds the compressor search screen: fills the search and tree filter check boxes from
 * Global_Var.table_TB, turns the checked items into a DataTable.Select filter, and screens each
 * matching compressor at the entered operating point. Load_Search_Criteria must run before any
 * Get_ method, because those read the check boxes by fixed index and treat item 0 as "All". In
 * button4_Click each row's run data is looked up in table_RT and its envelope loaded into
 * Global_Var. Its coefficients go into the shared Global_Var arrays, and only rows whose capacity
 * falls inside the tolerance window reach the list. The rest of the file merges equal cells in the
 * first grid column, switches the UI language, and selects a chosen model in four tree views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NLog;
using OBVIZA.Common;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        #region "Event Handling"

        // Perform on progress shows
        private void progress_show(float ratio)
        {
            // The "P" format multiplies by 100 and adds the culture's percent sign, so a ratio of
            // 0.25 shows as about 25.00 %.
            toolStripStatusLabel2.Text = ratio.ToString("P");
        }

        /// <summary>
        /// Gets the scroll type codes for query
        /// </summary>
        /// <returns></returns>
        private List<string> Get_Scroll_Type_Code()
        {
            // An empty result means no restriction on scroll type; callers then use bare
            // application codes.
            List<string> scrollCols = new List<string>();

            // Items 1 to 3 are the Scroll_Liq_Injection, Scroll_Vap_Injection and
            // Scroll_Cap_Digital entries, in the order Load_Search_Criteria adds them. With
            // nothing checked or with item 0 ("All") checked, nothing is added.
            if (getCheckedBoxItemsCount(comMachineType) > 0 && !comMachineType.CheckBoxItems[0].Checked)
            {
                if (comMachineType.CheckBoxItems[1].Checked)
                {
                    scrollCols.Add("L");
                }
                if (comMachineType.CheckBoxItems[2].Checked)
                {
                    scrollCols.Add("V");
                }
                if (comMachineType.CheckBoxItems[3].Checked)
                {
                    scrollCols.Add("D");
                    // "J" is added only when item 3 is checked together with item 1 or 2. Checking
                    // items 1 and 3 yields ["L", "D", "J"], and item 3 alone yields ["D"].
                    if (comMachineType.CheckBoxItems[1].Checked || comMachineType.CheckBoxItems[2].Checked)
                    {
                        scrollCols.Add("J");
                    }
                }
            }

            return scrollCols;
        }

        /// <summary>
        /// Gets the scroll type for tree
        /// </summary>
        /// <returns></returns>
        private List<string> Get_Scroll_Type_Tree()
        {
            // Same rules as Get_Scroll_Type_Code, but read from the tree-page box cmbScrollType,
            // which is filled in the same order.
            List<string> scrollCols = new List<string>();

            if (getCheckedBoxItemsCount(cmbScrollType) > 0 && !cmbScrollType.CheckBoxItems[0].Checked)
            {
                if (cmbScrollType.CheckBoxItems[1].Checked)
                {
                    scrollCols.Add("L");
                }
                if (cmbScrollType.CheckBoxItems[2].Checked)
                {
                    scrollCols.Add("V");
                }
                if (cmbScrollType.CheckBoxItems[3].Checked)
                {
                    scrollCols.Add("D");
                    if (cmbScrollType.CheckBoxItems[1].Checked || cmbScrollType.CheckBoxItems[2].Checked)
                    {
                        scrollCols.Add("J");
                    }
                }
            }

            return scrollCols;
        }

        /// <summary>
        /// Gets the tree code list
        /// </summary>
        /// <returns></returns>
        private List<string> Get_Application_Tree()
        {
            List<string> apCols = new List<string>();

            // The scroll suffixes are read first so every application code can be combined with
            // each of them.
            List<string> scrollTypes = Get_Scroll_Type_Tree();

            // With specific applications checked, only those are used. Otherwise the else branch
            // takes every application item, so the list is empty only when the box holds nothing
            // beyond "All".
            if (getCheckedBoxItemsCount(cmbApplication) > 0 && !cmbApplication.CheckBoxItems[0].Checked)
            {
                for (int i = 1; i < cmbApplication.Items.Count; i++)
                {
                    if (cmbApplication.CheckBoxItems[i].Checked)
                    {
                        // The first two characters of the item's display text are mapped to the
                        // data code by Utility. Every item text must be at least two characters
                        // long, or Substring throws ArgumentOutOfRangeException.
                        string sel_ApCode = Utility.uiApplicationCodeToDataApplicationCode(cmbApplication.GetItemText(cmbApplication.Items[i]).Substring(0, 2));

                        if (scrollTypes.Count == 0)
                        {
                            apCols.Add(sel_ApCode);
                        }
                        else
                        {
                            // Builds the cross product of applications and suffixes: two
                            // applications with suffixes ["L", "D", "J"] give six codes, each an
                            // application code followed by one suffix.
                            for (int j = 0; j < scrollTypes.Count; j++)
                            {
                                apCols.Add(sel_ApCode + scrollTypes[j]);
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 1; i < cmbApplication.Items.Count; i++)
                {
                    string sel_ApCode = Utility.uiApplicationCodeToDataApplicationCode(cmbApplication.GetItemText(cmbApplication.Items[i]).Substring(0, 2));

                    if (scrollTypes.Count == 0)
                    {
                        apCols.Add(sel_ApCode);
                    }
                    else
                    {
                        for (int j = 0; j < scrollTypes.Count; j++)
                        {
                            apCols.Add(sel_ApCode + scrollTypes[j]);
                        }
                    }
                }
            }

            return apCols;
        }

        /// <summary>
        /// Gets the seaach code list
        /// </summary>
        /// <returns></returns>
        private List<string> Get_Application_Search()
        {
            List<string> apCols = new List<string>();

            // Mirrors Get_Application_Tree but reads the search-page boxes comApplication and
            // comMachineType; Update_Search_Criteria uses this result.
            List<string> scrollTypes = Get_Scroll_Type_Code();

            // As in the tree version, having no choice or "All" yields every application, so the
            // search is still limited to codes built from these items.
            if (getCheckedBoxItemsCount(comApplication) > 0 && !comApplication.CheckBoxItems[0].Checked)
            {
                for (int i = 1; i < comApplication.Items.Count; i++)
                {
                    if (comApplication.CheckBoxItems[i].Checked)
                    {
                        string sel_ApCode = Utility.uiApplicationCodeToDataApplicationCode(comApplication.GetItemText(comApplication.Items[i]).Substring(0, 2));

                        if (scrollTypes.Count == 0)
                        {
                            apCols.Add(sel_ApCode);
                        }
                        else
                        {
                            for (int j = 0; j < scrollTypes.Count; j++)
                            {
                                apCols.Add(sel_ApCode + scrollTypes[j]);
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 1; i < comApplication.Items.Count; i++)
                {
                    string sel_ApCode = Utility.uiApplicationCodeToDataApplicationCode(comApplication.GetItemText(comApplication.Items[i]).Substring(0, 2));

                    if (scrollTypes.Count == 0)
                    {
                        apCols.Add(sel_ApCode);
                    }
                    else
                    {
                        for (int j = 0; j < scrollTypes.Count; j++)
                        {
                            apCols.Add(sel_ApCode + scrollTypes[j]);
                        }
                    }
                }
            }

            return apCols;
        }

        /// <summary>
        /// Updates the search result list when user changes different conditions via search controllers
        /// </summary>
        private DataRow[] Update_Search_Criteria()
        {
            //Building DataTable query for Tables
            string conditionTables = "";

            // Each condition string stays empty when its box has nothing checked or has "All"
            // checked; empty strings are left out of the final filter.
            string conditionPower = "";
            conditionPower = "";
            // Item 0 is "All" and is known to be unchecked here, so the loop from 0 effectively
            // collects only real values.
            if (getCheckedBoxItemsCount(comPowerSource) > 0 && !comPowerSource.CheckBoxItems[0].Checked)
            {
                bool blnfirst = true;
                for (int i = 0; i < comPowerSource.Items.Count; i++)
                {
                    if (comPowerSource.CheckBoxItems[i].Checked)
                    {
                        string txtTemp = comPowerSource.GetItemText(comPowerSource.Items[i]);
                        if (blnfirst)
                        {
                            blnfirst = false;
                            // Clauses use LIKE with wildcards on both sides, so a value matches
                            // any cell that contains it. Two checked values A and B give "(电制 like
                            // '%A%' OR 电制 like '%B%')".
                            conditionPower = "(电制 like '%" + txtTemp + "%'";
                        }
                        else
                        {
                            conditionPower = conditionPower + " OR " + "电制 like '%" + txtTemp + "%'";
                        }
                    }
                }
                // Closes the parenthesis opened by the first clause, so the OR group stays intact
                // when it is later joined with AND.
                conditionPower = conditionPower + ")";
            }

            string conditionRef;
            conditionRef = "";
            if (getCheckedBoxItemsCount(comRefrigerant) > 0 && !comRefrigerant.CheckBoxItems[0].Checked)
            {
                bool blnfirst = true;
                for (int i = 0; i < comRefrigerant.Items.Count; i++)
                {
                    if (comRefrigerant.CheckBoxItems[i].Checked)
                    {
                        string txtTemp = comRefrigerant.GetItemText(comRefrigerant.Items[i]);
                        if (blnfirst)
                        {
                            blnfirst = false;
                            // Refrigerant values are matched the same way against the 冷媒 column.
                            conditionRef = "(冷媒 like '%" + txtTemp + "%'";
                        }
                        else
                        {
                            conditionRef = conditionRef + " OR " + "冷媒 like '%" + txtTemp + "%'";
                        }
                    }
                }
                conditionRef = conditionRef + ")";
            }

            string conditionApp;
            conditionApp = "";
            List<string> applications = Get_Application_Search();
            // Each code from Get_Application_Search becomes one substring match on 应用代号. Because
            // that method lists every application when none or "All" is chosen, this clause is
            // present whenever the box holds items beyond "All".
            if (applications.Count > 0)
            {
                bool blnfirst = true;
                for (int i = 0; i < applications.Count; i++)
                {
                    if (blnfirst)
                    {
                        blnfirst = false;
                        conditionApp = "(应用代号 like '%" + applications[i] + "%'";
                    }
                    else
                    {
                        conditionApp = conditionApp + " OR " + "应用代号 like '%" + applications[i] + "%'";
                    }
                }
                conditionApp = conditionApp + ")";
            }

            string conditionFreq = "";
            // No "All" item is tested here: each checked item of comFreq, starting at index 0,
            // becomes a clause.
            if (getCheckedBoxItemsCount(comFreq) > 0)
            {
                bool blnfirst = true;
                for (int i = 0; i < comFreq.Items.Count; i++)
                {
                    if (comFreq.CheckBoxItems[i].Checked)
                    {
                        string txtTemp = comFreq.GetItemText(comFreq.Items[i]);
                        if (blnfirst)
                        {
                            blnfirst = false;
                            conditionFreq = "(频率 like '%" + txtTemp + "%'";
                        }
                        else
                        {
                            conditionFreq = conditionFreq + " OR " + "频率 like '%" + txtTemp + "%'";
                        }
                    }
                }
                conditionFreq = conditionFreq + ")";
            }

            // A length above one serves as the non-empty test. Groups that are present are joined
            // with AND in the order power, refrigerant, application, frequency. Power and
            // frequency alone give "(电制 …) AND (频率 …)".
            if (conditionPower.Length > 1)
            {
                conditionTables = conditionPower;
            }
            if (conditionRef.Length > 1)
            {
                if (conditionTables.Length > 1)
                {
                    conditionTables = conditionTables + " AND " + conditionRef;
                }
                else
                {
                    conditionTables = conditionRef;
                }
            }
            if (conditionApp.Length > 1)
            {
                if (conditionTables.Length > 1)
                {
                    conditionTables = conditionTables + " AND " + conditionApp;
                }
                else
                {
                    conditionTables = conditionApp;
                }
            }
            if (conditionFreq.Length > 1)
            {
                if (conditionTables.Length > 1)
                {
                    conditionTables = conditionTables + " AND " + conditionFreq;
                }
                else
                {
                    conditionTables = conditionFreq;
                }
            }

            // If neither data-source radio button is checked, an empty array is returned and the
            // caller reports that no compressor was found.
            DataRow[] resultRows = new DataRow[0];
            if (Dormevo_conditionRadioButton.Checked)
            {
                // An empty filter string makes DataTable.Select return every row of the table.
                resultRows = Global_Var.table_TB.Select(conditionTables);
            }
            else if (Garnedor_conditionRadioButton.Checked)
            {
                // The Garnedor source is filtered with the same column names, so
                // joinGarnedorModelDataTable must carry 电制, 冷媒, 应用代号 and 频率 as well.
                resultRows = Global_Var.joinGarnedorModelDataTable.Select(conditionTables);
            }

            return resultRows;
        }

        #endregion

        /// <summary>
        /// Loads selector function after UI shows
        /// </summary>
        private void Load_Search_Criteria()
        {
            // Step1: temp variable assignment
            string temp = "";
            // An empty filter returns all rows, so the choices offered reflect every product in
            // table_TB.
            DataRow[] drowCol = Global_Var.table_TB.Select("");

            // Step2: add conditions to combo box - electric type
            List<string> powerCol = new List<string>();

            for (int i = 0; i < drowCol.Count(); i++)
            {
                temp = drowCol[i]["电制"].ToString();
                // Values of one character or less, including empty cells, are not offered as
                // choices.
                if (temp.Length > 1)
                {
                    powerCol.Add(temp.Trim());
                }
            }
            // Sorting before Distinct keeps the result sorted, because Distinct keeps the first
            // occurrence of each value in order.
            powerCol.Sort();
            List<string> powerColDistinct = powerCol.Distinct().ToList();

            temp = "";
            List<string> powerColItem = new List<string>();

            // "All" is always item 0. Get_Scroll_Type_Code, the Get_Application methods and
            // Update_Search_Criteria rely on this position.
            powerColItem.Add("All");
            for (int i = 0; i < powerColDistinct.Count; i++)
            {
                temp = powerColDistinct[i].ToString();
                powerColItem.Add(temp.Trim());
            }

            comPowerSource.Items.AddRange(powerColItem.ToArray());
            comPowerSource.Text = "All";

            // Step3: add conditions to combo box - refrigerant type
            List<string> refrigerationCol = new List<string>();

            for (int i = 0; i < drowCol.Count(); i++)
            {
                // Raw refrigerant codes are converted with Get_Ref_Name before collecting, so the
                // box lists those names rather than the stored codes.
                temp = Global_Var.Get_Ref_Name(drowCol[i]["冷媒"].ToString());
                if (temp.Length > 1)
                {
                    refrigerationCol.Add(temp);
                }
            }
            refrigerationCol.Sort();
            List<string> refrigerationColDistinct = refrigerationCol.Distinct().ToList();

            temp = "";
            // powerColItem is reused as the item buffer for the refrigerant box, so it is cleared
            // first.
            powerColItem.Clear();

            powerColItem.Add("All");
            for (int i = 0; i < refrigerationColDistinct.Count; i++)
            {
                temp = refrigerationColDistinct[i].ToString();
                // Names are trimmed for the search box but added untrimmed to cmbRefrigeration
                // further down.
                powerColItem.Add(temp.Trim());
            }

            comRefrigerant.Items.AddRange(powerColItem.ToArray());
            comRefrigerant.Text = "All";

            // Step4: add conditions to combo box - application
            comApplication.Items.Add("All");
            // The order of these six items fixes the indices that the Get_Application methods
            // walk. The first two characters of each resource text are what Utility later maps to
            // a data code.
            comApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XA_Application"));
            comApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XD_Application"));
            comApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XF_Application"));
            comApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XH_Application"));
            comApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XR_Application"));
            comApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XW_Application"));
            comApplication.Text = "All";

            // Indices 1 to 3 here are the positions Get_Scroll_Type_Code tests, so adding,
            // removing or reordering items changes which suffixes are produced.
            comMachineType.Items.Add("All");
            comMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Liq_Injection"));
            comMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Vap_Injection"));
            comMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Cap_Digital"));
            comMachineType.Text = "All";

            // Step6: add conditions to combo box - application for tree
            cmbPlatForm.Items.Add("All");
            cmbPlatForm.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Plat_150"));
            cmbPlatForm.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Plat_163"));
            cmbPlatForm.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Plat_190"));
            cmbPlatForm.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Plat_238"));
            cmbPlatForm.Text = "All";

            // Step7: add conditions to combo box - electric type for tree
            cmbPowerSource.Items.Add("All");
            // The tree power box reuses the same distinct, sorted, trimmed list as the search box.
            for (int i = 0; i < powerColDistinct.Count; i++)
            {
                temp = powerColDistinct[i].ToString();
                cmbPowerSource.Items.Add(temp);
            }
            cmbPowerSource.Text = "All";

            // Step8: add conditions to combo box - application for tree
            cmbApplication.Items.Add("All");
            cmbApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XA_Application"));
            cmbApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XD_Application"));
            cmbApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XF_Application"));
            cmbApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XH_Application"));
            cmbApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XR_Application"));
            cmbApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XW_Application"));
            cmbApplication.Text = "All";

            // Step9: add conditions to combo box - refrigerant type for tree
            cmbRefrigeration.Items.Add("All");
            // Entries come from the distinct list, which was not trimmed when collected.
            for (int i = 0; i < refrigerationColDistinct.Count; i++)
            {
                temp = refrigerationColDistinct[i].ToString();
                cmbRefrigeration.Items.Add(temp);
            }
            cmbRefrigeration.Text = "All";

            // Step10: add conditions to combo box - scroll type for tree
            cmbScrollType.Items.Add("All");
            // Filled in the same order as comMachineType, because Get_Scroll_Type_Tree uses the
            // same fixed indices.
            cmbScrollType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Liq_Injection"));
            cmbScrollType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Vap_Injection"));
            cmbScrollType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Cap_Digital"));
            cmbScrollType.Text = "All";
        }

        /// <summary>
        /// Runs the screening. It filters products with Update_Search_Criteria, evaluates each one
        /// at the entered conditions, and lists those whose capacity falls inside the tolerance
        /// window.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            dataCompressor.Top = groupBox4.Bottom + 10;

            statusSearch.Focus();

            // The loop checks IsStopSearch for every row. Because Application.DoEvents runs inside
            // the loop, another handler can set the flag to end the search early.
            IsStopSearch = false;

            DataRow[] rows = Update_Search_Criteria();

            List<ListViewItem> varViewItems = new List<ListViewItem>();

            string sCompressor = "";
            string sRef = "";
            string sRecDataNo = "";

            double T_evap = 0;
            double T_cond = 0;
            double T_sh = 0;
            double T_sc = 0;

            Global_Var.Condition_Result cond;
            cond = default(Global_Var.Condition_Result);

            // The entered values are converted with Save_Temp and Save_TD. double.Parse throws
            // FormatException if a text box does not hold a number in the current culture.
            T_evap = Global_Var.Save_Temp(double.Parse(textBox5.Text));
            T_cond = Global_Var.Save_Temp(double.Parse(textBox4.Text));
            T_sh = Global_Var.Save_TD(double.Parse(textBox3.Text));
            T_sc = Global_Var.Save_TD(double.Parse(textBox2.Text));

            Set_Result_Header();

            dataCompressor.Items.Clear();

            double p1 = 0;
            double p2 = 0;

            // The tolerance text is expected to end in one character such as "%". "10%" becomes 10
            // × 0.01 = 0.1, and an empty text makes Substring throw.
            p1 = double.Parse(comUpperTol.Text.Substring(0, comUpperTol.Text.Length - 1)) * 0.01;
            p2 = double.Parse(comLowTol.Text.Substring(0, comLowTol.Text.Length - 1)) * 0.01;

            double pw = 0;

            pw = Global_Var.Save_Power(double.Parse(textBox1.Text));

            double p_min = 0;
            double p_max = 0;

            // The accepted window is 5 % wider on each side than the chosen tolerances. With pw =
            // 10000 and both tolerances 0.1, p_min = 8500 and p_max = 11500.
            p_min = pw - (p2 + 0.05) * pw;
            p_max = pw + (p1 + 0.05) * pw;

            double p = 0;
            int cap_dir = 0;


            // Progress is set up before the empty check, so the early return must call
            // Stop_Show_Process as well.
            Init_Show_Process(rows.Count());
            if (rows.Count() <= 0)
            {
                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "str_No_Compressor_Screen"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Stop_Show_Process();
                return;
            }

            // Stays true unless at least one row's envelope contains the operating point; it
            // drives the last warning when nothing is listed.
            bool isOutsideEnvelope = true;
            for (int i = 0; i < rows.Count(); i++)
            {
                if (IsStopSearch)
                {
                    break;
                }

                Application.DoEvents();
                // The displayed model name comes from 产品型号 for Dormevo and from BRAND for
                // Garnedor.
                if (Dormevo_conditionRadioButton.Checked)
                {
                    sCompressor = rows[i]["产品型号"].ToString();
                }
                else if (Garnedor_conditionRadioButton.Checked)
                {
                    sCompressor = rows[i]["BRAND"].ToString();
                }
                Show_Progress_Content(sCompressor, i);
                sRef = Global_Var.Get_Ref_Name(rows[i]["冷媒"].ToString());
                sRecDataNo = rows[i]["数据编码"].ToString();

                // Each product is joined to its run-range row in table_RT by exact equality on
                // 数据编码. Rows with no match are skipped silently.
                string whereCondition = "数据编码='" + sRecDataNo + "'";

                DataRow[] runRow = Global_Var.table_RT.Select(whereCondition); //查询数据表 运行范围 

                // 寻找边界
                if (runRow.Count() > 0)
                {
                    // Load_Run_Envelope fills Global_Var.Envelope_Sel, which the next line reads,
                    // so these two calls must stay in this order.
                    Load_Run_Envelope(sCompressor, sRef, runRow[0]["频率"].ToString(), sRecDataNo);

                    // The evaporating and condensing temperatures form the XYZ point tested
                    // against the envelope; rows outside it are skipped.
                    if (Global_Var.Is_PtIn_Envelope(new XYZ(T_evap, T_cond), Global_Var.Envelope_Sel))
                    {
                        isOutsideEnvelope = false;

                        for (int ZZ = 0; ZZ < 10; ZZ++)
                        {
                            Global_Var.A_P[ZZ] = Convert.ToDouble(runRow[0][Global_Var.ColStart_P + ZZ].ToString());
                            Global_Var.A_C[ZZ] = Convert.ToDouble(runRow[0][Global_Var.ColStart_C + ZZ].ToString());
                            Global_Var.A_V[ZZ] = Convert.ToDouble(runRow[0][Global_Var.ColStart_V + ZZ].ToString());
                        }

                        if (Dormevo_conditionRadioButton.Checked)
                        {
                            IsEVIMode = Global_Var.Get_EVI_Mode(sCompressor);
                        }
                        else if (Garnedor_conditionRadioButton.Checked)
                        {
                            // For Garnedor the EVI mode is looked up by 产品型号, not by the BRAND
                            // text that is displayed.
                            string modelName = rows[i]["产品型号"].ToString();
                            IsEVIMode = Global_Var.Get_EVI_Mode(modelName);
                        }

                        // A logic value of 2 is set to 1 before the calculation, and the change
                        // stays in Global_Var for later rows and later searches.
                        if (Global_Var.EVI_Press_Logic == 2)
                        {
                            Global_Var.EVI_Press_Logic = 1;
                        }

                        Global_Var.Cal_Single_Condition(rows[i]["冷媒"].ToString(), T_evap, T_cond, T_sh, T_sc, Global_Var.Inj_TD, Global_Var.Inj_SH, 0, IsEVIMode, out cond);

                        // radioButton1 selects cooling capacity; otherwise heating capacity is
                        // checked. Rows outside [p_min, p_max] are skipped, and cap_dir keeps only
                        // the direction of the last rejected row.
                        if (radioButton1.Checked)
                        {
                            if (cond.cap_cool < p_min)
                            {
                                cap_dir = -1;
                                continue;
                            }
                            else if (cond.cap_cool > p_max)
                            {
                                cap_dir = 1;
                                continue;
                            }
                        }
                        else
                        {
                            if (cond.cap_heat < p_min)
                            {
                                cap_dir = -1;
                                continue;
                            }
                            else if (cond.cap_heat > p_max)
                            {
                                cap_dir = 1;
                                continue;
                            }
                        }

                        // Sub-items are appended in a fixed order, so the column positions follow
                        // this sequence.
                        ListViewItem varViewItem = new ListViewItem();

                        varViewItem.Text = sCompressor;
                        varViewItem.SubItems.Add(rows[i]["频率"].ToString() + "Hz");
                        varViewItem.SubItems.Add(rows[i]["电压"].ToString() + "V");
                        varViewItem.SubItems.Add(Global_Var.Get_Ref_Name(rows[i]["冷媒"].ToString()));
                        varViewItem.SubItems.Add(rows[i]["匹数"].ToString());
                        varViewItem.SubItems.Add(rows[i]["排气量"].ToString());
                        varViewItem.SubItems.Add(rows[i]["电制"].ToString());

                        if (radioButton1.Checked)
                        {
                            varViewItem.SubItems.Add(Global_Var.Show_Power(cond.cap_cool).ToString("0"));
                            // p is the relative deviation from the requested capacity. A capacity
                            // of 10800 against pw = 10000 gives p = 0.08, shown as 8.00 % in the
                            // last numeric column.
                            p = cond.cap_cool / pw - 1;
                        }
                        else
                        {
                            varViewItem.SubItems.Add(Global_Var.Show_Power(cond.cap_heat).ToString("0"));
                            p = cond.cap_heat / pw - 1;
                        }

                        // Rows inside the widened window but beyond the nominal tolerance are kept
                        // and shaded pink. With p1 = 0.1, a capacity of 11200 gives p = 0.12:
                        // inside p_max = 11500, but pink.
                        if (p < -p2)
                        {
                            varViewItem.BackColor = System.Drawing.Color.LightPink;
                        }
                        if (p > p1)
                        {
                            varViewItem.BackColor = System.Drawing.Color.LightPink;
                        }

                        varViewItem.SubItems.Add(cond.power.ToString("0"));
                        varViewItem.SubItems.Add(cond.amps.ToString("0.0"));
                        if (radioButton1.Checked)
                        {
                            varViewItem.SubItems.Add(cond.cop.ToString("0.00"));
                        }
                        else
                        {
                            // In heating mode the shown COP is the calculated cop plus one.
                            varViewItem.SubItems.Add((cond.cop + 1).ToString("0.00"));
                        }

                        varViewItem.SubItems.Add(p.ToString("P"));

                        // 增加实验型产品标识
                        if (rows[i]["量产"].ToString() == "N")
                        {
                            varViewItem.SubItems.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_UnderDevep"));
                        }
                        else
                        {
                            varViewItem.SubItems.Add("");
                        }

                        varViewItems.Add(varViewItem);
                    }
                }
            }

            // Refresh compressors showing list
            dataCompressor.BeginUpdate();
            // Items are added in one batch between BeginUpdate and EndUpdate, so the list redraws
            // once instead of once per row.
            dataCompressor.Items.AddRange(varViewItems.ToArray());
            dataCompressor.Sort();
            // Sizing to content and then to header fits each column to the wider of its data and
            // its header.
            dataCompressor.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            dataCompressor.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            dataCompressor.Refresh();
            dataCompressor.EndUpdate();

            // Warnings appear only when nothing was listed. Which ones appear depends on cap_dir
            // from the last rejected row and on isOutsideEnvelope, so more than one can show.
            if (dataCompressor.Items.Count <= 0)
            {
                if (cap_dir == 1)
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cap_Too_Low_Warning"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (cap_dir == -1)
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cap_Too_High_Warning"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (isOutsideEnvelope)
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Warning_Outside_Envelope"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Also reached after an early break caused by IsStopSearch.
            Stop_Show_Process();
        }

        /// <summary>
        /// Both resize handlers only re-run Update_Layout.
        /// </summary>
        private void tabControl2_Resize(object sender, EventArgs e)
        {
            Update_Layout();
        }

        private void tabPage8_Resize(object sender, EventArgs e)
        {
            Update_Layout();
        }

        /// <summary>
        /// Paints column 0 so that runs of equal consecutive values look like one merged cell: one
        /// centred label and no inner borders.
        /// </summary>
        private void dataSheet_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex != 0)
            {
                return; //仅将第一列处理为合并行的格式 0是第一列的列号
            }

            // A negative RowIndex is the header row, which keeps its default painting. Null cells
            // also fall through to default painting.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dataSheet.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                int countUp = 0;   //上方与它值相同的行数
                int countDown = 0;   //下方与它值相同的行数
                int count = 0;   //包括自身总共有多少个一样的合并格
                int width = e.CellBounds.Width;   //第一列宽度

                //判断下方
                for (int i = e.RowIndex; i < dataSheet.Rows.Count; i++)
                {
                    if (dataSheet.Rows[i].Cells[e.ColumnIndex].Value != null)
                    {
                        if (!dataSheet.Rows[i].Cells[e.ColumnIndex].Value.ToString().Equals(e.Value.ToString()))
                        {
                            break;
                        }
                        countDown++;
                    }
                }

                //判断上方
                for (int i = e.RowIndex; i >= 0; i--)
                {
                    if (dataSheet.Rows[i].Cells[e.ColumnIndex].Value != null)
                    {
                        if (!dataSheet.Rows[i].Cells[e.ColumnIndex].Value.ToString().Equals(e.Value.ToString()))
                        {
                            break;
                        }
                        countUp++;
                    }
                }

                // The current row is counted in both directions, so one is subtracted. If rows 3
                // to 6 hold the same value, row 4 has countUp = 2 and countDown = 3, giving count
                // = 4.
                count = countUp + countDown - 1;

                //绘制线条与文字背景（线条是重点）
                using (Brush gridBrush = new SolidBrush(this.dataSheet.GridColor))//画刷1，表格颜色
                {
                    using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))//画刷2，表格背景颜色
                    {
                        using (Pen gridLinePen = new Pen(gridBrush))//画笔，该画笔画一条与“画刷1”颜色一样的直线
                        {
                            //清除单元格
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                            //画表格内容
                            if (e.Value != null)
                            {
                                int height = e.CellBounds.Height;
                                SizeF size = e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font);

                                //在指定位置处画文字
                                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, Brushes.Black, e.CellBounds.X + (width - size.Width) / 2,
                                    (e.CellBounds.Y - height * (countUp - 1)) + (height * count - size.Height) / 2, StringFormat.GenericDefault);

                            }

                            //画切割线
                            if (e.RowIndex < dataSheet.Rows.Count - 1 && dataSheet.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value != null &&
                                dataSheet.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString() != e.Value.ToString())
                            {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            }
                            if (e.RowIndex == dataSheet.Rows.Count - 1)
                            {
                                // The last row always gets a bottom border; it starts 2 pixels in
                                // from the left edge.
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left + 2, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                count = 0;
                            }

                            // The right border is always drawn. Setting Handled stops the grid's
                            // default painting from drawing over this cell.
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                            e.Handled = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Checks only this menu item, saves the language code with Write_Lang_Config, and restarts
        /// the application so the UI is rebuilt in that language.
        /// </summary>
        private void UILangSpanish_Click(object sender, EventArgs e)
        {
            UILangEnglish.Checked = false;
            UILangChineseJ.Checked = false;
            UILangRussian.Checked = false;
            UILangSpanish.Checked = true;
            UILangChineseF.Checked = false;

            Global_Var.UI_Lang = "es";

            Global_Var.Write_Lang_Config();
            Application.Restart();

        }

        /// <summary>
        /// Same sequence as the Spanish handler, with the code "ru".
        /// </summary>
        private void UILangRussian_Click(object sender, EventArgs e)
        {
            UILangEnglish.Checked = false;
            UILangChineseJ.Checked = false;
            UILangRussian.Checked = true;
            UILangSpanish.Checked = false;
            UILangChineseF.Checked = false;

            Global_Var.UI_Lang = "ru";
            Global_Var.Write_Lang_Config();
            Application.Restart();

        }

        /// <summary>
        /// Same sequence, with the code "zh-TW".
        /// </summary>
        private void UILangChineseF_Click(object sender, EventArgs e)
        {
            UILangEnglish.Checked = false;
            UILangChineseJ.Checked = false;
            UILangRussian.Checked = false;
            UILangSpanish.Checked = false;
            UILangChineseF.Checked = true;

            Global_Var.UI_Lang = "zh-TW";

            Global_Var.Write_Lang_Config();
            Application.Restart();

        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The file path is relative, so tt.docx is read from the current working directory.
            string touxiangPath = @"tt.docx";
            Spire.Doc.Document document = new Spire.Doc.Document(touxiangPath);
            // Takes the fifth table of the second section. The index throws if the document has
            // fewer sections or tables, and the cast gives null if that item is not a
            // Spire.Doc.Table.
            Spire.Doc.Table table = document.Sections[1].Tables[4] as Spire.Doc.Table;
            table.TableFormat.ClearFormatting();//清除表格格式

            // The result is written next to the input as AutofitMode.docx, in the Word 2013
            // format.
            string resultDocFile = @"AutofitMode.docx";
            //2013格式保存文档
            document.SaveToFile(resultDocFile, Spire.Doc.FileFormat.Docx2013);
        }

        private void meuCoefficients_Click(object sender, EventArgs e)
        {
        }

        //从 Current Family 页面中选择压机型号后自动加载此型号数据
        public void Load_Scroll_By_Name(string compName)
        {
            // The name is stored and shown in comModeList before Load_Product_Data runs.
            Sel_Comp_Name = compName;
            comModeList.Text = compName;

            Load_Product_Data();

            // Each tree is searched separately; a tree with no match is left unchanged.
            TreeNode varTreeNode = FindNodeByValue(treeView1.Nodes, Sel_Comp_Name);
            TreeNode varTreeNode2 = FindNodeByValue(treeView2.Nodes, Sel_Comp_Name);
            TreeNode varTreeNode3 = FindNodeByValue(treeView3.Nodes, Sel_Comp_Name);
            TreeNode varTreeNode4 = FindNodeByValue(treeView4.Nodes, Sel_Comp_Name);

            //根据选择的机型定位树形显示位置……
            //root node : if they have same name ,it will located the first one.
            if (varTreeNode != null)
            {
                treeView1.CollapseAll();//折叠所有节点
                // Parent is used without a null check, so the matching node must not be a root
                // node.
                varTreeNode.Parent.Expand();//展开父节点
                treeView1.SelectedNode = varTreeNode;
                // With HideSelection off, the selected node stays highlighted after the tree loses
                // focus.
                treeView1.HideSelection = false;//不隐藏选定节点
            }
            if (varTreeNode2 != null)
            {
                treeView2.CollapseAll();
                varTreeNode2.Parent.Expand();
                treeView2.SelectedNode = varTreeNode2;
                treeView2.HideSelection = false;
            }
            if (varTreeNode3 != null)
            {
                treeView3.CollapseAll();
                varTreeNode3.Parent.Expand();
                treeView3.SelectedNode = varTreeNode3;
                treeView3.HideSelection = false;
            }
            if (varTreeNode4 != null)
            {
                treeView4.CollapseAll();
                varTreeNode4.Parent.Expand();
                treeView4.SelectedNode = varTreeNode4;
                treeView4.HideSelection = false;
            }
        }

        /// <summary>
        /// 从查询结果中双击选中的压机型号自动加载到page1压机型号下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataCompressor_DoubleClick(object sender, EventArgs e)
        {
            if (dataCompressor.FocusedItem != null && dataCompressor.SelectedItems != null)
            {
                // The focused item's Text is the model name set as varViewItem.Text in
                // button4_Click, so it can be passed straight to Load_Scroll_By_Name.
                Load_Scroll_By_Name(dataCompressor.FocusedItem.Text);
            }
        }


    }
}
