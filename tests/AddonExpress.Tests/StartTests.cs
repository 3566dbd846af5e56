/*
 * Tests that loading the add-ins from bin puts each plug-in button on the expected ribbons, with
 * PROPS on both Part and Assembly. It also checks that executing Grounded from the host sets
 * Grounded to true on every top-level occurrence.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace AddonExpress.Tests
{
    public class StartTests
    {
        [Fact]
        public void AddInPutsEachPluginButtonOnTheRibbonsOfItsPlaceTypeAndAClickRunsIt()
        {
            // Keys name the ribbon type, and sorting makes the check independent of registration
            // order.
            var ribbon = TestHost.Host.Ribbon.Select(r => r.Key + ":" + r.Value.DisplayName).OrderBy(x => x).ToArray();
            Assert.Equal(new[] { "Assembly:DXF", "Assembly:Grounded", "Assembly:PROPS", "Drawing:PDF", "Part:PROPS" }, ribbon);

            string folder = TestHost.CopySample();
            TestHost.Host.Open(Path.Combine(folder, "Top.iam"));
            TestHost.Host.Button("Grounded").Execute();
            Assert.All(XDocument.Load(Path.Combine(folder, "Top.iam")).Root.Elements("Occurrence"), o => Assert.Equal("true", (string)o.Attribute("Grounded")));
        }
    }
}
