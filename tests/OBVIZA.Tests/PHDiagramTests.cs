/*
 * Exercises the pressure-enthalpy diagram tab after Computed has chosen a model, computed the
 * default point and painted picDiagram. Tests read Global_Var.ph_Diagram, whose WorkCycle keeps
 * each drawn state point as entries at the same index in parallel lists. These are compared with
 * the state-point list and the status bar. The other tests drive the diagram's toolbar and menu
 * commands: setup, edit mode, labels, curve deletion, refrigerant change and image save.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OBVIZA.Tests
{
    public class PHDiagramTests
    {
        static frmMain Computed()
        {
            var f = App.Start();
            App.Get<ComboBox>(f, "comModeList").SelectedItem = "XAS060-A1-101";
            App.Get<Button>(f, "button1").PerformClick();
            App.Get<TabControl>(f, "tabToolMain").SelectedIndex = 2;
            // Refresh paints immediately, so the cycle's pixel lists are filled before a test
            // reads them.
            App.Get<PictureBox>(f, "picDiagram").Refresh();
            return f;
        }

        /// <summary>
        /// OnMouseMove is protected on Control, so reflection raises it as if the pointer moved to
        /// (x, y) with no button pressed.
        /// </summary>
        static void Move(PictureBox pic, int x, int y) =>
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(pic, new object[] { new MouseEventArgs(MouseButtons.None, 0, x, y, 0) });

        [Fact]
        public void The_diagram_places_the_cycle_and_the_cursor_read_out_agrees_with_the_point_list()
        {
            var f = Computed();
            var cycle = Global_Var.ph_Diagram.WorkCycle;
            Assert.Equal(cycle.DataP.Count, cycle.DataX.Count);
            var pic = App.Get<PictureBox>(f, "picDiagram");
            // The pointer is placed exactly on state point 1's pixel, so the status bar shows that
            // point's readings.
            Move(pic, cycle.DataX[1], cycle.DataY[1]);
            var row = App.Get<ListView>(f, "listPHInfor").Items.Cast<ListViewItem>().First(i => i.Text == "1");
            // Substring(2) drops a two-character prefix. Example: 1000 kPa in the list must read
            // 10.0 under the cursor, to one decimal.
            double p = double.Parse(App.Get<ToolStripStatusLabel>(f, "curPressure").Text.Substring(2));
            Assert.Equal(double.Parse(row.SubItems[3].Text) / 100, p, 1);       // kPa in the list, bar under the cursor
            double t = double.Parse(App.Get<ToolStripStatusLabel>(f, "curTemperature").Text.Substring(2));
            // The temperature under the cursor only has to fall within ±2 of the listed value, a
            // looser bound than for pressure.
            Assert.InRange(t, double.Parse(row.SubItems[2].Text) - 2, double.Parse(row.SubItems[2].Text) + 2);
            Assert.Equal("2D", cycle.DataLabels[3]);
            var b4 = App.Get<ListView>(f, "listPHInfor").Items.Cast<ListViewItem>().First(i => i.Text == "4B");
            Assert.Equal(new[] { "7.200", "0.000" }, new[] { b4.SubItems[2].Text, b4.SubItems[8].Text });   // saturated liquid at Te
            int y = cycle.DataY[1];
            App.Call(f, "OnKeyDown", new KeyEventArgs(Keys.Up));        // moves the cursor, not the view
            pic.Refresh();
            // DataY[1] is unchanged after the repaint, so the key press did not pan the view.
            Assert.Equal(y, cycle.DataY[1]);
            f.Close();
        }

        [Fact]
        public void Setup_reset_edit_mode_labels_and_delete_curve_tools()
        {
            var f = Computed();
            var ph = Global_Var.ph_Diagram;
            App.Modal(() => App.Get<ToolStripButton>(f, "toolStripButton1").PerformClick(), d =>
            {
                // Unchecking isotherms and confirming must clear Visibility[1], so index 1 is the
                // isotherm flag.
                App.Get<CheckBox>(d, "chkIsotherm").Checked = false;
                App.Get<Button>(d, "butOK").PerformClick();
            });
            Assert.False(ph.Visibility[1]);
            App.Get<ToolStripButton>(f, "phEditMode").PerformClick();
            Assert.True(ph.EditMode && App.Get<ToolStripButton>(f, "phEditMode").Checked);
            App.Get<ToolStripMenuItem>(f, "menHideLabel").PerformClick();
            Assert.All(ph.NorLabels, l => Assert.False(l.Visible));
            int count = ph.Curves.Count;
            // The flag is set on a local and written back to index 3, so the list holds a selected
            // curve when delete runs.
            var c = ph.Curves[3]; c.IsCurveSelect = true; ph.Curves[3] = c;
            App.Get<ToolStripMenuItem>(f, "menDeleteCurve").PerformClick();
            Assert.Equal(count - 1, ph.Curves.Count);
            App.Get<ToolStripButton>(f, "toolStripButton3").PerformClick();
            // Deleting the visibility config removes the hidden-isotherm setting written above
            // from disk.
            System.IO.File.Delete(Global_Var.LocalApplicationData + "/config/PHVisibility.config");
            f.Close();
        }

        [Fact]
        public void Create_PH_curve_loads_the_chosen_refrigerant_without_another_refrigerant_s_cycle()
        {
            var f = Computed();
            App.Modal(() => App.Get<ToolStripMenuItem>(f, "创建PH曲线ToolStripMenuItem").PerformClick(), d =>
            {
                App.Get<ComboBox>(d, "comRefList").SelectedItem = "R32.FLD";
                App.Get<Button>(d, "butOK").PerformClick();
            });
            Assert.Equal("R32.FLD", Global_Var.ph_Diagram.RefName);
            Assert.True(Global_Var.ph_Diagram.H_Max > 0);
            App.Get<PictureBox>(f, "picDiagram").Refresh();
            // The cycle computed for the first refrigerant is not drawn on the other refrigerant's
            // diagram, so the cycle's pixel list is empty after repaint.
            Assert.Empty(Global_Var.ph_Diagram.WorkCycle.DataX);         // the R410A cycle is not drawn on R32
            f.Close();
        }

        [Fact]
        public void Clicking_a_state_point_marks_it_on_the_cycle_picture()
        {
            var f = Computed();
            App.Get<TabControl>(f, "tabToolMain").SelectedIndex = 0;
            var list = App.Get<ListView>(f, "listPHInfor");
            list.Items.Cast<ListViewItem>().First(i => i.Text == "2").Selected = true;
            App.Call(f, "listPHInfor_Click", list, EventArgs.Empty);
            Assert.Equal(new Point(535, 60), f.LED_Point_PH);
            Assert.True(App.Get<PictureBox>(f, "picLED_PH").Visible);
            f.Close();
        }

        [Fact]
        public void Save_image_writes_the_diagram_in_the_chosen_format()
        {
            var f = Computed();
            string file = System.IO.Path.GetTempPath() + "ph_test.png";
            System.IO.File.Delete(file);
            // The .png extension picks the format. The saved image must have the picture box's
            // size.
            App.Modal(() => App.Get<ToolStripButton>(f, "phSaveImage").PerformClick(), d => App.FileDialog(d, file));
            using (var img = Image.FromFile(file))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, img.RawFormat);
                Assert.Equal(App.Get<PictureBox>(f, "picDiagram").Size, img.Size);
            }
            f.Close();
        }
    }
}
