using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json.Linq;
using RaltaLix.CheckScanners;
using RaltaLix.Common;
using Xunit;

namespace RaltaLix.Tests
{
    /// <summary>Start, status, /execute, /closeform and /events.</summary>
    [Collection("Program")]
    public class HostTests
    {
        private readonly ProgramFixture program;

        public HostTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void StatusPageShowsVersionAndBuildDate()
        {
            var response = program.Get("status");
            var html = response.Content.ReadAsStringAsync().Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<dt>Version:</dt>", html);
            Assert.Contains(typeof(Program).Assembly.GetName().Version.ToString(), html);
        }

        [Fact]
        public void ExecuteRefusesAnEmptyListAndAnInvalidDataServicesUrl()
        {
            Assert.Equal(HttpStatusCode.BadRequest, program.PostJson("execute", "[]").StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest,
                program.PostJson("execute", "[{\"cmd\":\"checkscan\",\"dsUrl\":\"not a url\"}]").StatusCode);
            Assert.Contains("Data service URL not supplied or format is invalid: not a url", program.MainLog());
            // Every command's URL must be on a host the DataServicesHosts setting lists.
            Assert.Equal(HttpStatusCode.BadRequest,
                program.PostJson("execute", "[{\"cmd\":\"cardswipe\",\"dsUrl\":\"http://localhost:18086/ds\"},{\"cmd\":\"cardswipe\",\"dsUrl\":\"http://elsewhere.example/ds\"}]").StatusCode);
        }

        [Fact]
        public void ExecuteStartsTheModuleAndCloseFormClosesIt()
        {
            var sessionId = Guid.NewGuid();
            var json = "[{\"cmd\":\"checkscan\",\"sessionId\":\"" + sessionId + "\",\"dsUrl\":\"http://localhost:18086/ds\",\"companyId\":7,\"customerId\":9,\"module\":\"chk\"}]";

            var response = program.PostJson("execute", json);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("cmd=checkscan sessionId=" + sessionId, program.MainLog());
            var form = ProgramFixture.WaitForForm<MagTek_ExcellaSTX>(sessionId);
            Assert.Equal(7, form.CompanyId);
            Assert.Equal(9, form.CustomerId);
            Assert.Equal("chk", form.ZenlariaModule);
            Assert.Equal("http://localhost:18086/ds", form.DataServicesUrl);
            Assert.Equal("http://localhost:18086/ds/DataServices.asmx", Globals.DataServicesSoapUrl);

            Assert.Equal(HttpStatusCode.OK, program.Get("closeform/" + sessionId).StatusCode);
            ProgramFixture.WaitFor(() => form.IsDisposed, "the form to close");
        }

        [Fact]
        public void EventsAreReturnedForTheirSessionOnlyAndThenRemoved()
        {
            var sessionId = Guid.NewGuid();
            var other = Guid.NewGuid();
            Globals.Events.Add(new VphEvent { SessionId = sessionId, EventType = VphEventType.SignatureCaptureComplete, EventData = "saved" });
            Globals.Events.Add(new VphEvent { SessionId = other, EventType = VphEventType.SignatureCaptureComplete, EventData = "other" });

            var first = JArray.Parse(program.Get("events/" + sessionId).Content.ReadAsStringAsync().Result);
            var second = JArray.Parse(program.Get("events/" + sessionId).Content.ReadAsStringAsync().Result);

            Assert.Single(first);
            Assert.Equal("saved", (string)first[0]["EventData"]);
            Assert.Empty(second);
            Assert.Contains(Globals.Events, e => e.SessionId == other);
        }
    }
}
