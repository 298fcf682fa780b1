using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace RaltaLix.Tests
{
    /// <summary>
    /// Starts CUPS and adds the printing tests' queues, each appending the jobs it gets, as sent,
    /// to a file (the testfile backend of stubs/cups).
    /// </summary>
    public sealed class PrintQueues : IDisposable
    {
        public static readonly string[] Names = { "checks", "documents", "receipts" };
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "queues-" + Guid.NewGuid().ToString("N"));

        private const string Backend = "/usr/lib/cups/backend/testfile";

        public PrintQueues()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testfile"), Backend, true);
            Run("chmod", "700 " + Backend);
            if (Run("lpstat", "-r") != 0 || Output.Contains("not running"))
                Run("cupsd", "");
            ProgramFixture.WaitFor(() => Run("lpstat", "-r") == 0 && !Output.Contains("not running"), "the CUPS scheduler");
            foreach (var name in Names)
            {
                Run("lpadmin", "-x " + name);
                if (Run("lpadmin", $"-p {name} -E -v testfile:{Path.Combine(Folder, name)} -m raw") != 0)
                    throw new InvalidOperationException("lpadmin: " + Output);
            }
        }

        /// <summary>What a queue has printed so far, waiting a while for it to arrive.</summary>
        public string Printed(string queue, string expected = null)
        {
            var file = Path.Combine(Folder, queue);
            var until = DateTime.UtcNow.AddSeconds(expected == null ? 1 : 20);
            while (DateTime.UtcNow < until && !(File.Exists(file) && (expected == null || File.ReadAllText(file).Contains(expected))))
                Thread.Sleep(100);
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        private string Output = string.Empty;

        private int Run(string command, string arguments)
        {
            var start = new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(start))
            {
                Output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        public void Dispose()
        {
            foreach (var name in Names)
                Run("lpadmin", "-x " + name);
            Directory.Delete(Folder, true);
        }
    }
}
