/*
 * Loads the program file at the given path and, only if it exists and loads, passes it with the
 * program file's folder to ValidationFiles.CreateValidationRemote to write the validation file;
 * exceptions are logged.
 */
using DRAVEVEXGlobalCore;
using DRAVEVEXOmniServerCore;

namespace VelnoVio
{
  internal class ManualExport
  {
    //Export validation file manually
    public static void ManualExportValidationFile( string strITBXPath, string strValidationFile )
    {
      try
      {
        
        // A missing file or failed load ends silently, with nothing written or logged.
        if ( System.IO.File.Exists( strITBXPath ) )
        {
          DRAVEVEXProgramCore.ITProgramCore program = new DRAVEVEXProgramCore.ITProgramCore();
          if ( program.Load( strITBXPath, false ) )
          {
            // The callee takes a ref counter; its value afterwards is ignored.
            int i = 0;
            ValidationFiles.CreateValidationRemote( program, strValidationFile, null, null, System.IO.Path.GetDirectoryName( strITBXPath ), false, ref i );
          }
        }

      }
      catch ( System.Exception Exc )
      {
        ErrorLogging.LogException( Exc );
      }
    }

  }
}
