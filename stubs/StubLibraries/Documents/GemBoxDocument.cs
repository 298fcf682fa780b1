// Stand-in for GemBox.Document: loads HTML or text documents and prints what was loaded.
using System;
using System.IO;

namespace GemBox.Document
{
    public static class ComponentInfo
    {
        public static void SetLicense(string serialKey)
        {
        }
    }

    public class LoadOptions
    {
        public static LoadOptions HtmlDefault { get; } = new LoadOptions();
        public static LoadOptions TxtDefault { get; } = new LoadOptions();
    }

    public class SaveOptions
    {
        public static SaveOptions PdfDefault { get; } = new SaveOptions();
    }

    public class DocumentModel
    {
        internal byte[] Content { get; private set; }

        public static DocumentModel Load(Stream stream, LoadOptions options)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            return new DocumentModel { Content = ms.ToArray() };
        }

        /// <summary>Only the merge of documents by printer saves, and nothing calls it.</summary>
        public void Save(Stream stream, SaveOptions options)
        {
            throw new NotSupportedException("Saving is not part of this stand-in");
        }

        /// <summary>Sends what was loaded, as it is, to the printer's CUPS queue.</summary>
        public void Print(string printerName)
        {
            StubLibraries.Cups.Print(printerName, Content);
        }
    }
}
