// Stand-in for the DRAVEVEX libraries (DRAVEVEXProgramCore, DRAVEVEXOmniServerCore, DRAVEVEXGlobalCore),
// which no registry serves. It holds only the members VelnoVio calls: a project is loaded as the
// file's bytes, a validation file records the project's path and SHA-256 checksum, and errors are
// appended to a log file.
using System;
using System.IO;
using System.Security.Cryptography;

namespace DRAVEVEXProgramCore
{
    public class ITProgramCore
    {
        public string FileName { get; private set; }
        public byte[] Content { get; private set; }

        public bool Load(string fileName, bool readOnly)
        {
            Content = File.ReadAllBytes(fileName);
            FileName = Path.GetFullPath(fileName);
            return true;
        }
    }
}

namespace DRAVEVEXOmniServerCore
{
    public static class ValidationFiles
    {
        public static void CreateValidationRemote(DRAVEVEXProgramCore.ITProgramCore program, string validationFile,
            object server, object credentials, string outputDirectory, bool overwriteOnly, ref int count)
        {
            string checksum;
            using (SHA256 sha = SHA256.Create())
                checksum = BitConverter.ToString(sha.ComputeHash(program.Content)).Replace("-", "");
            File.WriteAllText(Path.Combine(outputDirectory, validationFile), program.FileName + Environment.NewLine + checksum + Environment.NewLine);
            count++;
        }
    }
}

namespace DRAVEVEXGlobalCore
{
    public static class ErrorLogging
    {
        public static string LogFile = Path.Combine(Path.GetTempPath(), "DRAVEVEX.ErrorLog.txt");

        public static void LogException(Exception exception)
        {
            File.AppendAllText(LogFile, DateTime.Now.ToString("s") + " " + exception + Environment.NewLine);
        }
    }
}
