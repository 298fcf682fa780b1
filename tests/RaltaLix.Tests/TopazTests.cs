using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RaltaLix.SignatureDevices.TopazPad;
using Topaz;
using Xunit;

namespace RaltaLix.Tests
{
    /// <summary>Signing on the Topaz pad, the pen driven by mouse strokes on the pad control.</summary>
    [Collection("Program")]
    public class TopazTests
    {
        private readonly ProgramFixture program;

        public TopazTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>A person at the pad: strokes in LCD coordinates, through the control's mouse input.</summary>
        private class Pad
        {
            public readonly LBKDevice Form;
            private readonly SigPlusNET control;

            public Pad(LBKDevice form)
            {
                Form = form;
                control = form.SigPlusNET1;
            }

            private T On<T>(Func<T> func) => ProgramFixture.OnForm(Form, func);

            public int Screen => On(() => ProgramFixture.Field<int>(Form, "_currentScreenIndex"));

            public string Shown => On(() => control.DisplayedText);

            /// <summary>The pad's LCD size as the program reads it, width in the low 16 bits.</summary>
            private Size Lcd => On(() => new Size(control.LCDGetLCDSize() & 0xFFFF, control.LCDGetLCDSize() >> 16));

            /// <summary>The window the pad takes ink in, as the program last set it.</summary>
            public Rectangle SigWindow => On(() => ProgramFixture.Field<Rectangle>(control, "sigWindow"));

            public LBKScreen Current => On(() => ProgramFixture.Field<List<LBKScreen>>(Form, "_lbkScreens")[Screen]);

            public void Stroke(params Point[] points)
            {
                var lcd = Lcd;
                var scale = Math.Min(control.ClientSize.Width / (float)lcd.Width, control.ClientSize.Height / (float)lcd.Height);
                Point At(Point p) => new Point((int)Math.Ceiling(p.X * scale), (int)Math.Ceiling(p.Y * scale));
                ProgramFixture.OnForm(Form, () =>
                {
                    Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, At(points[0]).X, At(points[0]).Y, 0));
                    foreach (var p in points.Skip(1))
                        Raise("OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, At(p).X, At(p).Y, 0));
                    Raise("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, At(points.Last()).X, At(points.Last()).Y, 0));
                });
            }

            private void Raise(string method, MouseEventArgs e) =>
                typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

            /// <summary>Draws a zigzag of the given number of points inside a rectangle.</summary>
            public void Sign(Rectangle area, int points) =>
                Stroke(Enumerable.Range(0, points).Select(i => new Point(area.X + 2 + i % (area.Width - 4), area.Y + 2 + (i % 2) * (area.Height - 5))).ToArray());

            public void Touch(string button)
            {
                var b = Current.ButtonList.Single(x => x.BtnText == button);
                Stroke(new Point(b.Xpos + 1, b.Ypos + 1));
            }

            public void Key(string value)
            {
                var h = Current.HotSpotList.Single(x => x.Value == value);
                Stroke(new Point(h.Xpos + 10, h.Ypos + 10));
            }

            public void Back()
            {
                var font = new Font("Arial", 12, FontStyle.Bold);
                Stroke(new Point(12, 64 - On(() => control.LCDStringHeight(font, "BACK")) - 2 + 1));
            }
        }

        private static readonly Rectangle SignatureArea = new Rectangle(0, 4, 232, 34);
        private static readonly Rectangle InitialsArea = new Rectangle(156, 2, 76, 34);

        /// <summary>Opens the 1x5 pad through /sign, or the given model through /execute.</summary>
        private Pad Open(Guid sessionId, string dev = null, int screens = 8)
        {
            var response = dev == null
                ? program.Get($"sign/{sessionId}/7/3/9/100/200?dsurl={ProgramFixture.DataServicesUrl}&dev=topaz")
                : program.Execute("sign", sessionId, $",\"dev\":\"{dev}\",\"companyId\":7,\"hdrId\":104,\"transId\":200");
            Assert.Equal(System.Net.HttpStatusCode.OK, response.StatusCode);
            var pad = new Pad(ProgramFixture.WaitForForm<LBKDevice>(sessionId));
            ProgramFixture.WaitFor(() => ProgramFixture.OnForm(pad.Form, () => ProgramFixture.Field<List<LBKScreen>>(pad.Form, "_lbkScreens").Count) == screens, "the screens");
            return pad;
        }

        [Fact]
        public void EveryScreenIsSignedThroughToTheUploadAndTheEvent()
        {
            var sessionId = Guid.NewGuid();
            var pad = Open(sessionId);

            pad.Touch("NEXT");
            Assert.Equal(1, pad.Screen);
            pad.Touch("NEXT");
            Assert.Contains("Your signature is required", pad.Shown);
            pad.Back();
            pad.Sign(SignatureArea, 130);
            pad.Touch("NEXT");
            Assert.Equal(2, pad.Screen);
            pad.Sign(InitialsArea, 50);
            pad.Touch("NEXT");
            pad.Touch("NEXT");
            Assert.Equal(4, pad.Screen);
            pad.Key("4");
            pad.Key("8");
            pad.Sign(new Rectangle(0, 25, 230, 20), 130);
            pad.Touch("ACCEPT");
            Assert.Contains("Keycode is invalid", pad.Shown);
            pad.Back();
            pad.Key("4");
            pad.Key("7");
            pad.Sign(new Rectangle(0, 25, 230, 20), 130);
            pad.Touch("ACCEPT");
            pad.Touch("NEXT");
            Assert.Equal(6, pad.Screen);
            pad.Stroke(new Point(5, 5));
            pad.Touch("NEXT");
            pad.Sign(new Rectangle(161, 4, 60, 30), 50);
            pad.Touch("NEXT");

            ProgramFixture.WaitFor(() => program.DataServices.SavedSignatures.ContainsKey(sessionId.ToString()), "the upload");
            var saved = program.DataServices.SavedSignatures[sessionId.ToString()];
            Assert.All(saved, a => Assert.False(string.IsNullOrEmpty((string)a["SignatureData"])));
            var accept = saved.Single(a => (int)a["ScreenId"] == 3);
            Assert.True((bool)accept["IsAccepted"]);
            Assert.Equal("47", (string)accept["UserKeyCode"]);
            var options = (JArray)saved.Single(a => (int)a["ScreenId"] == 4)["SigningAreaOptions"];
            Assert.True((bool)options.Single(o => (int)o["OptionId"] == 41)["IsSelected"]);
            Assert.False((bool)options.Single(o => (int)o["OptionId"] == 42)["IsSelected"]);
            var events = JArray.Parse(program.Get("events/" + sessionId).Content.ReadAsStringAsync().Result);
            Assert.Equal("Saved 4 signing areas", (string)events.Single()["EventData"]);
            ProgramFixture.Close(pad.Form);
        }

        [Fact]
        public void SignatureNeeds125PointsInitials45AndPreviousGoesBack()
        {
            var pad = Open(Guid.NewGuid());
            pad.Touch("NEXT");

            pad.Sign(SignatureArea, 124);
            pad.Touch("NEXT");
            Assert.Contains("Your signature is required", pad.Shown);
            pad.Back();
            pad.Sign(SignatureArea, 125);
            pad.Touch("NEXT");
            Assert.Equal(2, pad.Screen);

            pad.Sign(InitialsArea, 44);
            pad.Touch("NEXT");
            Assert.Contains("Your signature is required", pad.Shown);
            pad.Back();
            pad.Sign(InitialsArea, 45);
            pad.Touch("NEXT");
            Assert.Equal(3, pad.Screen);

            pad.Touch("PREVIOUS");
            Assert.Equal(2, pad.Screen);
            ProgramFixture.Close(pad.Form);
        }

        [Fact]
        public void The4x3PadTakesInitialsAgainstTheRightEdgeOfItsLcd()
        {
            var sessionId = Guid.NewGuid();
            var pad = Open(sessionId, "topaz755", 2);
            var screens = ProgramFixture.OnForm(pad.Form, () => ProgramFixture.Field<List<LBKScreen>>(pad.Form, "_lbkScreens"));
            Assert.Equal(320, ProgramFixture.Field<int>(pad.Form, "_lcdWidth"));
            Assert.All(screens, s => Assert.Equal(320, ProgramFixture.Field<ushort>(s, "LcdWidth")));
            Assert.All(screens, s => Assert.Equal(240, ProgramFixture.Field<ushort>(s, "LcdHeight")));
            Assert.Contains("sign to agree", pad.Shown);

            pad.Sign(pad.SigWindow, 130);
            pad.Touch("NEXT");
            Assert.Equal(1, pad.Screen);
            var initials = pad.SigWindow;
            Assert.Equal(320 - pad.Current.ImgSigArea.Width - 4, initials.X);
            Assert.InRange(initials.Right, 300, 320);
            pad.Sign(initials, 50);
            pad.Touch("NEXT");

            ProgramFixture.WaitFor(() => program.DataServices.SavedSignatures.ContainsKey(sessionId.ToString()), "the upload");
            Assert.Equal(2, program.DataServices.SavedSignatures[sessionId.ToString()].Count);
            var events = JArray.Parse(program.Get("events/" + sessionId).Content.ReadAsStringAsync().Result);
            Assert.Equal("Saved 2 signing areas", (string)events.Single()["EventData"]);
            ProgramFixture.Close(pad.Form);
        }
    }
}
