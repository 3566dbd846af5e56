/*
 * Tests the Grounded button, which sets the Grounded attribute on occurrences of the open assembly
 * and its subassemblies and saves them. The saved files are read back as XML. A last test checks
 * that the three buttons add no message when no document is open.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace AddonExpress.Tests
{
    public class GroundedTests
    {
        /// <summary>
        /// Returns one "File=Grounded" string per Occurrence element, in document order, so the
        /// assertions check order as well as values. It throws if either attribute is missing.
        /// </summary>
        private static string[] Grounded(string file)
        {
            return XDocument.Load(file).Root.Elements("Occurrence").Select(o => o.Attribute("File").Value + "=" + o.Attribute("Grounded").Value).ToArray();
        }

        [Fact]
        public void GroundsEveryOccurrenceThroughSubassembliesAndSaves()
        {
            string folder = TestHost.CopySample();
            TestHost.Host.Open(Path.Combine(folder, "Top.iam"));
            TestHost.Host.Button("Grounded").Execute();

            // Sub.iam is read on its own to show the change reached the subassembly file and was
            // saved there.
            Assert.Equal(new[] { "Sub.iam=true", "Bracket.ipt=true", "Plate.ipt=true", "Screw.ipt=true", "Cover.ipt=true" }, Grounded(Path.Combine(folder, "Top.iam")));
            Assert.Equal(new[] { "Panel.ipt=true", "Plate.ipt=true" }, Grounded(Path.Combine(folder, "Sub.iam")));
        }

        [Fact]
        public void OccurrenceWithMissingReferenceIsLeftAsItWas()
        {
            string folder = TestHost.CopySample();
            string file = Path.Combine(folder, "Broken.iam");
            // Gone.ipt names a file the test never creates. The expected result keeps its Grounded
            // at false, while the Plate.ipt occurrence that follows is still set to true.
            new XElement("Assembly",
                new XElement("Occurrence", new XAttribute("File", "Gone.ipt"), new XAttribute("Grounded", false)),
                new XElement("Occurrence", new XAttribute("File", "Plate.ipt"), new XAttribute("Grounded", false))).Save(file);
            TestHost.Host.Open(file);
            TestHost.Host.Button("Grounded").Execute();

            Assert.Equal(new[] { "Gone.ipt=false", "Plate.ipt=true" }, Grounded(file));
        }

        /// <summary>
        /// Closes each open document, passing true to Close, until Active is null, because the
        /// shared host keeps documents from earlier tests. After that, none of the buttons may add
        /// a message.
        /// </summary>
        [Fact]
        public void WithNoDocumentOpenTheButtonsDoNothing()
        {
            while (TestHost.Host.Active != null) TestHost.Host.Active.Close(true);
            int before = TestHost.Host.Messages.Count;

            TestHost.Host.Button("Grounded").Execute();
            TestHost.Host.Button("DXF").Execute();
            TestHost.Host.Button("PDF").Execute();

            // An unchanged count shows that no button reported anything.
            Assert.Equal(before, TestHost.Host.Messages.Count);
        }
    }
}
