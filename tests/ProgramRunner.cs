using System;
using System.IO;
using System.Reflection;

namespace CyviNix.Tests
{
    // Runs a program's own Main, as its start command would, and returns what it printed.
    static class ProgramRunner
    {
        /// <summary>
        /// Console.Out belongs to the whole process. The lock keeps two runs from swapping each
        /// other's writer.
        /// </summary>
        static readonly object consoleLock = new object();

        public static string Run(string typeName, params string[] args)
        {
            // With throwOnError set, a wrong name throws here instead of giving null.
            Type program = Type.GetType(typeName, true);
            // NonPublic is included so a private or internal Main is found too.
            MethodInfo main = program.GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            lock (consoleLock)
            {
                TextWriter old = Console.Out;
                StringWriter output = new StringWriter();
                Console.SetOut(output);
                // Main's exceptions arrive wrapped in TargetInvocationException. The console is
                // restored first, and output is returned only when Main returns.
                try { main.Invoke(null, new object[] { args }); }
                finally { Console.SetOut(old); }
                return output.ToString();
            }
        }
    }
}
