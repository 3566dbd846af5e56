using System;
using System.IO;
using ObvoRo;
using Xunit;

namespace AddonExpress.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void CheckItIsFalseWithoutCodeFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Assert.False(Ade.CheckIt(dir));
        }
    }
}
