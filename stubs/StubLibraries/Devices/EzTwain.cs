// Stand-in for the EZTwain TWAIN library.
using System;

namespace RaltaLix.Common
{
    public static class EzTwain
    {
        public static void UniversalLicense(string licensee, int key) { }
        public static int EasyVersion() => 100;
        public static int EasyBuild() => 1;
        public static bool GetSourceList() => false;
        public static string NextSourceName() => null;
        public static string DefaultSourceName() => null;
        public static void LogFile(int flag) { }
        public static void SetHideUI(bool hide) { }
        public static void SetFileAppendFlag(bool append) { }
        public static bool OpenSource(string name) => false;
        public static void EnableDuplex(bool enable) { }
        public static void SelectFeeder(bool feeder) { }
        public static void SetPixelType(int type) { }
        public static void SetBitDepth(int depth) { }
        public static void SetXferCount(int count) { }
        public static void SetAutoScan(bool autoScan) { }
        public static void SetMultiTransfer(bool multi) { }
        public static void SetResolution(int dpi) { }
        public static void SetPaperSize(int size) { }
        public static void SetAutoDeskew(int mode) { }
        public static void ResetImageLayout() { }
        public static void BeginMultipageFile(string fileName) { }
        public static void EndMultipageFile() { }
        public static IntPtr Acquire(IntPtr window) => IntPtr.Zero;
        public static void DibWritePage(IntPtr dib) { }
        public static void DIB_WriteToFilename(IntPtr dib, string fileName) { }
        public static void DIB_Free(IntPtr dib) { }
        public static int State() => 1;
        public static void CloseSource() { }
        public static void Shutdown() { }
        public static int LastErrorCode() => 0;
        public static string LastErrorText() => string.Empty;
        public static void ReportLastError(string message) { }
    }
}
