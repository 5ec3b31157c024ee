/*
 * Checks that the main window, as App.Start builds it, fills its model list, trees and filter
 * boxes from Global_Var.table_TB. It also checks that filters and the brand-mode radio buttons
 * change what those controls show. Each test starts its own frmMain and closes it at the end.
 * Expected counts come from the same tables the form reads rather than from fixed numbers.
 */
using System.Linq;
using System.Windows.Forms;
using PresentationControls;
using Xunit;

namespace OBVIZA.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Counts only second-level nodes, each top node being a group, so the sum can be compared
        /// with a model count.
        /// </summary>
        static int Leaves(TreeView t) => t.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count);

        [Fact]
        public void Start_fills_trees_model_list_and_filters_from_the_data()
        {
            var f = App.Start();
            int models = Global_Var.table_TB.Select().Select(r => r["产品型号"]).Distinct().Count();   // XFL070-A1-105 at 50 and 60 Hz
            // Distinct models, not rows, must match both the combo box and the tree leaves.
            Assert.Equal(models, App.Get<ComboBox>(f, "comModeList").Items.Count);
            Assert.Equal(models, Leaves(App.Get<TreeView>(f, "treeView1")));
            // Four top-level groups with no filter ticked.
            Assert.Equal(4, App.Get<TreeView>(f, "treeView1").Nodes.Count);
            Assert.Contains("R32", App.Get<CheckBoxComboBox>(f, "cmbRefrigeration").Items.Cast<string>());
            Assert.Contains("R410A", App.Get<CheckBoxComboBox>(f, "comRefrigerant").Items.Cast<string>());
            f.Close();
        }

        [Fact]
        public void A_filter_and_the_refresh_button_narrow_the_trees()
        {
            var f = App.Start();
            var plat = App.Get<CheckBoxComboBox>(f, "cmbPlatForm");
            // Ticks the 190 platform by its text from Msg_Dict, so the test follows whatever label
            // the message table gives it.
            plat.CheckBoxItems[plat.Items.IndexOf(Global_Var.Msg_Dict["Plat_190"])].Checked = true;
            App.Get<Button>(f, "butRefreshTree").PerformClick();
            var tree = App.Get<TreeView>(f, "treeView1");
            // The refresh narrows the tree to one group, whose leaves equal the table_TB rows of
            // that platform.
            Assert.Single(tree.Nodes);
            Assert.Equal(Global_Var.table_TB.Select("平台名称='190平台'").Length, Leaves(tree));
            // treeView2 is checked through the data: each model it lists must belong to 190平台 in
            // table_TB.
            Assert.All(App.Get<TreeView>(f, "treeView2").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()),
                n => Assert.Equal("190平台", Global_Var.table_TB.Select("产品型号='" + n.Text + "'")[0]["平台名称"]));
            f.Close();
        }

        [Fact]
        public void Garnedor_mode_shows_brand_names_and_choosing_one_loads_its_model()
        {
            var f = App.Start();
            // Checking the radio button alone reloads the list, one entry per distinct BRAND in
            // joinGarnedorModelDataTable.
            App.Get<RadioButton>(f, "Garnedor_conditionRadioButton").Checked = true;
            var list = App.Get<ComboBox>(f, "comModeList");
            Assert.Equal(Global_Var.joinGarnedorModelDataTable.Select().Select(r => r["BRAND"]).Distinct().Count(), list.Items.Count);
            Assert.Contains("GHA060T-101", list.Items.Cast<string>());
            // Choosing a brand name sets the form's compressor name and PR code to the joined
            // model.
            list.SelectedItem = "GHA060T-101";
            Assert.Equal("XAS060-A1-101", f.Sel_Comp_Name);
            Assert.Equal("PR1002", f.PR_Code);
            App.Get<RadioButton>(f, "Dormevo_conditionRadioButton").Checked = true;
            Assert.Contains("XAS060-A1-101", list.Items.Cast<string>());
            Assert.Equal("XAS060-A1-101", list.Text);                    // the same model under the brand now shown
            // Switching back shows the brand name again, so the selection survives both
            // directions.
            App.Get<RadioButton>(f, "Garnedor_conditionRadioButton").Checked = true;
            Assert.Equal("GHA060T-101", list.Text);
            f.Close();
        }
    }
}
