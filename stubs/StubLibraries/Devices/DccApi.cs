// Stand-in for the DCC CX30/TS240 check scanner API.
using System.Text;

namespace RaltaLix.Common
{
    public static class DccApi
    {
        public const int BPARAM_PRINTER = 1;
        public const int BPARAM_SORTER = 2;
        public const int BPARAM_DPI = 3;
        public const int BUIC_DPI100 = 100;

        public static string mstrPath = ".";
        public static int imgmemhwndFront;
        public static int imgmemhwndBack;
        public static string[] arrErrorList = { "", "No document", "Scanner not initialized" };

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
        public static int BUICInit() => -2;
        public static int BUICExit() => 0;
        public static int MemoryGet(ref int handle, ref int pointer) => 0;

        public static int DCCScan(string tifFront, string tifBack, string jpgFront, string jpgBack, StringBuilder micr,
            ref int quality, ref int contrast, ref typDocStatus status) => -2;
    }
}
