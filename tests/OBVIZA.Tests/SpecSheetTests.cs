/*
 * Produces specification sheets, accessory lists and performance-matrix PDFs through the main
 * window's menus, then checks the files they leave behind. Choose starts the application with a
 * brand condition and, optionally, a model. Filter answers the batch filter dialog. Sheet runs an
 * export, expects it to end at the licence refusal, and returns the Word document left in TEMP.
 * Sheet empties TEMP first, so the single document it then requires comes from the job just run.
 * PdfText turns a produced PDF into text with the external pdftotext tool, so tests can search it
 * for model names, brand names and computed values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NPOI.XWPF.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace OBVIZA.Tests
{
    /// <summary>
    /// xUnit builds one HostDrawings for this class and shares it across all of its tests.
    /// </summary>
    public class SpecSheetTests : IClassFixture<HostDrawings>
    {
        /// <summary>
        /// The six checked lists of the filter dialog that Filter searches for items to tick.
        /// </summary>
        static readonly string[] Lists = { "listPowerSource", "ListRefrigerant", "listApplication", "ListBOMConfig", "ListPlat", "listMachineType" };

        static string Msg(string key) => Global_Var.Msg_Dict[key];

        static string Title(frmMain f) => App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(f, "chart1").Titles[0].Text;

        /// <summary>
        /// When model is null, the model list is left as the application sets it at start.
        /// </summary>
        static frmMain Choose(string model, bool garnedor = false)
        {
            var f = App.Start();
            App.Get<RadioButton>(f, garnedor ? "Garnedor_conditionRadioButton" : "Dormevo_conditionRadioButton").Checked = true;
            if (model != null) App.Get<ComboBox>(f, "comModeList").SelectedItem = model;
            return f;
        }

        /// <summary>The filter dialog gets the items named in ticks checked and OK clicked.</summary>
        static Action<Form> Filter(params string[] ticks) => w =>
        {
            // An item is ticked in whichever list holds it, so a tick such as R410A needs no list
            // name. Items that are already ticked stay ticked.
            foreach (var l in Lists.Select(n => App.Get<CheckedListBox>(w, n)))
                for (int i = 0; i < l.Items.Count; i++)
                    if (ticks.Contains(l.Items[i].ToString())) l.SetItemChecked(i, true);
            App.Get<Button>(w, "butOK").PerformClick();
        };

        /// <summary>Runs a specification-sheet job up to the licence refusal (Aspose.Pdf's SetLicense always refuses here):
        /// the filled Word document and its raw PDF are left in the TEMP folder. Returns the Word document's file name.</summary>
        static string Sheet(Action job, Action<Form> answer = null)
        {
            // TEMP is emptied first, so the Word document found below comes from this job.
            string temp = Global_Var.LocalApplicationData + "/TEMP/";
            foreach (var file in Directory.GetFiles(temp)) File.Delete(file);
            Exception ex = null;
            // The exception is caught inside the action so it can be checked after App.Modal
            // returns. The answer callback handles a dialog the job opens.
            App.Modal(() => { try { job(); } catch (Exception e) { ex = e; } }, answer);
            // The job must end with an exception whose message mentions the licence.
            Assert.Contains("license", ex.Message);
            // The accessories document acc.docx is excluded. Exactly one other .docx must remain,
            // otherwise Single throws.
            string docx = Directory.GetFiles(temp, "*.docx").Single(n => !n.EndsWith("acc.docx"));
            // The raw PDF must sit beside the Word document under the same base name.
            Assert.True(File.Exists(Path.ChangeExtension(docx, ".pdf")));
            return Path.GetFileName(docx);
        }

        static void Click(frmMain f, string item) => App.Get<ToolStripMenuItem>(f, item).PerformClick();

        static string PdfText(string pdf)
        {
            // The "-" output argument makes pdftotext write to standard output. That output is
            // read as UTF-8 so non-ASCII text survives.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 });
            // Standard output is read to the end before WaitForExit. This way a full pipe buffer
            // cannot block the child process while the test waits.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void Spec_sheet_of_the_current_model_fills_the_template_for_it()
        {
            var f = Choose("XAS060-A1-101");
            string docx = Sheet(() => Click(f, "ExportSingle"));
            // The document name starts with the model and its refrigerant.
            Assert.StartsWith("XAS060-A1-101 R410A", docx);
            string text = PdfText(Global_Var.LocalApplicationData + "/TEMP/" + Path.ChangeExtension(docx, ".pdf"));
            // No Var_ placeholder of the template may remain in the produced text.
            Assert.DoesNotContain("Var_", text);
            // The value of the model's 润滑油型号 column in table_TB must appear in the sheet.
            Assert.Contains(Global_Var.table_TB.Select("产品型号='XAS060-A1-101'")[0]["润滑油型号"].ToString(), text);
            Assert.Equal(Msg("Envelope_Title_Text") + "XAS060-A1-101", Title(f));
            // Temp_Evap is held in kelvin: 7.2 °C is 280.35 K, compared to six decimals.
            Assert.Equal(7.2 + 273.15, Global_Var.Temp_Evap, 6);
            f.Close();
        }

        [Fact]
        public void A_missing_drawing_is_named_and_its_sheet_is_not_made()
        {
            string layout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", "201-0163-00EN.pdf");   // XAS060 and XFL070 (163 platform)
            // The drawing is moved aside for this test only. The finally block moves it back even
            // when an assertion fails.
            File.Move(layout, layout + ".away");
            try
            {
                var f = Choose("XAS060-A1-101");
                Exception ex = null;
                // Here App.Modal returns the texts of the messages shown during the export.
                var shown = App.Modal(() => { try { Click(f, "ExportSingle"); } catch (Exception e) { ex = e; } });
                // A missing drawing must be reported as a message, not thrown.
                Assert.Null(ex);
                Assert.Contains(shown, s => s.EndsWith("/Layout/201-0163-00EN.pdf is Not Exist"));
                // No message announcing the written file may follow.
                Assert.DoesNotContain(shown, s => s.Contains(Msg("Export_Specific_File")));
                App.Get<RadioButton>(f, "Garnedor_conditionRadioButton").Checked = true;
                // The batch export under the Garnedor condition must report the same missing
                // drawing for the -105 model.
                shown = App.Modal(() => { try { Click(f, "ExportMulti"); } catch (Exception e) { ex = e; } }, Filter("R410A", "-105"));
                Assert.Null(ex);
                Assert.Contains(shown, s => s.EndsWith("/Layout/201-0163-00EN.pdf is Not Exist"));
                f.Close();
            }
            finally
            {
                File.Move(layout + ".away", layout);
            }
        }

        [Fact]
        public void Batch_spec_sheets_take_the_filtered_models_and_brand_names()
        {
            var f = Choose(null);
            // Among the R410A models, the one with -181 is exported. The document name starts with
            // it, and it becomes Sel_Comp_Name.
            Assert.StartsWith("XFV090-A1-181", Sheet(() => Click(f, "ExportMulti"), Filter("R410A", "-181")));
            Assert.Equal("XFV090-A1-181", f.Sel_Comp_Name);
            Assert.Equal(Msg("Envelope_Title_Text") + "XFV090-A1-181", Title(f));
            App.Get<RadioButton>(f, "Garnedor_conditionRadioButton").Checked = true;
            // Under the Garnedor condition, the document name and the chart title use the brand
            // name GLL070T-105. Sel_Comp_Name keeps the model name XFL070-A1-105.
            Assert.StartsWith("GLL070T-105", Sheet(() => Click(f, "ExportMulti"), Filter("R410A", "-105")));
            Assert.Equal("XFL070-A1-105", f.Sel_Comp_Name);
            Assert.Equal(Msg("Envelope_Title_Text") + "GLL070T-105", Title(f));
            f.Close();
        }

        [Fact]
        public void Garnedor_R32_spec_sheet_shows_each_performance_value_on_one_line()
        {
            var f = Choose(null, garnedor: true);
            string temp = Global_Var.LocalApplicationData + "/TEMP/";
            string docx = Sheet(() => Click(f, "ExportMulti"), Filter("R32", "-101", "-154"));
            string text = PdfText(temp + Path.ChangeExtension(docx, ".pdf"));
            using (var s = File.OpenRead(temp + docx))
            {
                // Collects every table cell of the Word document whose whole text is a number with
                // exactly two decimals, such as 12.34.
                var values = new XWPFDocument(s).Tables.SelectMany(t => t.Rows).SelectMany(r => r.GetTableCells())
                    .Select(c => c.GetText()).Where(v => System.Text.RegularExpressions.Regex.IsMatch(v, @"^\d+\.\d\d$")).ToList();
                Assert.NotEmpty(values);
                // Each such value must appear unbroken in the PDF text. A value split over two
                // lines would not be found as a substring.
                Assert.All(values, v => Assert.Contains(v, text));
            }
            f.Close();
        }

        [Fact]
        public void Spec_sheets_of_a_tree_node_start_with_its_first_model()
        {
            var f = Choose(null);
            var tree = App.Get<TreeView>(f, "treeView1");
            // Single fails unless exactly one root node is named 238Platform.
            var node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "238Platform");
            tree.SelectedNode = tree.Nodes[0];                            // the right-clicked node counts, not the selected one
            // The right click lands two pixels inside the node's bounds, so the hit test finds
            // that node rather than the selected one.
            App.Call(f, "treeView1_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            // The first model under the node, XRS200-A1-100, starts the document name and becomes
            // Sel_Comp_Name.
            Assert.StartsWith("XRS200-A1-100", Sheet(() => App.Get<ToolStripMenuItem>(f, "meuTechReportItem").PerformClick()));
            Assert.Equal("XRS200-A1-100", f.Sel_Comp_Name);
            f.Close();
        }

        [Fact]
        public void Spec_sheet_of_the_selected_search_result()
        {
            var f = Choose(null);
            // Tab index 1 is the search page. Its search button is run through App.Modal without
            // an answer callback.
            App.Get<TabControl>(f, "tabToolMain").SelectedIndex = 1;
            App.Modal(() => App.Get<Button>(f, "button4").PerformClick());
            // First throws if the search did not list XAS040-B1-100.
            App.Get<ListView>(f, "dataCompressor").Items.Cast<ListViewItem>().First(i => i.Text == "XAS040-B1-100").Selected = true;
            Assert.StartsWith("XAS040-B1-100", Sheet(() => Click(f, "ExportReport_Sel")));
            Assert.Equal(Msg("Envelope_Title_Text") + "XAS040-B1-100", Title(f));
            f.Close();
        }

        [Fact]
        public void ExportByFile_exports_the_models_listed_in_a_workbook()
        {
            // The model list is a workbook with one cell, A1 of sheet Models, holding
            // XFL070-A1-105.
            string list = Path.Combine(Path.GetTempPath(), "obviza-models.xlsx");
            var wb = new XSSFWorkbook();
            wb.CreateSheet("Models").CreateRow(0).CreateCell(0).SetCellValue("XFL070-A1-105");
            using (var s = File.Create(list)) wb.Write(s);
            var f = Choose("XAS060-A1-101");
            // The export's file dialog is answered with the workbook path. The exported model
            // differs from the selected XAS060-A1-101, so the workbook decides which model is
            // exported, not the selection.
            Assert.StartsWith("XFL070-A1-105", Sheet(() => Click(f, "ExportByFile"), d => App.FileDialog(d, list)));
            Assert.Equal("XFL070-A1-105", f.Sel_Comp_Name);
            Assert.Equal(Msg("Envelope_Title_Text") + "XFL070-A1-105", Title(f));
            f.Close();
        }

        [Fact]
        public void Spanish_sheets_use_Template_SP_with_S_for_X_and_the_Spanish_drawings()
        {
            var f = Choose("XAS060-A1-101");
            // The language is switched on the running form without a restart. It is restored in
            // finally, so later tests keep the previous language.
            string lang = Global_Var.UI_Lang;
            Global_Var.UI_Lang = "es";
            // In Spanish the leading X of the model becomes S: XAS060-A1-101 gives SAS060-A1-101.
            try { Assert.StartsWith("SAS060-A1-101", Sheet(() => Click(f, "ExportSingle"))); }
            finally { Global_Var.UI_Lang = lang; }
            // The chart title still shows the Spanish name after the language is restored.
            Assert.Equal(Msg("Envelope_Title_Text") + "SAS060-A1-101", Title(f));
            f.Close();
        }

        [Fact]
        public void Accessories_pdf_lists_the_accessories_and_the_digital_valve()
        {
            var f = Choose("XAD060-A1-100");
            App.Get<TabControl>(f, "tabDetails").SelectedIndex = 1;
            // The button on the second details tab must write acc.docx and acc.pdf to TEMP.
            App.Get<Button>(f, "button6").PerformClick();
            string temp = Global_Var.LocalApplicationData + "/TEMP/";
            Assert.True(File.Exists(temp + "acc.pdf"));
            using (var s = File.OpenRead(temp + "acc.docx"))
            {
                var rows = new XWPFDocument(s).Tables[0].Rows;
                // The table must have one row for each table_AC row of the 163 platform with
                // configuration 100, plus two more rows.
                Assert.Equal(Global_Var.table_AC.Select("平台名称 = '163平台' AND 配置代码 = '100'").Length + 2, rows.Count);
                // The last row's first cell must hold the part number 505-0013-03.
                Assert.Equal("505-0013-03", rows.Last().GetCell(0).GetText());
            }
            f.Close();
        }

        [Fact]
        public void Matrix_pdf_of_the_current_model_holds_its_computed_values()
        {
            var f = Choose("XAS060-A1-101");
            // The only message shown must be the information message for a written file.
            Assert.Equal(new[] { "Information: " + Msg("Export_Specific_File") }, App.Modal(() => Click(f, "meuPerMatrixSel")));
            // The matrix PDF is saved in the report folder under the model, supply and
            // refrigerant, e.g. "XAS060-A1-101 50Hz-400V R410A" followed by
            // PerformanceParameterTable.pdf.
            string text = PdfText(Global_Var.Report_Save_Path + "/XAS060-A1-101 50Hz-400V R410APerformanceParameterTable.pdf");
            // The point 5, 50, 11.1 and 8.3 is computed after the PDF was read. Its capacity and
            // power, divided by 1000 and written with two decimals (15230 gives 15.23), must
            // appear in the matrix.
            App.Get<TextBox>(f, "txtTe").Text = "5";
            App.Get<TextBox>(f, "txtTc").Text = "50";
            App.Get<TextBox>(f, "txtSH").Text = "11.1";
            App.Get<TextBox>(f, "txtSC").Text = "8.3";
            App.Get<Button>(f, "button1").PerformClick();
            Assert.Contains("XAS060-A1-101", text);
            Assert.Contains((Global_Var.Cap_Cool / 1000).ToString("0.00"), text);
            Assert.Contains((Global_Var.Power_Input / 1000).ToString("0.00"), text);
            // No matrix file may remain in TEMP.
            Assert.Empty(Directory.GetFiles(Global_Var.LocalApplicationData + "/TEMP/", "*PerformanceParameterTable*"));
            f.Close();
        }

        [Fact]
        public void Merged_matrix_pdf_has_a_section_for_each_filtered_model()
        {
            // t0 lies one second before the export, which leaves a margin for file time
            // resolution. Only a file written by this run passes the check below.
            var f = Choose(null); var t0 = DateTime.Now.AddSeconds(-1);
            App.Modal(() => Click(f, "meuPerMatrixMerge"), Filter("R32"));
            string pdf = Global_Var.Report_Save_Path + "/PerformanceParameterTable.pdf";
            Assert.True(File.GetLastWriteTime(pdf) >= t0);
            string text = PdfText(pdf);
            // Every row whose 冷媒 column contains R32 must have its model in the merged text. The
            // R410A model XAS060-A1-101 must not appear.
            Assert.All(Global_Var.table_TB.Select("冷媒 like '%R32%'"), r => Assert.Contains(r["产品型号"].ToString(), text));
            Assert.DoesNotContain("XAS060-A1-101", text);
            f.Close();
        }

        [Fact]
        public void Garnedor_merged_matrix_titles_each_section_with_its_own_brand()
        {
            var f = Choose("GHA060T-101", garnedor: true);
            App.Modal(() => Click(f, "meuPerMatrixMerge"), Filter("R32"));
            string text = PdfText(Global_Var.Report_Save_Path + "/PerformanceParameterTable.pdf");
            // The sections must carry these Garnedor brand names, while the model chosen at start,
            // GHA060T-101, must not appear.
            Assert.All(new[] { "GHA110U-105", "GHV100T-101", "GWS160T-154" }, b => Assert.Contains(b, text));
            Assert.DoesNotContain("GHA060T-101", text);
            f.Close();
        }
    }
}
