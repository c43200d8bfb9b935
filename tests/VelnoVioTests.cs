using System.IO;
using Xunit;

namespace CyviNix.Tests
{
    public class VelnoVioTests
    {
        const string Program = "VelnoVio.Program, VelnoVio";

        [Fact]
        public void PrintsUsageWithoutArguments()
        {
            Assert.Contains("Usage: VelnoVio <ITBXFile> <Validation File>", ProgramRunner.Run(Program));
        }

        [Fact]
        public void WritesTheValidationFileBesideTheProjectAndLogsFailures()
        {
            string dir = Path.Combine(Path.GetTempPath(), "velnovio-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string project = Path.Combine(dir, "plant.itbx");
            File.WriteAllText(project, "project");
            DRAVEVEXGlobalCore.ErrorLogging.LogFile = Path.Combine(dir, "errors.log");

            // The relative name "plant.val" must be written into the project's own folder, and a
            // clean run must leave no log file behind.
            ProgramRunner.Run(Program, project, "plant.val");
            Assert.Contains(project, File.ReadAllText(Path.Combine(dir, "plant.val")));
            Assert.False(File.Exists(DRAVEVEXGlobalCore.ErrorLogging.LogFile));

            // A relative path under a folder that does not exist makes the write fail, and that
            // failure must appear in the log file.
            ProgramRunner.Run(Program, project, Path.Combine("no-such-folder", "plant.val"));
            Assert.Contains("DirectoryNotFoundException", File.ReadAllText(DRAVEVEXGlobalCore.ErrorLogging.LogFile));
        }
    }
}
