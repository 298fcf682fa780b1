using System;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RaltaLix.Msr;
using Xunit;

namespace RaltaLix.Tests
{
    /// <summary>A card swipe typed into the swipe form, returned by /cardswipe.</summary>
    [Collection("Program")]
    public class CardSwipeTests
    {
        private readonly ProgramFixture program;

        public CardSwipeTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>Opens the form through /execute and types the swipe as the reader does, then Enter.</summary>
        private MsrCardSwipe Swipe(Guid sessionId, string swipe)
        {
            program.Execute("cardswipe", sessionId);
            var form = ProgramFixture.WaitForForm<MsrCardSwipe>(sessionId);
            ProgramFixture.OnForm(form, () =>
            {
                form.txtSwipe.Text = swipe;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form.txtSwipe, new object[] { new KeyEventArgs(Keys.Enter) });
            });
            return form;
        }

        private JObject Stored(Guid sessionId)
        {
            var body = program.Get("cardswipe/" + sessionId).Content.ReadAsStringAsync().Result;
            return body.Length == 0 ? null : JObject.Parse(body);
        }

        [Fact]
        public void ASwipeWithAllTracksIsParsedAndReturned()
        {
            var sessionId = Guid.NewGuid();
            var form = Swipe(sessionId, "%B4111111111111111^DOE/JOHN^2705101000000000?;4111111111111111=27051010000000000000?;011234567890123=724724100000000000030300?");

            ProgramFixture.WaitFor(() => form.IsDisposed, "the form to close");
            var swipe = Stored(sessionId);
            Assert.Equal("%B4111111111111111^DOE/JOHN^2705101000000000?", (string)swipe["TrackData1"]);
            Assert.Equal(";4111111111111111=27051010000000000000?", (string)swipe["TrackData2"]);
            Assert.Equal(";011234567890123=724724100000000000030300?", (string)swipe["TrackData3"]);
            Assert.Equal("4111111111111111", (string)swipe["ParsedCardNumber"]);
            Assert.Equal("DOE/JOHN", (string)swipe["ParsedNameOnCard"]);
            Assert.Equal("05", (string)swipe["ParsedExpireDateMonth"]);
            Assert.Equal("27", (string)swipe["ParsedExpireDateYear"]);
        }

        [Fact]
        public void Track2AloneGivesTheNumberAndExpiry()
        {
            var sessionId = Guid.NewGuid();
            var form = Swipe(sessionId, ";5500000000000004=30121010000000000000?");

            ProgramFixture.WaitFor(() => form.IsDisposed, "the form to close");
            var swipe = Stored(sessionId);
            Assert.Equal("5500000000000004", (string)swipe["ParsedCardNumber"]);
            Assert.Equal("12", (string)swipe["ParsedExpireDateMonth"]);
            Assert.Equal("30", (string)swipe["ParsedExpireDateYear"]);
            Assert.Null((string)swipe["TrackData1"]);
        }

        [Fact]
        public void AnUnreadableSwipeIsShownAndNothingIsStored()
        {
            var sessionId = Guid.NewGuid();
            var form = Swipe(sessionId, "%E?;E?");

            Assert.Equal("Unable to read the card, please swipe again", ProgramFixture.OnForm(form, () => form.lblMsg.Text));
            Assert.Null(Stored(sessionId));
            ProgramFixture.Close(form);
        }
    }
}
