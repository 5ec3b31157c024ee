/*
 * Leave handlers for the operating-condition boxes reformat the typed value to two decimals and
 * clamp evaporating and condensing temperatures to the selected envelope. They keep superheat and
 * return-gas temperature consistent with each other, then refresh the saturation pressures through
 * CRefProp before redrawing the results and the chart. Every comparison and sum works on values
 * converted with the Global_Var Save_ routines, and Show_ routines convert them back for display.
 * A click handler loads the coefficient arrays for the current PR_Code from Global_Var.table_RT
 * and opens frmCoefficients with the current selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using REFPROP;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Checks the evaporating temperature against the envelope's X range (min_X to max_X); it
        /// returns with nothing changed when the compressor name is empty.
        /// </summary>
        private void txtTe_Leave(object sender, EventArgs e)
        {
            if (Sel_Comp_Name.Length <= 0) return;

            TextBox textBox_Selected = sender as TextBox;
            // Text that does not parse as a number is left as typed, and no recalculation happens.
            if (!double.TryParse(textBox_Selected.Text.ToString(), out _)) return;

            double temp_selected = Convert.ToDouble(textBox_Selected.Text.ToString());
            textBox_Selected.Text = String.Format("{0:#0.00}", temp_selected);

            // Converted to stored units first, because the envelope bounds are compared in stored
            // units and turned back with Show_Temp only for display.
            double te = Global_Var.Save_Temp(Convert.ToDouble(txtTe.Text));
            // The message box result is not read, so pressing either OK or Cancel still puts the
            // limit in the box and clamps te to it.
            if (te > Global_Var.Envelope_Sel.max_X)
            {

                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Temp_Too_High_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                temp_selected = Global_Var.Show_Temp(Global_Var.Envelope_Sel.max_X);
                textBox_Selected.Text = String.Format("{0:#0.00}", temp_selected);
                te = Global_Var.Envelope_Sel.max_X;
            }

            if (te < Global_Var.Envelope_Sel.min_X)
            {
                MessageBox.Show(Global_Var.Msg_Dict["Evap_Temp_Too_Low_Msg"], Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                temp_selected = Global_Var.Show_Temp(Global_Var.Envelope_Sel.min_X);
                textBox_Selected.Text = String.Format("{0:#0.00}", temp_selected);
                te = Global_Var.Envelope_Sel.min_X;
            }

            // With ConstSH set, superheat is fixed and return-gas temperature follows it: te 5 and
            // SH 10 give 15. Otherwise the return-gas temperature is fixed and superheat is
            // derived from it.
            if (Global_Var.ConstSH == true)
            {
                double SH = Global_Var.Save_TD(Convert.ToDouble(txtSH.Text));
                double Tempinlet = te + SH;
                txtTempRG.Text = Global_Var.Show_Temp(Tempinlet).ToString("0.00");
            }
            else
            {
                // 压缩机入口温度
                double Tempinlet = Global_Var.Save_Temp(Convert.ToDouble(txtTempRG.Text));
                // A return-gas temperature below te would give negative superheat, so it is raised
                // to te and superheat becomes 0: te 5 with return gas 3 shows 5 and 0.
                double SHt = Tempinlet - te;
                if (SHt < 0)
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "RG_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    SHt = 0;
                    Tempinlet = te;
                }

                txtTempRG.Text = Global_Var.Show_Temp(Tempinlet).ToString("0.00");
                txtSH.Text = Global_Var.Show_TD(SHt).ToString("0.00");
            }

            // The lookup reads the box after clamping, so the pressure matches the temperature
            // shown; Press_Evap holds P_Vap/1000 and the suction box shows it converted with
            // Show_Pressure.
            CRefProp.Get_Sat_Prop_By_Temp(comRefList.Text, Global_Var.Save_Temp(Convert.ToDouble(textBox_Selected.Text)));
            Global_Var.Press_Evap = CRefProp.P_Vap / 1000;
            txtPressSuc.Text = Global_Var.Show_Pressure(CRefProp.P_Vap / 1000).ToString("#0.00");

            // Results and chart are refreshed only after the temperature, superheat and pressure
            // fields above have been written.
            Update_Single_Condition();

            Create_Chart();
        }

        /// <summary>
        /// Checks the condensing temperature against the envelope's Y range. Only the text box is
        /// clamped here, not tc, but the pressure lookup below reads the box, so it uses the
        /// clamped value.
        /// </summary>
        private void txtTc_Leave(object sender, EventArgs e)
        {
            if (Sel_Comp_Name.Length <= 0) return;

            TextBox textBox_Selected = sender as TextBox;
            if (!double.TryParse(textBox_Selected.Text.ToString(), out _)) return;

            double temp_selected = Convert.ToDouble(textBox_Selected.Text.ToString());
            textBox_Selected.Text = String.Format("{0:#0.00}", temp_selected);

            double tc = Global_Var.Save_Temp(Convert.ToDouble(txtTc.Text));
            if (tc > Global_Var.Envelope_Sel.max_Y)
            {

                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Temp_Too_High_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                temp_selected = Global_Var.Show_Temp(Global_Var.Envelope_Sel.max_Y);
                textBox_Selected.Text = String.Format("{0:#0.00}", temp_selected);
            }

            if (tc < Global_Var.Envelope_Sel.min_Y)
            {
                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                temp_selected = Global_Var.Show_Temp(Global_Var.Envelope_Sel.min_Y);
                textBox_Selected.Text = String.Format("{0:#0.00}", temp_selected);
            }

            // 冷凝温度对应压力
            CRefProp.Get_Sat_Prop_By_Temp(comRefList.Text, Global_Var.Save_Temp(Convert.ToDouble(textBox_Selected.Text)));
            // Press_Cond is assigned the same P_Vap/1000 that the discharge-pressure box displays.
            txtPressDis.Text = Global_Var.Show_Pressure((CRefProp.P_Vap / 1000)).ToString("#0.00");
            Global_Var.Press_Cond = CRefProp.P_Vap / 1000;

            Update_Single_Condition();
            Create_Chart();
        }

        /// <summary>
        /// Recomputes return-gas temperature as evaporating temperature plus the new superheat.
        /// Unlike the temperature handlers, it has no compressor-name check and no lower limit on
        /// superheat.
        /// </summary>
        private void txtSH_Leave(object sender, EventArgs e)
        {
            TextBox textBox_Selected = sender as TextBox;

            if (!double.TryParse(textBox_Selected.Text.ToString(), out _)) return;

            double SH = Convert.ToDouble(textBox_Selected.Text.ToString());

            // 压缩机入口温度
            double Temp_Evap = Global_Var.Save_Temp(Convert.ToDouble(txtTe.Text));
            // Superheat is converted with Save_TD, the routine used for it throughout this file,
            // while absolute temperatures use Save_Temp.
            double SH_delta = Global_Var.Save_TD(Convert.ToDouble(txtSH.Text));
            double Tempinlet = Temp_Evap + SH_delta;

            textBox_Selected.Text = String.Format("{0:#0.00}", SH);
            txtTempRG.Text = Global_Var.Show_Temp(Tempinlet).ToString("0.00");

            //更新结果
            Update_Single_Condition();
            //更新曲线图
            Create_Chart();
        }

        /// <summary>
        /// Derives superheat from the new return-gas temperature minus evaporating temperature. For
        /// example, te 5 and return gas 12 give 7.
        /// </summary>
        private void txtTempRG_Leave(object sender, EventArgs e)
        {
            TextBox textBox_Selected = sender as TextBox;

            if (!double.TryParse(textBox_Selected.Text.ToString(), out _)) return;

            double TRG = Convert.ToDouble(textBox_Selected.Text.ToString());

            textBox_Selected.Text = String.Format("{0:#0.00}", TRG);

            // 压缩机入口温度
            double Temp_Evap = Global_Var.Save_Temp(Convert.ToDouble(txtTe.Text));
            double TempRG = Global_Var.Save_Temp(Convert.ToDouble(txtTempRG.Text));
            double SHt = TempRG - Temp_Evap;

            // A return-gas temperature below evaporation is clamped up to it with zero superheat,
            // the same rule txtTe_Leave applies when superheat is not held constant.
            if (TempRG < Temp_Evap)
            {
                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "RG_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                TempRG = Temp_Evap;
                SHt = 0;
            }

            txtTempRG.Text = Global_Var.Show_Temp(TempRG).ToString("0.00");

            txtSH.Text = Global_Var.Show_TD(SHt).ToString("0.00");

            //更新结果
            Update_Single_Condition();

            //更新曲线图
            Create_Chart();
        }

        /// <summary>
        /// Loads the rating coefficients for PR_Code and opens them in frmCoefficients together
        /// with the current compressor, refrigerant, voltage and frequency.
        /// </summary>
        private void ExportSingleCoefficients_Click(object sender, EventArgs e)
        {
            // The filter compares the column literally with PR_Code, so a code that contains a
            // single quote would break the expression.
            string strWhere = "数据编码='" + PR_Code + "'";
            DataRow[] data_r = Global_Var.table_RT.Select(strWhere);
            if (Sel_Comp_Name == null)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Select_Err_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            // An empty selection means no coefficient row exists for this code, so the dialog is
            // not opened.
            if (data_r.Count() <= 0)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }

            // Only the first matching row is read. Ten consecutive columns from each ColStart
            // offset fill A_P, A_C and A_V, which are shared through Global_Var.
            for (int i = 0; i < 10; i++)
            {
                Global_Var.A_P[i] = Convert.ToDouble(data_r[0][Global_Var.ColStart_P + i].ToString());
                Global_Var.A_C[i] = Convert.ToDouble(data_r[0][Global_Var.ColStart_C + i].ToString());
                Global_Var.A_V[i] = Convert.ToDouble(data_r[0][Global_Var.ColStart_V + i].ToString());
            }

            frmCoefficients fc = new frmCoefficients();
            fc.comp_name = Sel_Comp_Name;
            fc.ref_name = comRefList.Text;
            fc.Volts = txtVolts.Text;
            fc.Fre = comFrequency.Text;
            fc.PR_Code = PR_Code;

            // When neither radio button is checked, IsDormevoChecked and brandModelName keep
            // whatever frmCoefficients initialises them to.
            if (Dormevo_conditionRadioButton.Checked)
            {
                fc.IsDormevoChecked = true;
                fc.brandModelName = string.Empty;
            }
            else if (Garnedor_conditionRadioButton.Checked)
            {
                fc.IsDormevoChecked = false;
                fc.brandModelName = string.Copy(this.current_GarnedorName);
            }

            // Opened modally, so this handler returns only after the coefficients form is closed.
            fc.ShowDialog();
        }
    }
}
