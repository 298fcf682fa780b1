using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using RaltaLix.Common;
using RaltaLix.Msr;
using RaltaLix.SignatureDevices.VeriFonePoint;
using Xunit;

namespace RaltaLix.Tests
{
    /// <summary>The VeriFone terminal registered, then signatures captured on it.</summary>
    [Collection("Program")]
    public class VeriFoneTests
    {
        private readonly ProgramFixture program;

        public VeriFoneTests(ProgramFixture program)
        {
            this.program = program;
            // vfpcounter.txt is kept in the working folder.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vfp-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        private JObject Registered => program.DataServices.Terminals.Values.LastOrDefault();

        /// <summary>Registers the terminal through /register and the form, with the given entry code.</summary>
        private VfpRegisterDevice Register(string entryCode)
        {
            var sessionId = Guid.NewGuid();
            Assert.Equal(HttpStatusCode.OK, program.Get($"register/{sessionId}/7/5/1/3?dsurl={ProgramFixture.DataServicesUrl}").StatusCode);
            var form = ProgramFixture.WaitForForm<VfpRegisterDevice>(sessionId);
            ProgramFixture.OnForm(form, () => form.txtEntryCode.Text = entryCode);
            ProgramFixture.Click(form, form.btnRegister);
            return form;
        }

        /// <summary>Runs a capture through /execute until its log shows the expected outcome and the counter is updated.</summary>
        private void Capture(Guid sessionId, int hdrId, string expected)
        {
            int Updates() => program.DataServices.Served.ToArray().Count(l => l.Contains("vfpupdate"));
            var updates = Updates();
            program.Execute("sign", sessionId, $",\"dev\":\"vfp\",\"companyId\":7,\"storeId\":5,\"hdrId\":{hdrId},\"transId\":200");
            var form = ProgramFixture.WaitForForm<VfpSignatureCapture>(sessionId);
            ProgramFixture.WaitFor(() => Updates() > updates && ProgramFixture.OnForm(form, () => ProgramFixture.Field<StringBuilder>(form, "Log").ToString()).Contains(expected), expected);
            ProgramFixture.Close(form);
        }

        [Fact]
        public void RegisterTestsTheMacPostsTheDeviceAndWritesTheCounter()
        {
            Assert.Equal(HttpStatusCode.BadRequest, program.Get($"register/{Guid.NewGuid()}/7/5/1/3?dsurl=nonsense").StatusCode);
            var form = Register(program.DataServices.Terminal.EntryCode);

            Assert.Equal("Device registered", form.lblMsg.Text);
            Assert.Contains(program.DataServices.Served, l => l.Contains("TEST_MAC " + (string)Registered["MacLabel"] + " counter=1 -> MATCH"));
            Assert.Equal(2, (int)Registered["Counter"]);
            Assert.Equal("2", File.ReadAllText("vfpcounter.txt"));
            ProgramFixture.Close(form);
        }

        [Fact]
        public void AWrongEntryCodeShowsTheTerminalsError()
        {
            var form = Register("1");

            Assert.Contains("Error registering device: Error occurred with workstation/terminal Registration: Invalid entry code", form.tbLog.Text);
            Assert.False(File.Exists("vfpcounter.txt"));
            ProgramFixture.Close(form);
        }

        [Fact]
        public void TestMacFailsForAKeyTheTerminalDidNotGive()
        {
            ProgramFixture.Close(Register(program.DataServices.Terminal.EntryCode));
            var device = new VeriFoneDeviceData
            {
                DeviceIpAddress = "localhost",
                DevicePort = program.DataServices.Terminal.Port,
                MacLabel = (string)Registered["MacLabel"],
                MacKey = new byte[32],
                Counter = 10
            };

            Assert.False(new VeriFoneRegistration(7, 5, 1, 3, 0).TestMAC(device));
            Assert.Equal(10, device.Counter);
            device.MacKey = Convert.FromBase64String((string)Registered["MacKey"]);
            Assert.True(new VeriFoneRegistration(7, 5, 1, 3, 0).TestMAC(device));
        }

        [Fact]
        public void SignaturesAreCapturedUploadedAndTheCounterUpdated()
        {
            ProgramFixture.Close(Register(program.DataServices.Terminal.EntryCode));
            var sessionId = Guid.NewGuid();
            using (new Feed().Image("signature.png", 400, 120))
            {
                Capture(sessionId, 100, "Signature data saved: Saved 4 signing areas");

                var saved = program.DataServices.SavedSignatures[sessionId.ToString()];
                Assert.All(saved.Where(a => (int)a["ScreenId"] <= 2), a => Assert.False(string.IsNullOrEmpty((string)a["SignatureData"])));
                Assert.Equal("Saved 4 signing areas", (string)JArray.Parse(program.Get("events/" + sessionId).Content.ReadAsStringAsync().Result).Single()["EventData"]);
                // Two areas, two counter values each, after the registration's 2.
                Assert.Equal(6, (int)Registered["Counter"]);
                Assert.Equal("6", File.ReadAllText("vfpcounter.txt"));
            }
        }

        [Fact]
        public void ADeclineOnAVoidLoanAreaStopsAndUploadsNothing()
        {
            ProgramFixture.Close(Register(program.DataServices.Terminal.EntryCode));
            var sessionId = Guid.NewGuid();
            using (new Feed())
            {
                Capture(sessionId, 100, "Acceptance of 'Initials' is requied, loan will be withdrawn/voided");

                Assert.False(program.DataServices.SavedSignatures.ContainsKey(sessionId.ToString()));
                Assert.Equal(6, (int)Registered["Counter"]);
            }
        }

        [Fact]
        public void AnotherDeclineIsUploadedAsDeclined()
        {
            ProgramFixture.Close(Register(program.DataServices.Terminal.EntryCode));
            var sessionId = Guid.NewGuid();
            using (new Feed())
            {
                Capture(sessionId, 103, "Signature data saved");

                var area = program.DataServices.SavedSignatures[sessionId.ToString()].Single();
                Assert.True((bool)area["IsDeclined"]);
            }
        }

        [Fact]
        public void SigningAreasThatCannotBeFetchedUploadNothing()
        {
            ProgramFixture.Close(Register(program.DataServices.Terminal.EntryCode));
            var sessionId = Guid.NewGuid();
            var served = program.DataServices.Served.Count;
            // The data services fail the getscreens call.
            var screens = program.DataServices.Data["screens"];
            program.DataServices.Data["screens"] = null;
            try
            {
                Capture(sessionId, 100, "No signing areas found");
            }
            finally
            {
                program.DataServices.Data["screens"] = screens;
            }

            // Only getscreens failed, and nothing was posted with savesigdata.
            Assert.Single(program.DataServices.Served.ToArray().Skip(served), l => l.StartsWith("error"));
            Assert.Empty(JArray.Parse(program.Get("events/" + sessionId).Content.ReadAsStringAsync().Result));
        }

        [Fact]
        public void TheCounterFileOnlyRaisesTheCounter()
        {
            ProgramFixture.Close(Register(program.DataServices.Terminal.EntryCode));
            var label = (string)Registered["MacLabel"];
            using (new Feed().Image("signature.png", 400, 120))
            {
                File.WriteAllText("vfpcounter.txt", "40");
                Capture(Guid.NewGuid(), 103, "Signature data saved");
                File.WriteAllText("vfpcounter.txt", "1");
                Capture(Guid.NewGuid(), 103, "Signature data saved");

                Assert.Contains(program.DataServices.Served, l => l.Contains("counter=41 -> signed"));
                Assert.Contains(program.DataServices.Served, l => l.Contains("counter=43 -> signed"));
                Assert.Contains(program.DataServices.Served, l => l.Contains($"vfpupdate company=7 store=5 label={label} counter=44"));
            }
        }
    }
}
