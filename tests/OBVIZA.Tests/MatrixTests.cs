/*
 * Tests the performance-matrix tab. Fill picks a model, computes one operating point on the first
 * tab, then switches to tab 3 and fills the grid, so grid cells can be compared with the
 * single-point text boxes. At and Cells find a point by its labels: column 0 holds condensing
 * temperatures and row 1 holds evaporating ones. Each point fills six consecutive rows of one
 * column. Other tests cover export, envelope gaps, heat-pump rows and input validation.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBVIZA.Tests
{
    public class MatrixTests
    {
        /// <summary>Chooses the model, computes the single point at (te, tc), then fills the matrix and lets it paint.</summary>
        static frmMain Fill(string model, string te, string tc)
        {
            var f = App.Start();
            App.Get<ComboBox>(f, "comModeList").SelectedItem = model;
            App.Get<TextBox>(f, "txtTe").Text = te;
            App.Get<TextBox>(f, "txtTc").Text = tc;
            App.Get<Button>(f, "button1").PerformClick();
            App.Get<TabControl>(f, "tabToolMain").SelectedIndex = 3;
            App.Get<Button>(f, "button2").PerformClick();
            // DoEvents runs the grid's pending paint now, so a paint failure has closed the form
            // before the IsDisposed check.
            Application.DoEvents();
            Assert.False(f.IsDisposed);   // a fault in painting the grid closes the window
            return f;
        }

        /// <summary>The grid row and column of the point (te, tc), as shown.</summary>
        static (int row, int col) At(frmMain f, string te, string tc)
        {
            var g = App.Get<DataGridView>(f, "dataSheet");
            // First throws if a label is missing, so callers must pass text in the grid's
            // one-decimal form: "5.0", not "5".
            return (g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == tc).Index,
                g.Rows[1].Cells.Cast<DataGridViewCell>().First(c => (string)c.Value == te).ColumnIndex);
        }

        /// <summary>Capacity, power, current, mass flow, COP and isentropic efficiency at (te, tc).</summary>
        static string[] Cells(frmMain f, string te, string tc)
        {
            var (row, col) = At(f, te, tc);
            var g = App.Get<DataGridView>(f, "dataSheet");
            // Example: if the Tc "50.0" label sits in row 10, the result is rows 10 to 15 of the
            // Te column, in the order the summary gives.
            return Enumerable.Range(row, 6).Select(r => (string)g.Rows[r].Cells[col].Value).ToArray();
        }

        static string Text(frmMain f, string box) => App.Get<TextBox>(f, box).Text;

        [Fact]
        public void Fill_shows_at_each_point_the_values_of_the_single_point_job()
        {
            var f = Fill("XAS060-A1-101", "5", "50");
            var cells = Cells(f, "5.0", "50.0");
            // Capacity, power, COP and efficiency must equal the text boxes exactly as strings.
            // Current and mass flow (indices 2 and 3) are compared as numbers to one decimal
            // instead.
            Assert.Equal(new[] { Text(f, "txtCapCool"), Text(f, "txtPower"), Text(f, "txtCOPCool"), Text(f, "txtIsentro") },
                new[] { cells[0], cells[1], cells[4], cells[5] });
            Assert.Equal(double.Parse(Text(f, "txtRunCurrent")), double.Parse(cells[2]), 1);
            Assert.Equal(double.Parse(Text(f, "txtMF")), double.Parse(cells[3]), 1);
            f.Close();
        }

        [Fact]
        public void Export_writes_the_grid_title_and_notes_to_xlsx_xls_and_pdf()
        {
            var f = Fill("XAS060-A1-101", "5", "50");
            var (row, col) = At(f, "5.0", "50.0");
            foreach (var ext in new[] { ".xlsx", ".xls", ".pdf" })
            {
                string path = Path.Combine(Path.GetTempPath(), "Coefficients" + ext);
                // Deleting first ensures the assertions read the file this export writes, not one
                // left by an earlier run.
                File.Delete(path);
                // The second lambda answers the save dialog with path, and the extension in it
                // picks the format.
                App.Modal(() => App.Get<Button>(f, "button3").PerformClick(), d => App.FileDialog(d, path));
                if (ext == ".pdf")
                {
                    Assert.Contains(Text(f, "txtCapCool"), SearchTests.PdfText(path));
                    continue;
                }
                var book = new Spire.Xls.Workbook();
                book.LoadFromFile(path);
                var sheet = book.Worksheets[0];
                Assert.Equal("Coefficients", sheet.Name);
                Assert.Equal("XAS060-A1-101  Performance DataSheet", sheet.Range["A1"].Text);
                // Grid cell (row, col) is expected at sheet row row+2, column col+1, because
                // Spire.Xls ranges count from 1 and the title occupies A1.
                Assert.Equal(Text(f, "txtCapCool"), sheet.Range[row + 2, col + 1].Text);
                // The grid's last row is Count-1 and lands on sheet row Count+1, so the notes are
                // expected in the row just after it.
                Assert.StartsWith("Noninal HorsePower: 5\nTest Power: 50Hz-400V", sheet.Range[App.Get<DataGridView>(f, "dataSheet").Rows.Count + 2, 1].Text);
            }
            f.Close();
        }

        [Fact]
        public void Points_outside_the_envelope_are_left_empty()
        {
            var f = Fill("XAS060-A1-101", "7.2", "54.4");
            // Te -20 at Tc 60 and Te 10 at Tc 20 are outside the envelope, while Te -10 at Tc 60
            // and 65 are inside. The envelope is therefore not a plain rectangle of its Te and Tc
            // limits.
            Assert.All(Cells(f, "-20.0", "60.0").Concat(Cells(f, "10.0", "20.0")), Assert.Null);
            Assert.All(Cells(f, "-10.0", "60.0").Concat(Cells(f, "-10.0", "65.0")), Assert.NotNull);
            App.Get<ComboBox>(f, "comModeList").SelectedItem = "XHV100-A1-101";   // at Tc 65 its envelope starts at Te -5
            // Refilling without recomputing the single point redraws the grid for the newly
            // selected model.
            App.Get<Button>(f, "button2").PerformClick();
            Assert.All(Cells(f, "-10.0", "65.0"), Assert.Null);
            f.Close();
        }

        [Fact]
        public void A_heat_pump_model_shows_heating_capacity_and_COP_plus_one()
        {
            var f = Fill("XDS045-B1-100", "5", "52");   // its rows run from Tc 62 down by 5
            var (row, _) = At(f, "5.0", "52.0");
            var cells = Cells(f, "5.0", "52.0");
            // The point's first row carries the heating-capacity label from Msg_Dict in column 1,
            // in place of the cooling one.
            Assert.StartsWith(Global_Var.Msg_Dict["Str_Heating_Cap"], (string)App.Get<DataGridView>(f, "dataSheet").Rows[row].Cells[1].Value);
            Assert.Equal(Text(f, "txtCapHeat"), cells[0]);
            // Heating COP is (cooling capacity + power) / power, which equals cooling COP + 1. The
            // check compares to two decimals.
            Assert.Equal(double.Parse(Text(f, "txtCOPCool")) + 1, double.Parse(cells[4]), 2);
            f.Close();
        }

        [Fact]
        public void Range_inputs_refuse_letters_and_on_Enter_keep_within_the_envelope_and_Fill_refuses_a_zero_step()
        {
            var f = App.Start();
            App.Get<ComboBox>(f, "comModeList").SelectedItem = "XAS060-A1-101";   // envelope Te -25…15, Tc 20…65 °C
            // Raises the box's protected OnKeyPress directly and returns Handled; true means the
            // box rejected the key.
            bool Key(string box, char key)
            {
                var e = new KeyPressEventArgs(key);
                App.Call(App.Get<TextBox>(f, box), "OnKeyPress", e);
                return e.Handled;
            }
            Assert.True(Key("txtTc0", 'a'));
            Assert.False(Key("txtTc0", '5'));
            // The step boxes refuse a minus sign, so a step cannot be negative.
            Assert.True(Key("txtdTe", '-'));
            App.Get<TextBox>(f, "txtTe0").Text = "-40";
            App.Get<TextBox>(f, "txtTc1").Text = "70";
            App.Get<TextBox>(f, "txtdTc").Text = "0.5";
            // Enter in each box runs its range check. -40 is clamped to -25 and 70 to 65, and a Tc
            // step of 0.5 becomes 1.00. Only the two temperature clamps show a message, in that
            // order.
            var shown = App.Modal(() => { Key("txtTe0", '\r'); Key("txtTc1", '\r'); Key("txtdTc", '\r'); });
            Assert.Equal(new[] { "-25.00", "65.00", "1.00" }, new[] { "txtTe0", "txtTc1", "txtdTc" }.Select(b => Text(f, b)));
            Assert.Equal(new[] { "Evap_Temp_Too_Low_Msg", "Cond_Temp_Too_High_Msg" }.Select(k => Global_Var.Msg_Dict["Input_Error_MSG_Title"] + ": " + Global_Var.Msg_Dict[k]), shown);
            // A zero Te step would give no grid points, so Fill must refuse it with an input-error
            // message.
            App.Get<TextBox>(f, "txtdTe").Text = "0";
            App.Get<TabControl>(f, "tabToolMain").SelectedIndex = 3;
            shown = App.Modal(() => App.Get<Button>(f, "button2").PerformClick());
            // The expected text is the input-error title, then ": ", then the same title again.
            Assert.Equal(new[] { Global_Var.Msg_Dict["Input_Error_MSG_Title"] + ": " + Global_Var.Msg_Dict["Input_Error_MSG_Title"] }, shown);
            f.Close();
        }
    }
}
