using System.IO;
using System.Reflection;
using Xunit;

namespace CyviNix.Tests
{
    public class MetadataXmlExporterTests
    {
        const string Program = "MetadataXmlExporter, MetadataXmlExporter";

        [Fact]
        public void StopsAtTheHelpWhenTheArgumentCountIsWrong()
        {
            string output = Path.Combine(Path.GetTempPath(), "mxe-" + Path.GetRandomFileName() + ".xml");
            // The help text is a hidden string whose decoder has no resource, so printing it throws;
            // what counts is that Main went to its help and not on to load or write anything.
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(
                () => ProgramRunner.Run(Program, "model.xml", output, "extra"));
            Assert.Contains("DisplayHelp", e.InnerException.StackTrace);
            Assert.False(File.Exists(output));
        }
    }
}
