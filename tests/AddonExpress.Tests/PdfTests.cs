/*
 * Tests the PDF button and how PdfExpress loads its config. The first test opens two drawings,
 * drives the PDF dialog through button2, and checks the PDF folder and which documents the host
 * still holds. The second test swaps out PdfExpress.xml next to the test binaries and captures the
 * message boxes Load shows.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InventorHost;
using Xunit;

namespace AddonExpress.Tests
{
    public class PdfTests
    {
        [Fact]
        public void PublishesTheDrawingsBesideTheActiveDrawingsPartsAndClosesOnlyThoseItOpened()
        {
            string folder = TestHost.CopySample();
            TestHost.Host.Open(Path.Combine(folder, "Bracket.idw"));
            TestHost.Host.Open(Path.Combine(folder, "Top.idw"));

            // button2 is found by its control name on the form the PDF button shows.
            TestHost.Click<Form>("PDF", form => ((Button)form.Controls["button2"]).PerformClick());

            string pdf = Path.Combine(folder, "PDF");
            Assert.Equal(new[] { "Bracket.pdf", "Panel.pdf", "Sub.pdf" }, Directory.GetFiles(pdf).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Contains("(Panel.idw black) Tj", File.ReadAllText(Path.Combine(pdf, "Panel.pdf")));
            // Opened separates documents the user has open from ones that are only loaded.
            // Bracket.idw, opened by the test, must stay open, while Sub.idw and Panel.idw must be
            // gone from Loaded entirely.
            var open = TestHost.Host.Loaded.Where(d => d.Opened).Select(d => d.FullFileName).ToList();
            Assert.Contains(Path.Combine(folder, "Bracket.idw"), open);
            Assert.DoesNotContain(TestHost.Host.Loaded, d => d.FullFileName == Path.Combine(folder, "Sub.idw") || d.FullFileName == Path.Combine(folder, "Panel.idw"));
        }

        [Fact]
        public void LoadRefusesAMissingConfigAndOnlyWarnsOfAnUnreadableOne()
        {
            string config = Path.Combine(TestHost.Bin, "PdfExpress.xml");
            string saved = File.ReadAllText(config);
            try
            {
                // With no config, Load must return false and show exactly one box. With an
                // unreadable config it must return true and still warn once.
                File.Delete(config);
                bool loaded = true;
                string[] shown = TestHost.MessageBoxes(() => loaded = new PdfExpress.PdfExpress().Load());
                Assert.False(loaded);
                Assert.Contains("Nenalezen konfigurační soubor:", shown.Single());

                File.WriteAllText(config, "not a flag");
                shown = TestHost.MessageBoxes(() => loaded = new PdfExpress.PdfExpress().Load());
                Assert.True(loaded);
                Assert.Contains("PDF Nepodařilo se načíst soubor uživatelské vlastnosti.", shown.Single());
            }
            finally
            {
                // The original config is written back whatever happens, because every test shares
                // the bin folder.
                File.WriteAllText(config, saved);
            }
        }
    }
}
