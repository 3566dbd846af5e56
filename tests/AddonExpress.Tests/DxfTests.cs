/*
 * Tests the DXF button from start to finish on a fresh copy of the sample model. Each test opens
 * an assembly in the shared host and executes the button. It then checks the DXF folder, the part
 * file or the host's message list. The cases are: the set of exported parts through subassemblies,
 * a part that needs a flat pattern made and then undone, and a DXF folder that cannot be created.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using InventorHost;
using Xunit;

namespace AddonExpress.Tests
{
    public class DxfTests
    {
        [Fact]
        public void ExportsEveryUnsuppressedSheetMetalPartThroughSubassemblies()
        {
            string folder = TestHost.CopySample();
            TestHost.Host.Open(Path.Combine(folder, "Top.iam"));
            TestHost.Host.Button("DXF").Execute();

            // The names are sorted so the comparison does not depend on the order the file system
            // returns them in. The expected set holds only Bracket and Panel, so no other
            // occurrence in Top.iam may produce a DXF.
            var files = Directory.GetFiles(Path.Combine(folder, "DXF")).Select(Path.GetFileName).OrderBy(f => f);
            Assert.Equal(new[] { "Bracket.dxf", "Panel.dxf" }, files);
            Assert.Contains("Flat pattern of Bracket.ipt", File.ReadAllText(Path.Combine(folder, "DXF", "Bracket.dxf")));
        }

        [Fact]
        public void PartWithoutFlatPatternIsUnfoldedSwitchedBackAndNotSaved()
        {
            string folder = TestHost.CopySample();
            // Builds an assembly with a single occurrence of Panel.ipt, so the export visits only
            // that part.
            new XElement("Assembly", new XElement("Occurrence", new XAttribute("File", "Panel.ipt"))).Save(Path.Combine(folder, "Only.iam"));
            string panelFile = Path.Combine(folder, "Panel.ipt");
            // The part's text is kept so the last assertion can show the export left Panel.ipt
            // unsaved: both flat-pattern flags are false and the file is unchanged.
            string before = File.ReadAllText(panelFile);

            TestHost.Host.Open(Path.Combine(folder, "Only.iam"));
            TestHost.Host.Button("DXF").Execute();

            Assert.True(File.Exists(Path.Combine(folder, "DXF", "Panel.dxf")));
            var panel = (HostPart)TestHost.Host.Load(panelFile);
            Assert.False(panel.InFlatPattern);
            Assert.False(panel.HasFlatPattern);
            Assert.Equal(before, File.ReadAllText(panelFile));
        }

        [Fact]
        public void DxfFolderThatCannotBeCreatedIsReportedThroughTheErrorManager()
        {
            string folder = TestHost.CopySample();
            // A plain file named DXF takes the folder's path, so creating the folder fails.
            File.WriteAllText(Path.Combine(folder, "DXF"), "a file where the folder should be");
            TestHost.Host.Open(Path.Combine(folder, "Top.iam"));
            int before = TestHost.Host.Messages.Count;

            TestHost.Host.Button("DXF").Execute();

            // Exactly one new message is expected, and it must begin with the error manager's
            // prefix.
            Assert.Equal(before + 1, TestHost.Host.Messages.Count);
            Assert.StartsWith("Chyba: Chyba vytvoření adresáře dxf:", TestHost.Host.Messages.Last());
        }
    }
}
