// Stand-in helper: the printing stand-ins hand their output, as sent, to a CUPS queue.
using System;
using System.Diagnostics;

namespace StubLibraries
{
    internal static class Cups
    {
        public static bool HasQueue(string queue)
        {
            var start = new ProcessStartInfo("lpstat", "-p \"" + queue.Replace("\"", "") + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var lpstat = Process.Start(start))
            {
                lpstat.StandardOutput.ReadToEnd();
                lpstat.StandardError.ReadToEnd();
                lpstat.WaitForExit();
                return lpstat.ExitCode == 0;
            }
        }

        public static void Print(string queue, byte[] data)
        {
            var start = new ProcessStartInfo("lp", "-d \"" + queue.Replace("\"", "") + "\" -o raw")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var lp = Process.Start(start))
            {
                lp.StandardInput.BaseStream.Write(data, 0, data.Length);
                lp.StandardInput.Close();
                var error = lp.StandardError.ReadToEnd();
                lp.StandardOutput.ReadToEnd();
                lp.WaitForExit();
                if (lp.ExitCode != 0)
                    throw new InvalidOperationException("lp failed for queue '" + queue + "': " + error.Trim());
            }
        }
    }
}
