using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RaltaLix.CheckScanners;
using Xunit;

namespace RaltaLix.Tests
{
    /// <summary>Check and ID scanning with the MagTek and DCC scanners.</summary>
    [Collection("Program")]
    public class CheckScanTests
    {
        private const string KnownCheck = ":123456780: 12345678<1234";
        private readonly ProgramFixture program;

        public CheckScanTests(ProgramFixture program)
        {
            this.program = program;
        }

        private JArray Scans(string kind, Guid sessionId) =>
            JArray.Parse(program.Get(kind + "/" + sessionId).Content.ReadAsStringAsync().Result);

        private static string BankMessage(Form form) =>
            ProgramFixture.OnForm(form, () => ProgramFixture.Field<Label>(form, "lblBankSearchMsg").Text);

        [Fact]
        public void MagTekCheckScanReadsMicrStoresBothSidesAndFindsTheBankAccount()
        {
            var sessionId = Guid.NewGuid();
            using (new Feed().Check(KnownCheck))
            {
                program.Execute("checkscan", sessionId, ",\"companyId\":7,\"customerId\":9");
                var form = ProgramFixture.WaitForForm<MagTek_ExcellaSTX>(sessionId);
                ProgramFixture.Click(form, form.btnProcessCheck);

                Assert.Equal("123456780", form.txtRoutingNum.Text);
                Assert.Equal("12345678", form.txtAccountNum.Text);
                Assert.Equal("1234", form.txtCheckNum.Text);
                Assert.Equal("Matching bank account found", BankMessage(form));
                Assert.NotNull(form.pbFront.Image);
                Assert.NotNull(form.pbBack.Image);
                var scans = Scans("checkscan", sessionId);
                Assert.Equal(2, scans.Count);
                Assert.All(scans, s => Assert.Equal(KnownCheck, (string)s["MicrData"]));
                Assert.Equal("|123456780|12345678|1234".Insert(0, KnownCheck), program.DataServices.UploadAttributes[sessionId]);
                ProgramFixture.Close(form);
            }
        }

        [Fact]
        public void MagTekIdScanIsReturnedForTheSession()
        {
            var sessionId = Guid.NewGuid();
            using (new Feed().Image("id.jpg", 640, 400))
            {
                program.Execute("idscan", sessionId, ",\"dev\":\"magtek\"");
                var form = ProgramFixture.WaitForForm<IdScanners.MagTek_ExcellaSTX>(sessionId);
                ProgramFixture.Click(form, form.btnProcessId);

                var scans = Scans("idscan", sessionId);
                Assert.Single(scans);
                Assert.Equal(sessionId + "-1.jpg", (string)scans[0]["Filename"]);
                Assert.NotNull(form.pbIdScan.Image);
                ProgramFixture.Close(form);
            }
        }

        [Fact]
        public void CheckFormProcessIdStoresTheIdCard()
        {
            var sessionId = Guid.NewGuid();
            using (new Feed().Image("id.jpg", 640, 400))
            {
                program.Execute("checkscan", sessionId);
                var form = ProgramFixture.WaitForForm<MagTek_ExcellaSTX>(sessionId);
                ProgramFixture.Click(form, form.btnProcessId);

                Assert.Single(Scans("idscan", sessionId));
                Assert.Empty(Scans("checkscan", sessionId));
                ProgramFixture.Close(form);
            }
        }

        [Fact]
        public void DccScanStartsOnLoadAndChecksTheMakerAccountForTheChkModule()
        {
            var sessionId = Guid.NewGuid();
            using (new Feed().Check(KnownCheck))
            {
                program.Execute("checkscan", sessionId, ",\"dev\":\"dcc\",\"module\":\"chk\",\"companyId\":8");
                var form = ProgramFixture.WaitForForm<DccCx30Ts240>(sessionId);
                ProgramFixture.WaitFor(() => BankMessage(form).Length > 0, "the bank search");

                Assert.Equal("Matching bank account found", BankMessage(form));
                Assert.Equal("12345678", form.txtAccountNum.Text);
                var scans = Scans("checkscan", sessionId);
                Assert.Equal(2, scans.Count);
                Assert.Contains(program.DataServices.Served, l => l.StartsWith("asmx: IsValidMakerBankAccount company=8"));
                // The scan's temporary files are gone: the image and the empty file named for it.
                Assert.All(scans, s => Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), (string)s["Filename"]))));
                Assert.All(scans, s => Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension((string)s["Filename"])))));
                ProgramFixture.Close(form);
            }
        }

        [Fact]
        public void BankSearchReportsAnUnknownAccount()
        {
            var sessionId = Guid.NewGuid();
            using (new Feed().Check(":123456780: 99999999<1234"))
            {
                program.Execute("checkscan", sessionId, ",\"dev\":\"dcc\",\"companyId\":7,\"customerId\":9");
                var form = ProgramFixture.WaitForForm<DccCx30Ts240>(sessionId);
                ProgramFixture.WaitFor(() => BankMessage(form).Length > 0, "the bank search");

                Assert.Equal("Unable to locate matching bank account for routing/account", BankMessage(form));
                ProgramFixture.Close(form);
            }
        }

        [Fact]
        public void UnreadableMicrStoresTheImagesButRunsNoBankSearch()
        {
            var sessionId = Guid.NewGuid();
            using (new Feed().Check("unreadable"))
            {
                program.Execute("checkscan", sessionId, ",\"dev\":\"dcc\",\"companyId\":7");
                var form = ProgramFixture.WaitForForm<DccCx30Ts240>(sessionId);
                ProgramFixture.WaitFor(() => Scans("checkscan", sessionId).Count == 2, "the stored images");

                Assert.Equal("Unable to read MICR data from check", ProgramFixture.OnForm(form, () => form.lblMsg.Text));
                Assert.Equal(string.Empty, BankMessage(form));
                Assert.False(program.DataServices.UploadAttributes.ContainsKey(sessionId));
                ProgramFixture.Close(form);
            }
        }

        [Fact]
        public void AnUnreadableNextCheckClearsTheLastBankSearch()
        {
            var sessionId = Guid.NewGuid();
            using (var feed = new Feed().Check(KnownCheck))
            {
                program.Execute("checkscan", sessionId, ",\"dev\":\"dcc\",\"companyId\":7,\"customerId\":9");
                var form = ProgramFixture.WaitForForm<DccCx30Ts240>(sessionId);
                ProgramFixture.WaitFor(() => BankMessage(form) == "Matching bank account found", "the bank search");
                var firstScan = (string)Scans("checkscan", sessionId)[0]["Filename"];

                // The next check is scanned with one click once the first scan is done.
                feed.Check("unreadable");
                ProgramFixture.Click(form, form.btnProcessCheck);

                Assert.NotEqual(firstScan, (string)Scans("checkscan", sessionId)[0]["Filename"]);
                Assert.Equal(string.Empty, BankMessage(form));
                Assert.Null(ProgramFixture.OnForm(form, () => ProgramFixture.Field<PictureBox>(form, "pbBankSearchIcon").Image));
                ProgramFixture.Close(form);
            }
        }

        [Theory]
        [InlineData(":123456780: 12345678<1234", "123456780", "12345678", "1234")]
        [InlineData("<1234<:123456780: 12-345 678<", "123456780", "12345678", "1234")]
        [InlineData("E12345678: 555 66<77", "12345678", "55566", "77")]
        public void ParseMicrDataSplitsRoutingAccountAndCheckNumber(string micr, string routing, string account, string check)
        {
            using (var form = new DccCx30Ts240())
            {
                typeof(DccCx30Ts240).GetMethod("ParseMicrData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { micr });

                Assert.Equal(routing, form.txtRoutingNum.Text);
                Assert.Equal(account, form.txtAccountNum.Text);
                Assert.Equal(check, form.txtCheckNum.Text);
            }
        }
    }
}
