// Stand-in for the DCC CX30/TS240 check scanner API: a check is read from the feed folder (both
// sides and the MICR line); with none inserted the scan waits a moment and answers a negative code.
using System;
using System.IO;
using System.Text;
using System.Threading;
using StubLibraries;

namespace RaltaLix.Common
{
    public static class DccApi
    {
        public const int BPARAM_PRINTER = 1;
        public const int BPARAM_SORTER = 2;
        public const int BPARAM_DPI = 3;
        public const int BUIC_DPI100 = 100;
        private const int NotInitialized = -1;
        private const int NoDocument = -2;
        private const int FeedWaitMilliseconds = 1000;

        public static string mstrPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        public static int imgmemhwndFront;
        public static int imgmemhwndBack;
        public static string[] arrErrorList = { string.Empty, "Scanner not initialized", "No document in feeder" };

        private static bool initialized;

        public struct typDocStatus
        {
            public int MICRQualityStatus;
            public int SpecklesRemoved;
            public int Skew;
            public int DocSizeInTenths;
            public int CompressedImgSize;

            public static typDocStatus CreateInstance() => new typDocStatus();
        }

        public static int BUICSetParamString(int param, string value) => 0;

        public static int BUICSetParam(int param, int value) => 0;

        public static int BUICInit()
        {
            initialized = true;
            return 0;
        }

        public static int BUICExit()
        {
            initialized = false;
            return 0;
        }

        public static int MemoryGet(ref int handle, ref int pointer) => 0;

        public static int DCCScan(string tifFront, string tifBack, string jpgFront, string jpgBack, StringBuilder micr,
            ref int quality, ref int contrast, ref typDocStatus status)
        {
            if (!initialized)
                return NotInitialized;
            string front = null, back = null, line = null;
            var until = DateTime.UtcNow.AddMilliseconds(FeedWaitMilliseconds);
            while ((front = Feed.Find("check-front.jpg")) == null || (back = Feed.Find("check-back.jpg")) == null || (line = Feed.Find("micr.txt")) == null)
            {
                if (DateTime.UtcNow > until)
                    return NoDocument;
                Thread.Sleep(100);
            }
            File.Copy(front, tifFront, true);
            File.Copy(back, tifBack, true);
            File.Copy(front, jpgFront, true);
            File.Copy(back, jpgBack, true);
            micr.Clear();
            micr.Append(File.ReadAllText(line).Trim());
            quality = 100;
            contrast = 50;
            status.MICRQualityStatus = 0;
            status.CompressedImgSize = (int)new FileInfo(jpgFront).Length;
            return 0;
        }
    }
}
