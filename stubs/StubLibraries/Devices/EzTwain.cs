// Stand-in for the EZTwain TWAIN library: one scanner source whose feeder holds the feed folder's
// pages (page*.jpg in name order, or id.jpg alone when the ID card paper size 53 is set); pages
// are written to a multi-page PDF or to an image file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using StubLibraries;

namespace RaltaLix.Common
{
    public static class EzTwain
    {
        private const string SourceName = "Stub Document Scanner";
        private const int IdCardPaperSize = 53;
        private static readonly Dictionary<IntPtr, byte[]> Dibs = new Dictionary<IntPtr, byte[]>();
        private static Queue<string> sourceList;
        private static Queue<string> feeder;
        private static bool sourceOpen;
        private static int paperSize;
        private static int nextDib = 1;
        private static string multipageFile;
        private static List<byte[]> multipagePages;
        private static int lastErrorCode;
        private static string lastErrorText = string.Empty;

        public static void UniversalLicense(string licensee, int key) { }
        public static int EasyVersion() => 400;
        public static int EasyBuild() => 1;

        public static bool GetSourceList()
        {
            sourceList = new Queue<string>(new[] { SourceName });
            return true;
        }

        public static string NextSourceName() => sourceList != null && sourceList.Count > 0 ? sourceList.Dequeue() : string.Empty;

        public static string DefaultSourceName() => SourceName;

        public static bool OpenSource(string name)
        {
            SetError(0, string.Empty);
            if (name != SourceName)
            {
                SetError(1, "No TWAIN source named '" + name + "'");
                return false;
            }
            sourceOpen = true;
            feeder = null;
            paperSize = 0;
            return true;
        }

        public static void LogFile(int flag) { }
        public static void SetHideUI(bool hide) { }
        public static void SetFileAppendFlag(bool append) { }
        public static void EnableDuplex(bool enable) { }
        public static void SelectFeeder(bool feeder) { }
        public static void SetPixelType(int type) { }
        public static void SetBitDepth(int depth) { }
        public static void SetXferCount(int count) { }
        public static void SetAutoScan(bool autoScan) { }
        public static void SetMultiTransfer(bool multi) { }
        public static void SetResolution(int dpi) { }
        public static void SetAutoDeskew(int mode) { }
        public static void ResetImageLayout() { }
        public static void SetPaperSize(int size) => paperSize = size;

        /// <summary>Hands the next page as a DIB handle, or IntPtr.Zero when the feeder is empty.</summary>
        public static IntPtr Acquire(IntPtr window)
        {
            if (!sourceOpen)
            {
                SetError(1, "No TWAIN source is open");
                return IntPtr.Zero;
            }
            if (feeder == null)
            {
                var pages = paperSize == IdCardPaperSize
                    ? new[] { Feed.Find("id.jpg") }.Where(p => p != null)
                    : Feed.Folder.Length == 0 ? Enumerable.Empty<string>() : Directory.GetFiles(Feed.Folder, "page*.jpg").OrderBy(p => p, StringComparer.Ordinal);
                feeder = new Queue<string>(pages);
            }
            if (feeder.Count == 0)
            {
                SetError(2, "No paper in the feeder");
                return IntPtr.Zero;
            }
            var dib = new IntPtr(nextDib++);
            lock (Dibs)
                Dibs[dib] = File.ReadAllBytes(feeder.Dequeue());
            return dib;
        }

        /// <summary>6 (transferring) while pages remain in the feeder, else 5 (source enabled).</summary>
        public static int State() => !sourceOpen ? 3 : feeder != null && feeder.Count > 0 ? 6 : 5;

        public static void BeginMultipageFile(string fileName)
        {
            multipageFile = fileName;
            multipagePages = new List<byte[]>();
        }

        public static void DibWritePage(IntPtr dib)
        {
            lock (Dibs)
                multipagePages?.Add(Dibs[dib]);
        }

        public static void EndMultipageFile()
        {
            if (multipageFile != null && multipagePages.Count > 0)
            {
                if (multipageFile.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    WritePdf(multipageFile, multipagePages);
                else
                    File.WriteAllBytes(multipageFile, multipagePages[0]);
            }
            multipageFile = null;
            multipagePages = null;
        }

        public static void DIB_WriteToFilename(IntPtr dib, string fileName)
        {
            lock (Dibs)
                File.WriteAllBytes(fileName, Dibs[dib]);
        }

        public static void DIB_Free(IntPtr dib)
        {
            lock (Dibs)
                Dibs.Remove(dib);
        }

        public static void CloseSource()
        {
            sourceOpen = false;
            feeder = null;
        }

        public static void Shutdown() => CloseSource();

        public static int LastErrorCode() => lastErrorCode;

        public static string LastErrorText() => lastErrorText;

        public static void ReportLastError(string message) => Console.Error.WriteLine(message + ": " + lastErrorText);

        private static void SetError(int code, string text)
        {
            lastErrorCode = code;
            lastErrorText = text;
        }

        /// <summary>One page a JPEG image, each page the size of its image at 72 dpi.</summary>
        private static void WritePdf(string fileName, List<byte[]> pages)
        {
            using (var document = new PdfDocument())
            {
                foreach (var jpeg in pages)
                {
                    using (var stream = new MemoryStream(jpeg))
                    using (var image = XImage.FromStream(stream))
                    {
                        var page = document.AddPage();
                        page.Width = XUnit.FromPoint(image.PixelWidth);
                        page.Height = XUnit.FromPoint(image.PixelHeight);
                        using (var graphics = XGraphics.FromPdfPage(page))
                            graphics.DrawImage(image, 0, 0, image.PixelWidth, image.PixelHeight);
                    }
                }
                document.Save(fileName);
            }
        }
    }
}
