/*
 * Drives the single-point tab end to end. Choosing a model loads its refrigerant, supply,
 * envelope, drawings and accessories, and button1 computes the cycle at the condition boxes. The
 * condition boxes convert between temperature and pressure and clamp values on Enter or Leave.
 * Each test opens and closes its own form, and reads results both from text boxes and from
 * Global_Var state the form updates, such as Envelope_Sel and ph_Diagram. xUnit creates one
 * HostDrawings fixture for all tests in the class.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBVIZA.Tests
{
    public class OperatingPointTests : IClassFixture<HostDrawings>
    {
        static frmMain Choose(string model)
        {
            var f = App.Start();
            App.Get<ComboBox>(f, "comModeList").SelectedItem = model;
            return f;
        }

        /// <summary>
        /// double.Parse throws on empty text, so Num only works on boxes the form has filled.
        /// </summary>
        static double Num(frmMain f, string box) => double.Parse(App.Get<TextBox>(f, box).Text);

        [Fact]
        public void Choosing_a_model_loads_refrigerant_frequency_volts_envelope_drawings_and_accessories()
        {
            var f = Choose("XAS060-A1-101");
            Assert.Equal("R410A.MIX", App.Get<ComboBox>(f, "comRefList").Text);
            Assert.Equal("50", App.Get<ComboBox>(f, "comFrequency").Text);
            Assert.Equal("400", App.Get<TextBox>(f, "txtVolts").Text);
            Assert.Equal("PR1002", f.PR_Code);
            // A positive region count shows the model's envelope was loaded into the shared
            // Global_Var selection.
            Assert.True(Global_Var.Envelope_Sel.numRgn > 0);
            Assert.True(App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(f, "chart1").Series.Count >= 2);
            Assert.Equal(1, App.Get<PdfiumViewer.PdfViewer>(f, "pdfview2").Document.PageCount);
            Assert.True(App.Get<DataGridView>(f, "gridAccess").Rows.Count > 0);
            Assert.True(Global_Var.ph_Diagram.H_Max > 0);
            f.Close();
        }

        [Fact]
        public void Calculate_gives_a_physically_sound_R410A_point()
        {
            var f = Choose("XAS060-A1-101");
            App.Get<Button>(f, "button1").PerformClick();
            // No condition is typed, so the form's default condition is used. The pressure bands
            // below only hold if those defaults are the temperatures they name.
            double cop = Num(f, "txtCOPCool"), td = Num(f, "txtTempDis"), pe = Num(f, "txtPressSuc"), pc = Num(f, "txtPressDis");
            Assert.InRange(cop, 2.6, 3.4);
            Assert.InRange(td, 70, 105);
            Assert.InRange(pe, 1000 * 0.97, 1000 * 1.03);   // kPa, R410A at 7.2 °C
            Assert.InRange(pc, 3400 * 0.97, 3400 * 1.03);   // kPa, R410A at 54.4 °C
            // Capacity divided by power must give the shown COP to one decimal, so all three come
            // from the same computed point.
            Assert.Equal(Num(f, "txtCapCool") / Num(f, "txtPower"), cop, 1);
            // A plain cycle lists nine state points. The EVI test below expects three more, 12 in
            // all.
            Assert.Equal(9, App.Get<ListView>(f, "listPHInfor").Items.Count);
            Assert.True(App.Get<Button>(f, "butSingleReport").Enabled);
            f.Close();
        }

        [Fact]
        public void An_EVI_model_shows_its_injection_values()
        {
            var f = Choose("XFV090-A1-101");
            App.Get<TextBox>(f, "txtTe").Text = "-10";
            App.Get<TextBox>(f, "txtTc").Text = "45";
            App.Get<Button>(f, "button1").PerformClick();
            Assert.True(f.IsEVIMode);
            Assert.True(Num(f, "txtInjMF") > 0);
            // The injection pressure must lie between suction and discharge pressure.
            Assert.InRange(Num(f, "txtInjPress"), Num(f, "txtPressSuc"), Num(f, "txtPressDis"));
            Assert.Equal(12, App.Get<ListView>(f, "listPHInfor").Items.Count);
            f.Close();
        }

        [Fact]
        public void A_point_outside_the_envelope_is_refused()
        {
            var f = Choose("XAS060-A1-101");
            App.Get<TextBox>(f, "txtTe").Text = "30";
            var shown = App.Modal(() => App.Get<Button>(f, "button1").PerformClick());
            Assert.Contains(shown, s => s.Contains(Global_Var.Msg_Dict["Out_Side_Envelope_Err_Msg"]));
            // The refused point computes nothing, so the power box stays empty.
            Assert.Equal("", App.Get<TextBox>(f, "txtPower").Text);
            f.Close();
        }

        /// <summary>
        /// Calls the form's own box_KeyPress handler with a carriage return, the same path as
        /// pressing Enter. The box name must match a handler named that way.
        /// </summary>
        static void Enter(frmMain f, string box, string text)
        {
            var t = App.Get<TextBox>(f, box);
            t.Text = text;
            App.Call(f, box + "_KeyPress", t, new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void Condition_inputs_convert_between_saturation_temperature_and_pressure_and_keep_SH_or_RG()
        {
            var f = Choose("XAS060-A1-101");
            Enter(f, "txtTe", "0");
            Assert.InRange(Num(f, "txtPressSuc"), 780, 815);              // R410A at 0 °C, kPa
            Assert.Equal(11.1, Num(f, "txtTempRG"), 1);                    // constant SH
            // Worked example: at Te 0, a return gas of 11.1 means SH is 11.1 K. With RG held at
            // 11.1 and Te moved to 5, SH becomes 11.1 - 5 = 6.1.
            App.Get<RadioButton>(f, "radioConstRG").Checked = true;
            Enter(f, "txtTe", "5");
            Assert.Equal(6.1, Num(f, "txtSH"), 1);                         // return gas kept, SH follows
            App.Get<RadioButton>(f, "radioByPress").Checked = true;
            // With radioByPress the pressure box is the input. 1000 kPa converts back to a Te that
            // must round to the same whole number as 7.2.
            Enter(f, "txtPressSuc", "1000");
            Assert.Equal(7.2, Num(f, "txtTe"), 0);
            f.Close();
        }

        [Fact]
        public void Condition_inputs_outside_the_envelope_are_clamped_with_their_message()
        {
            var f = Choose("XAS060-A1-101");
            var shown = App.Modal(() => Enter(f, "txtTe", "40"));
            Assert.Contains(shown, s => s.Contains(Global_Var.Msg_Dict["Evap_Temp_Too_High_Msg"]));
            // The too-high Te is replaced by the envelope's max_X, converted to display units by
            // Show_Temp.
            Assert.Equal(Global_Var.Show_Temp(Global_Var.Envelope_Sel.max_X), Num(f, "txtTe"), 2);
            // RG - Te - SH near zero shows return gas was recomputed from the clamped Te, not from
            // the 40 typed.
            Assert.InRange(Num(f, "txtTempRG") - Num(f, "txtTe") - Num(f, "txtSH"), -0.02, 0.02);   // return gas from the clamped value
            var te = App.Get<TextBox>(f, "txtTe");
            te.Text = "-60";
            // Leaving the box runs the same range check as Enter, here on the low side.
            shown = App.Modal(() => App.Call(f, "txtTe_Leave", te, EventArgs.Empty));
            Assert.Contains(shown, s => s.Contains(Global_Var.Msg_Dict["Evap_Temp_Too_Low_Msg"]));
            Assert.InRange(Num(f, "txtTempRG") - Num(f, "txtTe") - Num(f, "txtSH"), -0.02, 0.02);
            shown = App.Modal(() => Enter(f, "txtTc", "5"));
            Assert.Contains(shown, s => s.Contains(Global_Var.Msg_Dict["Cond_Temp_Too_Low_Msg"]));
            f.Close();
        }

        [Fact]
        public void A_standard_condition_fills_the_inputs()
        {
            var f = Choose("XAS060-A1-101");
            App.Get<ComboBox>(f, "comSTDCondition").SelectedItem = "EN12900";
            Assert.Equal(-10, Num(f, "txtTe"));
            Assert.Equal(45, Num(f, "txtTc"));
            // The box shows -10 in display units, while Temp_Evap holds the value converted by
            // Save_Temp, compared to six decimals.
            Assert.Equal(Global_Var.Save_Temp(-10), Global_Var.Temp_Evap, 6);
            f.Close();
        }

        [Fact]
        public void The_single_point_report_shows_the_computed_values()
        {
            var f = Choose("XAS060-A1-101");
            App.Get<Button>(f, "button1").PerformClick();
            var lines = new System.Collections.Generic.List<string>();
            // The dialog handler takes the only ListView inside the report viewer and flattens
            // each row to "label=value". It then closes the dialog so Modal can return.
            App.Modal(() => App.Get<Button>(f, "butSingleReport").PerformClick(), d =>
            {
                var viewer = App.Get<Microsoft.Reporting.WinForms.ReportViewer>(d, "reportViewer1");
                lines.AddRange(viewer.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text));
                d.Close();
            });
            Assert.Contains("压机型号=XAS060-A1-101", lines);
            Assert.Contains("输入功率=" + App.Get<TextBox>(f, "txtPower").Text, lines);
            // Substring(6) drops the five-character label and the '=' sign. The remaining number
            // must equal cooling COP plus one.
            Assert.Equal(Num(f, "txtCOPCool") + 1, double.Parse(lines.Single(l => l.StartsWith("制热COP=")).Substring(6)), 1);
            f.Close();
        }

        [Fact]
        public void Double_clicking_a_model_in_a_tree_loads_it()
        {
            var f = App.Start();
            var tree = App.Get<TreeView>(f, "treeView4");
            // Models sit one level below the top nodes, so SelectMany flattens the second level
            // before the search.
            var node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "XHV100-A1-101");
            App.Call(f, "treeView4_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
            Assert.Equal("XHV100-A1-101", App.Get<ComboBox>(f, "comModeList").Text);
            // Loading through the tree sets the same refrigerant and PR code state as choosing in
            // the combo box.
            Assert.Equal("R32.FLD", f.Sel_Ref_Name);
            Assert.Equal("PR1009", f.PR_Code);
            f.Close();
        }

        [Fact]
        public void At_the_minimum_window_size_the_state_points_cycle_picture_and_envelope_keep_a_usable_size()
        {
            var f = Choose("XAS060-A1-101");
            App.Get<Button>(f, "button1").PerformClick();
            // MinimumSize shrinks the form to the smallest layout the form allows before the sizes
            // are measured.
            f.Size = f.MinimumSize;
            Application.DoEvents();
            var list = App.Get<ListView>(f, "listPHInfor");
            var pic = App.Get<PictureBox>(f, "pictureBox1");
            var chart = App.Get<Control>(f, "chart1");
            // The list's bottom must be at least eight font heights below its top and still within
            // its parent's client height.
            Assert.InRange(list.Bottom, list.Top + 8 * list.Font.Height, list.Parent.ClientSize.Height);   // several rows, inside its tab
            Assert.True(pic.Right <= pic.Parent.ClientSize.Width && pic.Height >= 80);                     // scaled, not clipped
            Assert.True(chart.Width >= 200 && chart.Height >= 200);
            f.Close();
        }
    }
}
