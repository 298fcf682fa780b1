// Stand-in for O2S PDF4NET and PDFView4NET: the PDF document (read and written with PDFsharp), its
// viewer control (a plain control that keeps its view settings) and printing to a CUPS queue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace O2S.Components.PDF4NET.PDFFile
{
    public static class PDFFile
    {
        public static string SerialNumber { get; set; }

        public static void MergeFiles(Stream output, Stream[] inputs)
        {
            throw new NotSupportedException("Merging is not part of this stand-in");
        }
    }
}

namespace O2S.Components.PDFView4NET
{
    public enum PDFPageLayout { SinglePage, OneColumn, TwoColumnLeft, TwoColumnRight }
    public enum PDFPageMode { UseNone, UseOutlines, UseThumbs, FullScreen }
    public enum PDFPageDisplayLayout { SinglePage, OnePage, TwoPages }
    public enum PDFZoomMode { Custom, FitWidth, FitHeight, FitPage }
    public enum UserInteractiveWorkMode { None, PanAndScan, Select }
    public enum PDFPageRotation { Rotate0 = 0, Rotate90 = 90, Rotate180 = 180, Rotate270 = 270 }

    public class InvalidDocumentException : Exception
    {
        public InvalidDocumentException(string message) : base(message)
        {
        }
    }

    public class PDFPage
    {
        public PDFPageRotation Rotation { get; set; }
    }

    public class PDFPageCollection
    {
        private readonly System.Collections.Generic.List<PDFPage> pages = new System.Collections.Generic.List<PDFPage>();
        internal void Add(PDFPage page) => pages.Add(page);
        public PDFPage this[int index] => pages[index];
        public int Count => pages.Count;
    }

    public class PDFDocument : Component
    {
        private byte[] content;

        public PDFDocument()
        {
        }

        public PDFDocument(IContainer container)
        {
            container?.Add(this);
        }

        public string SerialNumber { get; set; }
        public object Metadata { get; set; }
        public PDFPageLayout PageLayout { get; set; }
        public PDFPageMode PageMode { get; set; }
        public PDFPageCollection Pages { get; private set; } = new PDFPageCollection();
        public int PageCount => Pages.Count;

        private string filePath;
        public string FilePath
        {
            get => filePath;
            set
            {
                Load(new MemoryStream(File.ReadAllBytes(value)));
                filePath = value;
            }
        }

        /// <summary>Reads the document's pages and their rotations.</summary>
        public void Load(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            var pages = new PDFPageCollection();
            try
            {
                using (var document = PdfReader.Open(new MemoryStream(ms.ToArray()), PdfDocumentOpenMode.Import))
                {
                    foreach (var page in document.Pages)
                        pages.Add(new PDFPage { Rotation = (PDFPageRotation)(((page.Rotate % 360) + 360) % 360) });
                }
            }
            catch (Exception ex)
            {
                throw new InvalidDocumentException("Not a PDF document: " + ex.Message);
            }
            if (pages.Count == 0)
                throw new InvalidDocumentException("The document has no pages");
            content = ms.ToArray();
            Pages = pages;
        }

        /// <summary>Writes the document with each page's current rotation.</summary>
        public void Save(Stream stream)
        {
            using (var document = PdfReader.Open(new MemoryStream(content), PdfDocumentOpenMode.Modify))
            {
                for (var i = 0; i < document.PageCount; i++)
                    document.Pages[i].Rotate = (int)Pages[i].Rotation;
                document.Save(stream, false);
            }
        }

        /// <summary>Sends the document as it is to the queue of the settings' printer.</summary>
        public void Print(Printing.PDFPrintSettings settings)
        {
            StubLibraries.Cups.Print(settings.PrinterSettings.PrinterName, content);
        }
    }

    /// <summary>A plain control that keeps the view settings given to it.</summary>
    public class PDFPageView : Control
    {
        public double DefaultEllipseAnnotationBorderWidth { get; set; }
        public double DefaultInkAnnotationWidth { get; set; }
        public double DefaultRectangleAnnotationBorderWidth { get; set; }
        public PDFDocument Document { get; set; }
        public bool DownscaleLargeImages { get; set; }
        public bool EnableRepeatedKeys { get; set; }
        public int PageNumber { get; set; }
        public Color RenderingProgressColor { get; set; }
        public Color RequiredFormFieldHighlightColor { get; set; }
        public Point ScrollPosition { get; set; }
        public object SubstituteFonts { get; set; }
        public UserInteractiveWorkMode WorkMode { get; set; }
        public PDFZoomMode ZoomMode { get; set; }
        public PDFPageDisplayLayout PageDisplayLayout { get; set; }
        public bool AutoScroll { get; set; }
        public BorderStyle BorderStyle { get; set; }
    }
}

namespace O2S.Components.PDFView4NET.Printing
{
    public class PDFPrintSettings
    {
        public PDFPrintSettings(PrinterSettings printerSettings)
        {
            PrinterSettings = printerSettings;
        }

        public PrinterSettings PrinterSettings { get; }
        public bool DownscaleLargeImages { get; set; }
    }
}
