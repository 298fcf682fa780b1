using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using O2S.Components.PDFView4NET;
using Xunit;
using DocumentScanner = RaltaLix.DocumentScanners.TwainScanner;
using IdScanner = RaltaLix.IdScanners.TwainScanner;

namespace RaltaLix.Tests
{
    /// <summary>ID and document scanning over TWAIN.</summary>
    [Collection("Program")]
    public class TwainScanTests
    {
        private readonly ProgramFixture program;

        public TwainScanTests(ProgramFixture program)
        {
            this.program = program;
        }

        private static void RotateClockwise(DocumentScanner form) =>
            ProgramFixture.OnForm(form, () => typeof(DocumentScanner).GetMethod("lblRotateCW_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty }));

        [Fact]
        public void IdScanWithAModelNameIsReturnedForTheSession()
        {
            var sessionId = Guid.NewGuid();
            using (new Feed().Image("id.jpg", 640, 400))
            {
                program.Execute("idscan", sessionId, ",\"dev\":\"ds320\"");
                var form = ProgramFixture.WaitForForm<IdScanner>(sessionId);
                ProgramFixture.WaitFor(() => ProgramFixture.Field<StringBuilder>(form, "Log").ToString().Contains("Using device: Stub Document Scanner"), "the source");
                ProgramFixture.Click(form, form.btnProcessId);

                var scans = JArray.Parse(program.Get("idscan/" + sessionId).Content.ReadAsStringAsync().Result);
                Assert.Single(scans);
                Assert.Equal(File.ReadAllBytes(Path.Combine(Environment.GetEnvironmentVariable("STUB_FEED"), "id.jpg")), (byte[])scans[0]["ImageData"]);
                Assert.NotNull(form.pbIdScan.Image);
                ProgramFixture.Close(form);
            }
        }

        [Fact]
        public void DocumentScanMakesAPdfOfTheFeedWithTheRotatedPageAndUploadsIt()
        {
            var sessionId = Guid.NewGuid();
            using (new Feed().Image("page1.jpg", 850, 1100).Image("page2.jpg", 850, 1100))
            {
                program.Execute("docscan", sessionId);
                var form = ProgramFixture.WaitForForm<DocumentScanner>(sessionId);
                ProgramFixture.WaitFor(() => form.cboSrc.Items.Count > 0, "the source list");
                Assert.Equal("Stub Document Scanner", ProgramFixture.OnForm(form, () => form.cboSrc.Text));
                ProgramFixture.Click(form, form.btnScan);
                Assert.Equal("2", ProgramFixture.OnForm(form, () => form.lblPages.Text));
                RotateClockwise(form);
                ProgramFixture.Click(form, form.btnUpload);
                ProgramFixture.WaitFor(() => form.IsDisposed, "the form to close after the upload");

                var details = JArray.Parse(program.Get("docscan/" + sessionId).Content.ReadAsStringAsync().Result);
                Assert.EndsWith(".pdf", (string)details[0]["FileName"]);
                var data = program.Get("docscan/" + sessionId + "/data");
                Assert.Equal("application/pdf", data.Content.Headers.ContentType.MediaType);
                var pdf = new PDFDocument();
                pdf.Load(data.Content.ReadAsStreamAsync().Result);
                Assert.Equal(2, pdf.PageCount);
                Assert.Equal(PDFPageRotation.Rotate90, pdf.Pages[0].Rotation);
                Assert.Equal(PDFPageRotation.Rotate0, pdf.Pages[1].Rotation);
            }
        }

        [Fact]
        public void IdCardPaperSizeGivesAJpegAndAnEmptyFeederLogsTheTwainError()
        {
            var sessionId = Guid.NewGuid();
            using (var feed = new Feed())
            {
                program.Execute("docscan", sessionId);
                var form = ProgramFixture.WaitForForm<DocumentScanner>(sessionId);
                ProgramFixture.WaitFor(() => form.cboSrc.Items.Count > 0, "the source list");
                ProgramFixture.OnForm(form, () => form.cboPaperSize.SelectedIndex = 3);
                ProgramFixture.Click(form, form.btnScan);
                Assert.Contains("TWAIN error #2: No paper in the feeder", ProgramFixture.Field<StringBuilder>(form, "Log").ToString());
                // No ID card was scanned, so there is nothing to upload.
                Assert.False(ProgramFixture.OnForm(form, () => form.btnUpload.Enabled));

                feed.Image("id.jpg", 640, 400);
                ProgramFixture.Click(form, form.btnScan);
                ProgramFixture.Click(form, form.btnUpload);

                var data = program.Get("docscan/" + sessionId + "/data");
                Assert.Equal("image/jpg", data.Content.Headers.ContentType.MediaType);
            }
        }

        [Fact]
        public void DocumentDataIsNotFoundForAnUnknownSession()
        {
            Assert.Equal(HttpStatusCode.NotFound, program.Get("docscan/" + Guid.NewGuid() + "/data").StatusCode);
        }
    }
}
