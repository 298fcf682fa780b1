/*
 * Draws one screen of a signing flow on a Topaz pad's LCD and mirrors its prompt in a WinForms
 * GroupBox for the clerk. The constructor reads the LCD size. DrawScreen then clears the pad and
 * the GroupBox, word-wraps the text with GetStrings, and draws according to ScrnType. The Draw
 * helpers add the buttons and their hotspots, and DrawScreen also sets the ink window. ButtonList,
 * HotSpotList and ImgSigArea are set during drawing and read later, so DrawScreen must run before
 * OutputUserKeyCode or any check of the hotspots. Dispose releases the loaded bitmaps.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Topaz;

namespace RaltaLix.SignatureDevices.TopazPad
{
    internal class LBKScreen : IDisposable
    {
        public string ValidKeyCode { get; set; }
        public SignatureScreenType ScrnType { get; set; }
        public int ScreenIndex { get; set; }
        public string PosText { get; set; }
        public string Text { get; set; }
        public List<LbkCheckBox> CheckBoxList { get; set; }
        /// <summary>
        /// Starts empty and is cleared again each time an AcceptDecline screen is drawn, so digits
        /// from an earlier pass don't carry over.
        /// </summary>
        public string UserKeyCode { get; set; } = string.Empty;
        public bool OptRequireInitials { get; set; }
        public bool OptRequireSignature { get; set; }
        public int ScreenId { get; set; }
        public string FieldCode { get; set; }
        public string ExtDocId { get; set; }

        public string ExtLineId { get; set; }

        public bool VerifyLineId { get; set; }
        public bool IsAccepted { get; set; }
        public bool IsDeclined { get; set; }
        public int TextWidthOffset { get; set; }
        public bool SignOnSameScreen { get; set; }
        public int TransId { get; set; }

        /// <summary>
        /// The running exe's folder, where the pad images are read from.
        /// </summary>
        private readonly string resourceFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? "";

        public Bitmap ImgChkOn;
        public Bitmap ImgChkBox;
        public Bitmap ImgSigArea;
        public Image SigImage;
        public string SigString;
        public Font TextFont = new Font("Arial", 7F);
        public Font ButtonFont = new Font("Tahoma", 7F, FontStyle.Bold);
        public SigPlusNET SigPlus;

        /// <summary>
        /// Set once by SetScreenProperties and used to place the button row and right-aligned
        /// elements.
        /// </summary>
        private ushort LcdWidth;
        private ushort LcdHeight;
        private GroupBox Display;

        /// <summary>
        /// Rebuilt on every DrawScreen by whichever Draw helper the screen type uses, so it only
        /// holds the buttons of the latest draw.
        /// </summary>
        public List<LBKButton> ButtonList;

        /// <summary>
        /// Only rebuilt when an AcceptDecline screen with VerifyLineId is drawn; other screen types
        /// leave the earlier value, or null, in place.
        /// </summary>
        public List<LBKHotSpot> HotSpotList;

        /// <summary>
        /// SigPlus must be non-null, because SetScreenProperties queries the pad's LCD size at
        /// once. Display stays owned by the caller and is not disposed here.
        /// </summary>
        public LBKScreen(SigPlusNET xSigPlus, GroupBox xDisplay, SignatureScreenType xScrnType, int xScreenIdx,
            string xPosText, string xTabletText)
        {
            SigPlus = xSigPlus;
            Display = xDisplay;
            ScrnType = xScrnType;
            ScreenIndex = xScreenIdx;
            Text = xTabletText;
            PosText = xPosText;
            SetScreenProperties();
        }

        /// <summary>
        /// Used for option-list screens: the checkbox list and the initials/signature flags are
        /// read by the OptionList case of DrawScreen.
        /// </summary>
        public LBKScreen(SigPlusNET xSigPlus, GroupBox xDisplay, SignatureScreenType xScrnType, int xScreenIdx,
            string xPosText, string xTabletText, List<LbkCheckBox> xChkBoxList, bool xRequireInitials,
            bool xRequireSignature)
        {
            SigPlus = xSigPlus;
            Display = xDisplay;
            ScrnType = xScrnType;
            ScreenIndex = xScreenIdx;
            Text = xTabletText;
            PosText = xPosText;
            CheckBoxList = xChkBoxList;
            OptRequireInitials = xRequireInitials;
            OptRequireSignature = xRequireSignature;
            SetScreenProperties();
        }

        /// <summary>
        /// Example: a packed value of 8,388,848 is 128 × 65,536 + 240, which gives LcdWidth 240 and
        /// LcdHeight 128.
        /// </summary>
        private void SetScreenProperties()
        {
            // LCDGetLCDSize packs the size into one int: the width in its low 16 bits and the
            // height in its high 16 bits.
            var arrRes = BitConverter.GetBytes(SigPlus.LCDGetLCDSize());
            LcdWidth = BitConverter.ToUInt16(arrRes, 0);
            LcdHeight = BitConverter.ToUInt16(arrRes, 2);
        }

        /// <summary>
        /// Redraws the whole screen, clearing the clerk controls, the captured ink and every
        /// hotspot first. Stale hotspots from the previous screen would otherwise still fire. Each
        /// case ends with capture mode 2. The bitmaps of an earlier draw are released first.
        /// </summary>
        public void DrawScreen()
        {
            // The images of an earlier draw are released before the new ones are loaded. Each case
            // then loads only what it needs.
            ImgSigArea?.Dispose();
            ImgChkBox?.Dispose();
            ImgChkOn?.Dispose();
            Display.Controls.Clear();
            SigPlus.ClearSigWindow(0);
            SigPlus.KeyPadClearHotSpotList();
            SigPlus.SetJustifyMode(0);
            SigPlus.SetImagePenWidth(7);
            switch (ScrnType)
            {
                case SignatureScreenType.TextOnly:
                {
                    var curYPos = 0;
                    // Each wrapped row is written one below the other, with the row's own height
                    // added to curYPos, so the text fills downward from the top of the LCD.
                    foreach (var sDrawText in GetStrings(ref SigPlus, TextFont, Text, 2))
                    {
                        SigPlus.LCDWriteString(0, 2, 0, curYPos, TextFont, sDrawText);
                        curYPos = curYPos + SigPlus.LCDStringHeight(TextFont, sDrawText);
                    }

                    var lblPos = new Label();
                    lblPos.Text = PosText;
                    // The clerk-side label sits inside the GroupBox border. In this case it takes
                    // almost the full height, because no clerk controls follow it.
                    lblPos.Top = Display.Top + 12;
                    lblPos.Left = Display.Left + 3;
                    lblPos.Width = Display.Width - 22;
                    lblPos.Height = Display.Height - 20;
                    Display.Controls.Add(lblPos);
                    // This puts the button row at the bottom of the LCD. Example: with LcdHeight
                    // 128 and a "P" height of 10, the buttons are drawn at y 116.
                    var yPos3 = LcdHeight - SigPlus.LCDStringHeight(ButtonFont, "P") - 2;
                    DrawPrevNext(yPos3);
                    SigPlus.SetLCDCaptureMode(2);
                    break;
                }
                case SignatureScreenType.Signature:
                case SignatureScreenType.Initials:
                {
                    var curYPos = 0;
                    if (!string.IsNullOrEmpty(Text))
                        foreach (var sDrawText in GetStrings(ref SigPlus, TextFont, Text,
                            TextWidthOffset == 0 ? 2 : TextWidthOffset))
                        {
                            SigPlus.LCDWriteString(0, 2, 0, curYPos, TextFont, sDrawText);
                            curYPos = curYPos + SigPlus.LCDStringHeight(TextFont, sDrawText);
                        }

                    var lblPos = new Label();
                    lblPos.Text = PosText;
                    lblPos.Top = Display.Top + 12;
                    lblPos.Left = Display.Left + 3;
                    lblPos.Width = Display.Width - 22;
                    lblPos.Height = Display.Height - 20;
                    Display.Controls.Add(lblPos);
                    var yPos4 = LcdHeight - SigPlus.LCDStringHeight(ButtonFont, "P") - 2;
                    DrawPrevClrNext(yPos4);
                    // With SignOnSameScreen the ink box goes back to the top and lies over the
                    // text. Otherwise it starts 2 pixels below the last text row.
                    if (SignOnSameScreen)
                        curYPos = 0;
                    else
                        curYPos = curYPos + 2;

                    switch (ScrnType)
                    {
                        case SignatureScreenType.Signature:
                            // The signature box is left-aligned. The ink window and sig window are
                            // inset 2 pixels from its top and left, and made 4 narrower and 6
                            // shorter than the image, so ink stays inside the drawn frame.
                            ImgSigArea = new Bitmap(Path.Combine(resourceFolder, "sigarea.bmp"));
                            SigPlus.LCDSendGraphic(0, 2, 0, curYPos, ImgSigArea);
                            SigPlus.LCDSetWindow(2, curYPos + 2, ImgSigArea.Width - 4,
                                ImgSigArea.Height - 6);
                            SigPlus.SetSigWindow(1, 0, (short) (curYPos + 2), (short) (ImgSigArea.Width - 4),
                                (short) (ImgSigArea.Height - 6));
                            SigPlus.SetLCDCaptureMode(2);
                            break;
                        case SignatureScreenType.Initials:
                            ImgSigArea = new Bitmap(Path.Combine(resourceFolder, "intarea.bmp"));
                            // The initials box is right-aligned at LcdWidth minus its width minus
                            // 2. Its ink window is shifted a further 2 pixels left, with the same
                            // 4 and 6 pixel size reduction.
                            SigPlus.LCDSendGraphic(0, 2, LcdWidth - ImgSigArea.Width - 2, curYPos, ImgSigArea);
                            SigPlus.LCDSetWindow(LcdWidth - ImgSigArea.Width - 4, curYPos + 2,
                                ImgSigArea.Width - 4,
                                ImgSigArea.Height - 6);
                            SigPlus.SetSigWindow(1, (short) (LcdWidth - ImgSigArea.Width - 4), (short) (curYPos + 2),
                                (short) (ImgSigArea.Width - 4), (short) (ImgSigArea.Height - 6));
                            SigPlus.SetLCDCaptureMode(2);
                            break;
                    }

                    break;
                }
                case SignatureScreenType.AcceptDecline:
                {
                    UserKeyCode = string.Empty;

                    var curYPos = 0;
                    if (!string.IsNullOrEmpty(Text))
                        foreach (var sDrawText in GetStrings(ref SigPlus, TextFont, Text, 2))
                        {
                            SigPlus.LCDWriteString(0, 2, 0, curYPos, TextFont, sDrawText);
                            curYPos = curYPos + SigPlus.LCDStringHeight(TextFont, sDrawText);
                        }

                    var lblPos = new Label();
                    lblPos.Text = PosText;
                    lblPos.Top = Display.Top + 12;
                    lblPos.Left = Display.Left + 3;
                    lblPos.Width = Display.Width - 22;
                    // Only a third of the GroupBox height is used for the label here, leaving room
                    // below.
                    lblPos.Height = (Display.Height / 3);
                    Display.Controls.Add(lblPos);
                    if (VerifyLineId)
                    {
                        // Ten 20 × 20 hotspots go in a row, starting at x 2 and spaced 24 pixels
                        // apart. Key codes are 50 + i, and the labels are "1" to "9" with "0"
                        // last. Example: i = 3 gives code 53, label "4", x 74.
                        var numPad = new Bitmap(Path.Combine(resourceFolder, "numpad.bmp"));
                        curYPos = curYPos + 2;
                        SigPlus.LCDSendGraphic(0, 2, 2, curYPos, numPad);
                        var xPadPos = 2;
                        HotSpotList = new List<LBKHotSpot>();
                        for (var i = 0; i <= 9; i++)
                        {
                            HotSpotList.Add(new LBKHotSpot(50 + i, i == 9 ? 0.ToString() : (i + 1).ToString(), xPadPos,
                                curYPos, 20, 20));
                            SigPlus.KeyPadAddHotSpot((short) (50 + i), 1, (short) xPadPos, (short) curYPos, 20, 20);
                            xPadPos = xPadPos + 24;
                        }

                        // The numpad bitmap is released as soon as it has been sent to the pad,
                        // because only the hotspots are kept.
                        curYPos = curYPos + numPad.Height;
                        numPad.Dispose();
                    }

                    var yPos5 = LcdHeight - SigPlus.LCDStringHeight(ButtonFont, "P") - 2;
                    DrawAcceptDecline(yPos5);
                    // Here the signature box sits directly above the button row rather than below
                    // the text, so its top is yPos5 minus the image height.
                    ImgSigArea = new Bitmap(Path.Combine(resourceFolder, "sigarea.bmp"));
                    SigPlus.LCDSendGraphic(0, 2, 0, yPos5 - ImgSigArea.Height, ImgSigArea);
                    SigPlus.LCDSetWindow(2, yPos5 - ImgSigArea.Height - 2, ImgSigArea.Width,
                        ImgSigArea.Height);
                    SigPlus.SetSigWindow(1, 0, (short) (yPos5 - ImgSigArea.Height - 2),
                        (short) (ImgSigArea.Width + 2), (short) (ImgSigArea.Height + 2));
                    SigPlus.SetLCDCaptureMode(2);
                    break;
                }
                case SignatureScreenType.OptionList:
                {
                    // Both checkbox images stay loaded in fields until the next draw or Dispose.
                    ImgChkBox = new Bitmap(
                        Path.Combine(resourceFolder, "chkbox.bmp"));
                    ImgChkOn = new Bitmap(
                        Path.Combine(resourceFolder, "chk_on.bmp"));
                    var curYPos = 0;
                    if (!string.IsNullOrEmpty(Text))
                        foreach (var sDrawText in GetStrings(ref SigPlus, TextFont, Text, 2))
                        {
                            SigPlus.LCDWriteString(0, 2, 0, curYPos, TextFont, sDrawText);
                            curYPos = curYPos + SigPlus.LCDStringHeight(TextFont, sDrawText);
                        }

                    var lblPos = new Label();
                    lblPos.Text = PosText;
                    lblPos.Top = Display.Top + 12;
                    lblPos.Left = Display.Left + 3;
                    lblPos.Width = Display.Width - 22;
                    lblPos.Height = (Display.Height / 3);
                    Display.Controls.Add(lblPos);
                    if (CheckBoxList != null)
                    {
                        curYPos = curYPos + 2;
                        for (var i = 0; i <= CheckBoxList.Count - 1; i++)
                        {
                            var chkBox = CheckBoxList[i];
                            // The LCD y position of each checkbox is written back into its
                            // LbkCheckBox, so the list reflects where it was drawn.
                            chkBox.Ypos = curYPos;
                            SigPlus.LCDSendGraphic(0, 2, 2, curYPos, ImgChkBox);
                            // The hotspot uses the checkbox's own KeyCode and extends 5 pixels
                            // past the image in width and height, so it takes in part of the gap
                            // to the label.
                            SigPlus.KeyPadAddHotSpot((short) chkBox.KeyCode, 1, 2, (short) curYPos,
                                (short) (chkBox.Width + 5), (short) (chkBox.Height + 5));
                            // This centres the label vertically on the box. Example: a box height
                            // of 15 with a text height of 9 gives an indent of floor(6 / 2.0) = 3.
                            var yTextIndent = (int) Math.Floor((chkBox.Height - SigPlus.LCDStringHeight(TextFont, chkBox.Text)) / 2.0);
                            SigPlus.LCDWriteString(0, 2, chkBox.Width + 5, curYPos + yTextIndent, TextFont, chkBox.Text);
                            // Rows step by the box height plus 2, and no step follows the last
                            // box.
                            if (i < CheckBoxList.Count - 1)
                                curYPos = curYPos + (chkBox.Height + 2);
                        }

                        // The clerk-side checkboxes start 20 pixels below the label's third-height
                        // area. They are named cb0, cb1 and so on, in list order, and each is
                        // stacked 2 pixels below the previous one.
                        var controlStart = (Display.Height / 3) + 20;
                        for (var i = 0; i <= CheckBoxList.Count - 1; i++)
                        {
                            var chkBox = new CheckBox();
                            chkBox.Width = Display.Width - 25;
                            chkBox.Top = controlStart;
                            chkBox.Left = Display.Left + 8;
                            chkBox.Text = CheckBoxList[i].Text;
                            chkBox.Name = string.Format("cb{0}", i);
                            Display.Controls.Add(chkBox);
                            controlStart = controlStart + chkBox.Height + 2;
                        }
                    }

                    // Any ink box is placed above this button row. When both flags are set,
                    // initials take precedence and no signature area is drawn.
                    curYPos = LcdHeight - SigPlus.LCDStringHeight(ButtonFont, "P") - 2;
                    DrawPrevClrNext(curYPos);
                    if (OptRequireInitials)
                    {
                        ImgSigArea = new Bitmap(Path.Combine(resourceFolder, "intarea.bmp"));
                        SigPlus.LCDSendGraphic(0, 2, LcdWidth - ImgSigArea.Width - 2,
                            curYPos - ImgSigArea.Height, ImgSigArea);
                        SigPlus.LCDSetWindow(LcdWidth - ImgSigArea.Width - 2, curYPos - ImgSigArea.Height - 8,
                            ImgSigArea.Width, ImgSigArea.Height);
                        SigPlus.SetSigWindow(1, (short) (LcdWidth - ImgSigArea.Width),
                            (short) (curYPos - ImgSigArea.Height - 8), (short) (ImgSigArea.Width + 2),
                            (short) (ImgSigArea.Height + 2));
                    }
                    else if (OptRequireSignature)
                    {
                        ImgSigArea = new Bitmap(Path.Combine(resourceFolder, "sigarea.bmp"));
                        SigPlus.LCDSendGraphic(0, 2, 0, curYPos - ImgSigArea.Height, ImgSigArea);
                        SigPlus.LCDSetWindow(2, curYPos - ImgSigArea.Height - 2, ImgSigArea.Width,
                            ImgSigArea.Height);
                        SigPlus.SetSigWindow(1, 0, (short) (curYPos - ImgSigArea.Height - 2),
                            (short) (ImgSigArea.Width + 2), (short) (ImgSigArea.Height + 2));
                    }

                    SigPlus.SetLCDCaptureMode(2);
                    break;
                }
            }
        }

        /// <summary>
        /// Button x positions are fixed at 1, 98 and 201. PREVIOUS (key 1) only appears when
        /// ScreenIndex is above 1; CLEAR is key 0 and NEXT is key 2. Each hotspot starts 2 pixels
        /// left of and above its text and is 2 pixels larger than the measured text.
        /// </summary>
        private void DrawPrevClrNext(int yPos)
        {
            ButtonList = new List<LBKButton>();
            if (ScreenIndex > 1)
                ButtonList.Add(new LBKButton(1, 1, 1, yPos, SigPlus.LCDStringWidth(ButtonFont, "PREVIOUS"),
                    SigPlus.LCDStringHeight(ButtonFont, "PREVIOUS"), ButtonFont, "PREVIOUS"));
            ButtonList.Add(new LBKButton(0, 1, 98, yPos, SigPlus.LCDStringWidth(ButtonFont, "CLEAR"),
                SigPlus.LCDStringHeight(ButtonFont, "CLEAR"), ButtonFont, "CLEAR"));
            ButtonList.Add(new LBKButton(2, 1, 201, yPos, SigPlus.LCDStringWidth(ButtonFont, "NEXT"),
                SigPlus.LCDStringHeight(ButtonFont, "Next"), ButtonFont, "NEXT"));
            foreach (var btn in ButtonList)
            {
                SigPlus.KeyPadAddHotSpot((short) btn.KeyCode, (short) btn.CoordToUse, (short) (btn.Xpos - 2),
                    (short) (btn.Ypos - 2), (short) (btn.Xsize + 2),
                    (short) (btn.Ysize + 2));
                SigPlus.LCDWriteString(0, 2, btn.Xpos, btn.Ypos, btn.BtnFont, btn.BtnText);
            }
        }

        /// <summary>
        /// Same layout as DrawPrevClrNext but without CLEAR, for text-only screens where there is
        /// no ink to clear.
        /// </summary>
        private void DrawPrevNext(int yPos)
        {
            ButtonList = new List<LBKButton>();
            if (ScreenIndex > 1)
                ButtonList.Add(new LBKButton(1, 1, 1, yPos, SigPlus.LCDStringWidth(ButtonFont, "PREVIOUS"),
                    SigPlus.LCDStringHeight(ButtonFont, "PREVIOUS"), ButtonFont, "PREVIOUS"));
            ButtonList.Add(new LBKButton(2, 1, 201, yPos, SigPlus.LCDStringWidth(ButtonFont, "NEXT"),
                SigPlus.LCDStringHeight(ButtonFont, "Next"), ButtonFont, "NEXT"));
            foreach (var btn in ButtonList)
            {
                SigPlus.KeyPadAddHotSpot((short) btn.KeyCode, (short) btn.CoordToUse, (short) (btn.Xpos - 2),
                    (short) (btn.Ypos - 2),
                    (short) (btn.Xsize + 2),
                    (short) (btn.Ysize + 2));
                SigPlus.LCDWriteString(0, 2, btn.Xpos, btn.Ypos, btn.BtnFont, btn.BtnText);
            }
        }

        /// <summary>
        /// DECLINE (key 10) is at x 1 and CLEAR (key 0) at x 98. ACCEPT (key 20) is right-aligned
        /// at LcdWidth minus its text width minus 2.
        /// </summary>
        private void DrawAcceptDecline(int yPos)
        {
            ButtonList = new List<LBKButton>();
            ButtonList.Add(new LBKButton(10, 1, 1, yPos, SigPlus.LCDStringWidth(ButtonFont, "DECLINE"),
                SigPlus.LCDStringHeight(ButtonFont, "DECLINE"), ButtonFont, "DECLINE"));
            ButtonList.Add(new LBKButton(0, 1, 98, yPos, SigPlus.LCDStringWidth(ButtonFont, "CLEAR"),
                SigPlus.LCDStringHeight(ButtonFont, "CLEAR"), ButtonFont, "CLEAR"));
            ButtonList.Add(new LBKButton(20, 1, LcdWidth - SigPlus.LCDStringWidth(ButtonFont, "ACCEPT") - 2, yPos,
                SigPlus.LCDStringWidth(ButtonFont, "ACCEPT"), SigPlus.LCDStringHeight(ButtonFont, "ACCEPT"),
                ButtonFont, "ACCEPT"));
            foreach (var btn in ButtonList)
            {
                SigPlus.KeyPadAddHotSpot((short) btn.KeyCode, (short) btn.CoordToUse, (short) (btn.Xpos - 2),
                    (short) (btn.Ypos - 2),
                    (short) (btn.Xsize + 2),
                    (short) (btn.Ysize + 2));
                SigPlus.LCDWriteString(0, 2, btn.Xpos, btn.Ypos, btn.BtnFont, btn.BtnText);
            }
        }

        /// <summary>
        /// Writes the digits typed so far at x 98, just above the signature box. Example: LcdHeight
        /// 128, box height 40 and a text height of 9 give y = 128 − 40 − 18 − 5 = 65. ImgSigArea
        /// must already be loaded, so DrawScreen has to run first.
        /// </summary>
        public void OutputUserKeyCode()
        {
            SigPlus.LCDWriteString(0, 2, 98,
                LcdHeight - ImgSigArea.Height - SigPlus.LCDStringHeight(ButtonFont, UserKeyCode) * 2 - 5, TextFont,
                UserKeyCode);
        }

        /// <summary>
        /// Greedy word wrap: words split on single spaces are joined while the joined row stays
        /// narrower than the LCD width minus widthOffSet. Otherwise the row is closed and the word
        /// starts a new one. Example: with width 240 and an offset of 2, a row is kept only while
        /// it measures under 238 pixels. A word wider than the limit is never split and ends up on
        /// a row of its own.
        /// </summary>
        public static List<string> GetStrings(ref SigPlusNET SigPlus, Font DrawFont, string s,
            int widthOffSet)
        {
            var rowString = new List<string>();
            // Uses the same packed-size decoding as SetScreenProperties.
            var arrRes = BitConverter.GetBytes(SigPlus.LCDGetLCDSize());
            var maxSize = BitConverter.ToUInt16(arrRes, 0);

            var strs = s.Split(' ');
            var str = string.Empty;
            foreach (var word in strs)
            {
                if (SigPlus.LCDStringWidth(DrawFont, string.Format("{0} {1}", str, word)) < maxSize - widthOffSet)
                {
                    str = string.Format("{0} {1}", str, word);
                }
                else
                {
                    // The rows are built with a leading space, so each one is trimmed at the start
                    // before it is stored.
                    rowString.Add(str.TrimStart(' '));
                    str = word;
                }
            }

            // The last, still-open row is always added, so the result has at least one entry.
            rowString.Add(str.TrimStart(' '));
            return rowString;
        }

        #region IDisposable Support

        private bool disposedValue = false;

        /// <summary>
        /// Only the three bitmaps loaded by DrawScreen are released here. disposedValue makes
        /// repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (ImgSigArea != null)
                    {
                        ImgSigArea.Dispose();
                    }

                    if (ImgChkBox != null)
                    {
                        ImgChkBox.Dispose();
                    }

                    if (ImgChkOn != null)
                    {
                        ImgChkOn.Dispose();
                    }
                }
            }

            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }

    /// <summary>
    /// Describes one option on an OptionList screen. KeyCode becomes the pad hotspot id, and Width
    /// and Height come from the image, which sets the hotspot size and the label offset.
    /// </summary>
    internal class LbkCheckBox
    {
        public int KeyCode { get; set; }
        public int Xpos { get; set; }
        public int Ypos { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsChecked { get; set; }
        public string Text { get; set; }
        public Bitmap ChkBoxImg { get; set; }
        public string FieldCode { get; set; }
        public int OptId { get; set; }

        /// <summary>
        /// xChkBoxImg must be non-null, because its size is read at once.
        /// </summary>
        public LbkCheckBox(int xKeyCode, int xXPos, int xYPos, Bitmap xChkBoxImg, string xText)
        {
            KeyCode = xKeyCode;
            Xpos = xXPos;
            Ypos = xYPos;
            ChkBoxImg = xChkBoxImg;
            Text = xText;
            Width = xChkBoxImg.Width;
            Height = xChkBoxImg.Height;
        }
    }
}
