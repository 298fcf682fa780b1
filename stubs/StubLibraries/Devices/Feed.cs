// Stand-in helper: what is "inserted" into the stand-in devices is read from the folder named by
// the STUB_FEED environment variable. A file that is not there was not inserted.
using System;
using System.IO;

namespace StubLibraries
{
    internal static class Feed
    {
        public static string Folder => Environment.GetEnvironmentVariable("STUB_FEED") ?? string.Empty;

        /// <summary>The full path of a feed file, or null when it is not there.</summary>
        public static string Find(string name)
        {
            var path = Path.Combine(Folder, name);
            return Folder.Length > 0 && File.Exists(path) ? path : null;
        }
    }
}
