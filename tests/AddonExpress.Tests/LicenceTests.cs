/*
 * Tests the static Ade methods against files in a fresh temporary folder. GetHash must give
 * different results for different inputs. CheckIt must return false when x.dat is absent and when
 * it holds garbage. WriteIt must reject a code it cannot decrypt and write no x.dat.
 */
using System;
using System.IO;
using ObvoRo;
using Xunit;

namespace AddonExpress.Tests
{
    public class LicenceTests
    {
        private static string EmptyFolder()
        {
            // A GUID-named folder keeps each test apart from files left by other tests.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void GetHashDependsOnItsInput()
        {
            string first = Ade.GetHash("name|firm|e-mail|country|1", "/tmp");
            Assert.False(string.IsNullOrEmpty(first));
            // The two inputs differ only in their last character.
            Assert.NotEqual(first, Ade.GetHash("name|firm|e-mail|country|2", "/tmp"));
        }

        [Fact]
        public void CheckItIsFalseWithoutCodeFileAndWithGarbage()
        {
            string dir = EmptyFolder();
            Assert.False(Ade.CheckIt(dir));
            File.WriteAllText(Path.Combine(dir, "x.dat"), "garbage");
            Assert.False(Ade.CheckIt(dir));
        }

        [Fact]
        public void WriteItRefusesACodeItCannotDecryptAndWritesNoFile()
        {
            string dir = EmptyFolder();
            Assert.False(Ade.WriteIt("not a code", dir));
            Assert.False(File.Exists(Path.Combine(dir, "x.dat")));
        }
    }
}
