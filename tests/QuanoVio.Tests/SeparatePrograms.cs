using System;
using System.Diagnostics;
using System.IO;

namespace QuanoVio.Tests
{
    /// <summary>
    /// The separate programs' folders (copied beside the tests as beside the main program): a test
    /// copies one into its own temp folder and starts it under Mono, as a user would.
    /// </summary>
    internal static class SeparatePrograms
    {
        public static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "qv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Copies the program folder (e.g. "MigrationFile") to target and returns target.</summary>
        public static string CopyTo(string folder, string target)
        {
            var source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            return target;
        }

        /// <summary>Runs exe (in its own folder) and returns its exit code.</summary>
        public static int Run(string exe, params string[] args)
        {
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            using (var process = Process.Start(start))
            {
                if (!process.WaitForExit(120000)) process.Kill();
                return process.ExitCode;
            }
        }
    }
}
