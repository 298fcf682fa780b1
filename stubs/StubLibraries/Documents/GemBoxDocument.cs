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
        public static LoadOptions HtmlDefault { get; } = new LoadOptions { Format = "html" };
        public static LoadOptions TxtDefault { get; } = new LoadOptions { Format = "txt" };
        internal string Format { get; private set; }
    }

    public class SaveOptions
    {
        public static SaveOptions PdfDefault { get; } = new SaveOptions();
    }

    public class DocumentModel
    {
        internal byte[] Content { get; private set; }
        internal LoadOptions Options { get; private set; }

        public static DocumentModel Load(Stream stream, LoadOptions options)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            return new DocumentModel { Content = ms.ToArray(), Options = options };
        }

        public void Save(Stream stream, SaveOptions options)
        {
            throw new NotSupportedException("Saving is not part of this stand-in");
        }

        public void Print(string printerName)
        {
            throw new NotSupportedException("Printing is not part of this stand-in yet");
        }
    }
}
