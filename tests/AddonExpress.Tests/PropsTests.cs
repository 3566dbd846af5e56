/*
 * Drives the PROPS dialogs through their forms: the ImportPart grid for a part, including a part
 * edited in place, and the AssyBomView grid for an assembly. Each test edits grid cells, clicks
 * buttons or sends keys to the private PreviewKeyDown handler, then presses OK. The documents are
 * then saved and the files read back as XML to check what was written.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using InventorHost;
using PropertiesExpress;
using Xunit;

namespace AddonExpress.Tests
{
    public class PropsTests
    {
        private static DataGridView Grid(Form form)
        {
            // Both dialogs keep their grid under the control name dataGridView_Artikl.
            return (DataGridView)form.Controls["dataGridView_Artikl"];
        }

        private static DataGridViewRow Row(DataGridView grid, string name)
        {
            // Column 0 holds the property name. Single throws if no row, or more than one, has
            // that name.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name);
        }

        private static string Property(string file, string name)
        {
            // Returns null when the file has no Property of that name; the assembly test uses this
            // to show a value was deleted.
            return XDocument.Load(file).Root.Elements("Property").Where(p => (string)p.Attribute("Name") == name).Select(p => (string)p.Attribute("Value")).SingleOrDefault();
        }

        [Fact]
        public void PartDialogListsTheDocumentsPropertiesResetsAndWritesThemOnOk()
        {
            string folder = TestHost.CopySample();
            string file = Path.Combine(folder, "Plate.ipt");
            HostDocument plate = TestHost.Host.Open(file);
            string[] names = null;
            string afterReset = null;

            TestHost.Click<ImportPart>("PROPS", form =>
            {
                DataGridView grid = Grid(form);
                // Records "name=value" from columns 0 and 2 before any edit.
                names = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[2].Value).ToArray();
                Row(grid, "Description").Cells[2].Value = "edited before reset";
                ((Button)form.Controls["button4"]).PerformClick();
                // The grid is fetched again after button4 resets it. The earlier edit must be
                // gone, leaving the document's own value.
                grid = Grid(form);
                afterReset = (string)Row(grid, "Description").Cells[2].Value;
                Row(grid, "Description").Cells[2].Value = "Plate 10 mm";
                Row(grid, "Project").Cells[2].Value = "P-100";
                Row(grid, "Material").Cells[2].Value = "Copper";
                ((Button)form.Controls["button_OK"]).PerformClick();
            });
            // OK changes the document only in memory; Save writes the file that the assertions
            // read.
            plate.Save();

            Assert.Equal(new[] { "Part Number=Plate", "Description=Machined plate", "Stock Number=", "Project=", "Supplier=", "Category=", "Material=Steel", "Revision Number=A" }, names);
            Assert.Equal("Machined plate", afterReset);
            Assert.Equal("Plate 10 mm", Property(file, "Description"));
            Assert.Equal("P-100", Property(file, "Project"));
            // Material is stored as an attribute on the root element, not as a Property element.
            Assert.Equal("Copper", (string)XDocument.Load(file).Root.Attribute("Material"));
        }
    
        private static void Key(Form form, Keys keys)
        {
            // Calls the private key handler directly with the given keys, so no real keyboard
            // input is needed.
            form.GetType().GetMethod("dataGridView_Artikl_PreviewKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { Grid(form), new PreviewKeyDownEventArgs(keys) });
        }

        private static void Select(DataGridView grid, params DataGridViewCell[] cells)
        {
            // The selection is cleared first, so only the given cells end up selected.
            grid.ClearSelection();
            foreach (DataGridViewCell cell in cells) cell.Selected = true;
        }

        [Fact]
        public void AssemblyGridListsTheBomAndWritesEditsDeleteAndPasteIntoEachDocument()
        {
            string folder = TestHost.CopySample();
            TestHost.Host.Open(Path.Combine(folder, "Top.iam"));
            int rows = 0;
            string[] headers = null;

            TestHost.Click<AssyBomView>("PROPS", form =>
            {
                DataGridView grid = Grid(form);
                rows = grid.Rows.Count;
                headers = grid.Columns.Cast<DataGridViewColumn>().Skip(1).Select(c => c.HeaderText).ToArray();
                // rows: Top, Sub, Panel, Plate, Bracket, Plate (Screw is a content-center part)
                grid.Rows[4].Cells[2].Value = "Bracket, edited";
                // Column numbers follow the headers: 1 Part Number, 2 Description, 3 Stock Number,
                // 4 Project, 7 Material. Row 1 is Sub, row 2 is Panel and row 4 is Bracket.
                grid.Rows[1].Cells[4].Value = "P-200";
                grid.Rows[2].Cells[7].Value = "Copper";
                // Delete leaves read-only cells (Part Number) and materials alone
                Select(grid, grid.Rows[0].Cells[2], grid.Rows[1].Cells[2], grid.Rows[4].Cells[1], grid.Rows[4].Cells[7]);
                // Delete must clear Description on Top and Sub but leave Bracket's Part Number and
                // Material as they were.
                Key(form, Keys.Delete);
                grid.Rows[0].Cells[3].Value = "SN-7";
                Select(grid, grid.Rows[0].Cells[3]);
                // Ctrl+C copies SN-7 from Top's Stock Number. Ctrl+V then pastes it into both
                // selected cells, Panel's and Bracket's.
                Key(form, Keys.Control | Keys.C);
                Select(grid, grid.Rows[2].Cells[3], grid.Rows[4].Cells[3]);
                Key(form, Keys.Control | Keys.V);
                ((Button)form.Controls["button_OK"]).PerformClick();
            });
            // Every document from this copy is saved, because the edits went into several files.
            foreach (HostDocument doc in TestHost.Host.Loaded.Where(d => d.FullFileName.StartsWith(folder)).ToList()) doc.Save();

            Assert.Equal(6, rows);
            Assert.Equal(new[] { "Part Number", "Description", "Stock Number", "Project", "Supplier", "Category", "Material", "Revision Number" }, headers);
            Assert.Equal("Bracket, edited", Property(Path.Combine(folder, "Bracket.ipt"), "Description"));
            Assert.Equal("P-200", Property(Path.Combine(folder, "Sub.iam"), "Project"));
            Assert.Equal("Copper", (string)XDocument.Load(Path.Combine(folder, "Panel.ipt")).Root.Attribute("Material"));
            // These two checks read back the cells Delete had to skip.
            Assert.Equal("Bracket", Property(Path.Combine(folder, "Bracket.ipt"), "Part Number"));
            Assert.Equal("Steel", (string)XDocument.Load(Path.Combine(folder, "Bracket.ipt")).Root.Attribute("Material"));
            Assert.Null(Property(Path.Combine(folder, "Sub.iam"), "Description"));
            Assert.Null(Property(Path.Combine(folder, "Top.iam"), "Description"));
            Assert.Equal("SN-7", Property(Path.Combine(folder, "Top.iam"), "Stock Number"));
            Assert.Equal("SN-7", Property(Path.Combine(folder, "Panel.ipt"), "Stock Number"));
            Assert.Equal("SN-7", Property(Path.Combine(folder, "Bracket.ipt"), "Stock Number"));
        }

        [Fact]
        public void PartEditedInPlaceGetsThePartDialog()
        {
            string folder = TestHost.CopySample();
            var top = (HostAssembly)TestHost.Host.Open(Path.Combine(folder, "Top.iam"));
            // Editing Bracket in place makes PROPS show the part dialog instead of the assembly
            // grid.
            TestHost.Host.EditInPlace(top.Occurrences.Single(o => o.File == "Bracket.ipt"));

            TestHost.Click<ImportPart>("PROPS", form =>
            {
                Row(Grid(form), "Description").Cells[2].Value = "Bracket edited in place";
                ((Button)form.Controls["button_OK"]).PerformClick();
            });
            // The edit lands in Bracket.ipt, so that file is loaded and saved directly.
            TestHost.Host.Load(Path.Combine(folder, "Bracket.ipt")).Save();

            Assert.Equal("Bracket edited in place", Property(Path.Combine(folder, "Bracket.ipt"), "Description"));
        }
}
}
