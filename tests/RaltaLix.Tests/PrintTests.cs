using System;
using System.IO;
using System.Net;
using RaltaLix.Printing;
using Xunit;

namespace RaltaLix.Tests
{
    /// <summary>A loan's documents printed, each on its printer by type.</summary>
    [Collection("Program")]
    public class PrintTests : IClassFixture<PrintQueues>
    {
        private readonly ProgramFixture program;
        private readonly PrintQueues queues;

        public PrintTests(ProgramFixture program, PrintQueues queues)
        {
            this.program = program;
            this.queues = queues;
        }

        private static string Document(string name) => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "documents", name));

        private static string WaitForPrinting(Guid sessionId)
        {
            var form = ProgramFixture.WaitForForm<PrintDocuments>(sessionId);
            var log = string.Empty;
            ProgramFixture.WaitFor(() => (log = ProgramFixture.OnForm(form, () => ProgramFixture.Field<System.Windows.Forms.TextBox>(form, "txtLog").Text)).Contains("Process completed"), "the printing");
            ProgramFixture.Close(form);
            return log;
        }

        [Fact]
        public void PrintSendsEachDocumentToItsQueueAndJoinsTheTextReceipts()
        {
            var sessionId = Guid.NewGuid();
            var response = program.Get($"print/{sessionId}/7/3/9/100/200?dsurl={ProgramFixture.DataServicesUrl}");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var log = WaitForPrinting(sessionId);

            Assert.Contains("Found 4 documents to print", log);
            Assert.Contains("Printing 'Fee receipt | Payment receipt | ' on Point of Service Printer: 'receipts'", log);
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "documents", "check.pdf")), queues.Printed("checks", "%%EOF"));
            Assert.Equal(Document("agreement.html"), queues.Printed("documents", "</html>"));
            Assert.Equal(Document("receipt1.txt") + " " + Document("receipt2.txt") + " \n\n\n\n", queues.Printed("receipts", "\n\n\n\n"));
        }

        [Fact]
        public void PrintRefusesAnInvalidDataServicesUrl()
        {
            Assert.Equal(HttpStatusCode.BadRequest, program.Get($"print/{Guid.NewGuid()}/7/3/9/100/200?dsurl=nonsense").StatusCode);
            // A well-formed URL on a host the DataServicesHosts setting does not list.
            Assert.Equal(HttpStatusCode.BadRequest, program.Get($"print/{Guid.NewGuid()}/7/3/9/100/200?dsurl=http://elsewhere.example/ds").StatusCode);
        }

        [Fact]
        public void ChecksOnlyFromExecutePrintsOnlyTheChecks()
        {
            var sessionId = Guid.NewGuid();
            var receiptsBefore = queues.Printed("receipts");
            program.Execute("print", sessionId, ",\"companyId\":7,\"hdrId\":100,\"transId\":200,\"checksOnly\":1");
            var log = WaitForPrinting(sessionId);

            Assert.Contains("Found 1 documents to print", log);
            Assert.Contains(program.DataServices.Served, l => l.Contains("getdocuments company=7 hdr=100 trans=200 checksOnly=1"));
            Assert.Equal(receiptsBefore, queues.Printed("receipts"));
        }

        [Fact]
        public void AReceiptThatFailedToDownloadIsLeftOutAndTheOtherStillPrints()
        {
            var sessionId = Guid.NewGuid();
            program.Get($"print/{sessionId}/7/3/9/102/200?dsurl={ProgramFixture.DataServicesUrl}");
            var log = WaitForPrinting(sessionId);

            Assert.Contains("Error getting document data for 'Missing receipt'", log);
            // The other receipt goes on to its printer, which is not there.
            Assert.Contains("Error printing 'Payment receipt'", log);
        }

        [Fact]
        public void AMissingPrinterIsLoggedAndNothingIsPrintedForIt()
        {
            var sessionId = Guid.NewGuid();
            var before = queues.Printed("documents");
            program.Get($"print/{sessionId}/7/3/9/101/200?dsurl={ProgramFixture.DataServicesUrl}");
            var log = WaitForPrinting(sessionId);

            Assert.Contains("Error printing 'Lost agreement'", log);
            Assert.Equal(before, queues.Printed("documents"));
        }
    }
}
