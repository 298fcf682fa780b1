using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace RaltaLix.Tests
{
    /// <summary>
    /// A feed folder for the device stand-ins (STUB_FEED): what is "inserted" in the scanners.
    /// </summary>
    public sealed class Feed : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "feed-" + Guid.NewGuid().ToString("N"));

        public Feed()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("STUB_FEED", Folder);
        }

        public Feed Check(string micr)
        {
            Image("check-front.jpg", 1200, 500);
            Image("check-back.jpg", 1200, 500);
            File.WriteAllText(Path.Combine(Folder, "micr.txt"), micr);
            return this;
        }

        public Feed Image(string name, int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.DrawString(name, new Font("Arial", 24), Brushes.Black, 10, 10);
                }
                bitmap.Save(Path.Combine(Folder, name), ImageFormat.Jpeg);
            }
            return this;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("STUB_FEED", null);
            Directory.Delete(Folder, true);
        }
    }
}
