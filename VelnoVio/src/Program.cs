/*
 * Command-line entry point that runs the manual validation export when given a program file path
 * and a validation file, and otherwise prints usage.
 */
using DRAVEVEXGlobalCore;
using System;

namespace VelnoVio
{
  internal static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main( string[] args )
    {

      try
      {
        // Arguments beyond the second are ignored.
        if ( args.Length >= 2 )
        {
          string strValidationFile = "";
          string strITBXPath = args[ 0 ];
          strValidationFile = args[ 1 ];
          ManualExport.ManualExportValidationFile( strITBXPath, strValidationFile );
        }
        else
        {
          Type appType = typeof( Program );
          // The usage line shows the namespace, VelnoVio, as the program name.
          Console.WriteLine( "Usage: {0} <ITBXFile> <Validation File>", appType.Namespace );
        }
      }
      catch (Exception Exc )
      {
        ErrorLogging.LogException( Exc );
      }


    }
  }
}
