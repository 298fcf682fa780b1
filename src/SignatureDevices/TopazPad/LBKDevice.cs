/*
 * Drives a Topaz LCD signature pad through the SigPlusNET control and walks the user through a
 * series of screens built from signing areas fetched from a data service. On load it picks the
 * tablet model and reads the LCD size, then turns each signing area into one or more LBKScreen
 * objects: pads 64 pixels tall or less get a separate text screen before the capture screen. The
 * PenUp handler is the only driver after that. It queries hot spots to clear, go back, advance,
 * accept or decline, add key code digits or toggle check boxes, and it calls DrawScreen, which
 * updates _currentScreenIndex. Drawing past the last screen copies the captured images, flags and
 * option choices back onto the signing areas and posts them. Closing resets the pad and shows a
 * logo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Flurl.Http;
using Flurl.Http.Configuration;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using RaltaLix.Common;
using Topaz;
using System.Windows.Forms.VisualStyles;

namespace RaltaLix.SignatureDevices.TopazPad
{
    public partial class LBKDevice : ZenlariaForm
    {
        /// <summary>
        /// Folder of the running exe; the check box and logo bitmaps are loaded from here.
        /// </summary>
        private readonly string resourceFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) ?? "";
        /// <summary>
        /// Screens in display order. Each one is built with the running count from InitControls, so
        /// the screen at list position i is created with index i. PenUp indexes this list directly
        /// by _currentScreenIndex, while DrawScreen searches it by ScreenIndex.
        /// </summary>
        private List<LBKScreen> _lbkScreens = new List<LBKScreen>();
        /// <summary>
        /// Areas as returned by the service. UploadSignatureData writes the results back onto these
        /// same objects and posts the whole list. The field stays null when the fetch failed or
        /// InitControls returned early.
        /// </summary>
        private List<SigningArea> _signingAreas;
        /// <summary>
        /// LCD width in pixels, unpacked from LCDGetLCDSize. It is used for full-screen refreshes
        /// and for centering the closing logo.
        /// </summary>
        private int _lcdWidth;
        /// <summary>
        /// LCD height in pixels. A height of 64 or less selects the split layout in InitControls;
        /// it also places the BACK hot spot on the error screen.
        /// </summary>
        private int _lcdHeight;
        /// <summary>
        /// Index of the screen currently on the pad. Only DrawScreen changes it, and only when a
        /// screen with the requested index exists.
        /// </summary>
        private int _currentScreenIndex = 0;
        /// <summary>
        /// Running diagnostic text for the whole form lifetime, never cleared. ShowLog copies it
        /// into tbLog.
        /// </summary>
        private readonly System.Text.StringBuilder Log = new System.Text.StringBuilder();

        public LBKDevice()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                // A designer failure is reported to the main form's log instead of propagating, so
                // the constructor still returns a form.
                Globals.MainForm.Log("Error in InitializeComponent: " + e.Message);
            }
        }

        /// <summary>
        /// Runs once when the form loads. The minimize, show, activate and restore sequence brings
        /// the window to the front. DoEvents then lets it paint before InitControls blocks the UI
        /// thread on the HTTP fetch.
        /// </summary>
        private void TopazLBK_Load(object sender, EventArgs e)
        {
            // Called with this form's type and InstanceId before any logging or device work
            // starts.
            Program.CloseForms(GetType(), InstanceId);
            Log.AppendLine("v:" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            Log.AppendLine("CompanyId: " + CompanyId);
            Log.AppendLine("UserId: " + UserId);
            Log.AppendLine("SessionId: " + SessionId.ToString("B"));
            Log.AppendLine("Svc URL: " + Globals.DataServicesSoapUrl);
            // Each state change below is needed for the bring-to-front sequence; the window ends
            // up restored to normal.
            WindowState = FormWindowState.Minimized;
            Show();
            Activate();
            WindowState = FormWindowState.Normal;
            Application.DoEvents();
            InitControls();
        }

        /// <summary>
        /// Configures the pad, fetches the signing areas and builds _lbkScreens, then draws screen
        /// 0. Early returns leave _lbkScreens empty.
        /// </summary>
        private void InitControls()
        {
            // An empty or null name falls back to "topaz", which selects the 1X5 model below.
            if (string.IsNullOrEmpty(DeviceName))
            {
                DeviceName = "topaz";
            }

            // The comparison ignores case. Only "topaz755" selects the 4x3 model; every other
            // name, including the default, selects the 1X5 model.
            if (DeviceName.ToLower() == "topaz755")
            {
                SigPlusNET1.SetTabletModel("SignatureGemLCD4X3");
            }
            else
            {
                SigPlusNET1.SetTabletModel("SigLiteLCD1X5");
            }

            // The tablet is enabled before the LCD size is queried. Closing sets it to 1 again for
            // cleanup and finally to 0.
            SigPlusNET1.SetTabletState(1);

            //Get the LCD sive size
            byte[] size = BitConverter.GetBytes(SigPlusNET1.LCDGetLCDSize());
            // The size comes packed in one int; in little-endian order width is read from its
            // first two bytes and height from its last two.
            _lcdWidth = BitConverter.ToUInt16(size, 0);
            // Example: a packed value of 0x004001C4 gives the bytes C4 01 40 00, so the width is
            // 452 and the height is 64. That is the small-pad case tested below.
            _lcdHeight = BitConverter.ToUInt16(size, 2);
            // A zero dimension stops setup before any screens exist. The pad stays blank and only
            // the log shows why.
            if (_lcdWidth == 0 || _lcdHeight == 0)
            {
                Log.AppendLine("Unable to read tablet properties. Check driver installation.");
                return;
            }

            // Set LCD mode to capture signature data
            SigPlusNET1.SetLCDCaptureMode(2);

            // Set the LCD "Window" as it's supposed to
            SigPlusNET1.LCDSetWindow(0, 0, 1, 1);

            // Initialize Signature window size overall
            SigPlusNET1.SetSigWindow(1, 0, 0, 1, 1);

            // Refresh the LCD to display everything
            SigPlusNET1.LCDRefresh(0, 0, 0, _lcdWidth, _lcdHeight);

            SigPlusNET1.SetTranslateBitmapEnable(false);

            // Blocks until the service answers. A null result means the request threw.
            _signingAreas = GetSigningAreas();
            // Only a failed request gives null. An empty list passes this check and produces no
            // screens, so DrawScreen(0) goes straight to the upload.
            if (_signingAreas == null)
            {
                Log.AppendLine("No signing areas found");
                return;
            }
            else
            {
                SigPlusNET1.ClearTablet();
                // Both bitmaps come from the exe folder. The unchecked image is handed to every
                // option check box built below.
                Bitmap imgUnchecked = new Bitmap(System.IO.Path.Combine(resourceFolder, "chkbox.bmp"));
                Bitmap imgChecked = new Bitmap(System.IO.Path.Combine(resourceFolder, "chk_on.bmp"));
                // Running screen index across all areas. One area adds one to three screens
                // depending on its type and the pad height.
                int count = 0;
                foreach (var a in _signingAreas)
                {
                    LBKScreen screen = null;
                    switch (a.ScreenType)
                    {
                        case SignatureScreenType.Initials:
                            // On short pads the initials text is measured first to decide whether
                            // it fits beside the initials box.
                            if (_lcdHeight <= 64) // For tablets 452x64px
                            {
                                // Have to grab the string values first to calculate the bounding box.
                                int textHeight = 0;
                                Font font = new Font("Arial", 7);
                                // The text is wrapped with 85 as the width argument. The same
                                // value becomes TextWidthOffset when the text and capture share a
                                // screen.
                                List<string> allLines = LBKScreen.GetStrings(ref SigPlusNET1, font, a.SignatureDeviceDisplayText, 85);
                                foreach (string s in allLines)
                                {
                                    textHeight += SigPlusNET1.LCDStringHeight(font, s);
                                }

                                // Example: three wrapped lines of 12 pixels total 36, which is
                                // under 50, so one shared screen is built. Five such lines total
                                // 60, so a text screen is built first and the initials screen gets
                                // empty text.
                                if (textHeight < 50)
                                {
                                    screen = new LBKScreen(SigPlusNET1, gbDisplay, a.ScreenType, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText) { SignOnSameScreen = true, TextWidthOffset = 85 };
                                }
                                else
                                {
                                    // Split layout: the text screen is added at the current count,
                                    // count advances, and the capture screen built next is added
                                    // after the switch.
                                    screen = new LBKScreen(SigPlusNET1, gbDisplay, SignatureScreenType.SignHereText, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText);
                                    _lbkScreens.Add(screen);
                                    count += 1;
                                    screen = new LBKScreen(SigPlusNET1, gbDisplay, a.ScreenType, count, string.Empty, string.Empty);
                                }
                            }
                            else
                            {
                                // Taller pads show the text and the initials box together on one
                                // screen.
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, a.ScreenType, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText);
                            }
                            break;
                        case SignatureScreenType.Signature:
                            // Signature areas on short pads are always split into a text screen
                            // and a blank capture screen, whatever the text length.
                            if (_lcdHeight <= 64) // For tablets 452x64px
                            {
                                // Add the text screen for the signature
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, SignatureScreenType.SignHereText, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText);
                                _lbkScreens.Add(screen);
                                count += 1;
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, a.ScreenType, count, string.Empty, string.Empty);
                            }
                            else
                            {
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, a.ScreenType, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText);
                            }
                            break;
                        case SignatureScreenType.AcceptDecline:
                            // Accept and decline use the same split on short pads.
                            if (_lcdHeight <= 64) // For tablets 452x64px
                            {
                                // Add the text screen for the signature
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, SignatureScreenType.SignHereText, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText);
                                _lbkScreens.Add(screen);
                                count += 1;
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, a.ScreenType, count, string.Empty, string.Empty);
                            }
                            else
                            {
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, a.ScreenType, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText);
                            }
                            // Only the final screen of the area gets the expected key code and the
                            // verify flag. PenUp compares the typed code against it when
                            // VerifyLineId is set.
                            screen.ValidKeyCode = a.ExternalDocumentId;
                            screen.VerifyLineId = a.VerifyLineId;
                            break;
                        case SignatureScreenType.OptionList:
                            // Add options into our checkbox object
                            List<LbkCheckBox> checkBoxes = new List<LbkCheckBox>();
                            // Position counter starting at 1, so the first option's box is built
                            // with 101 as its first argument, the second with 102, and so on.
                            int intYCoord = 1;
                            foreach (SigningAreaOption o in a.SigningAreaOptions)
                            {
                                // Each box keeps its option's FieldCode and OptionId.
                                // UploadSignatureData uses the id to write the checked state back
                                // to the matching option.
                                checkBoxes.Add(new LbkCheckBox(100 + intYCoord, 2, 0, imgUnchecked, o.OptionText) { FieldCode = o.FieldCode, OptId = o.OptionId });
                                intYCoord += 1;
                            }

                            // Short pads get three screens: the text, the check boxes with no ink
                            // requirement, and a last screen with no boxes that carries the
                            // initials and signature requirements.
                            if (_lcdHeight <= 64) // For tablets 452x64px
                            {
                                // Add the text screen for the signature
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, SignatureScreenType.SignHereText, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText);
                                _lbkScreens.Add(screen);
                                count += 1;

                                // Add the option list screen
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, SignatureScreenType.OptionList, count, "", "", checkBoxes, false, false);
                                _lbkScreens.Add(screen);
                                count += 1;

                                // Add the "Clear" screen 
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, SignatureScreenType.OptionList, count, string.Empty, string.Empty, null, a.RequireInitials, a.RequireSignature);
                            }
                            else
                            {
                                // Taller pads show text, boxes and any required ink area on a
                                // single screen.
                                screen = new LBKScreen(SigPlusNET1, gbDisplay, a.ScreenType, count, a.PointOfSaleDisplayText, a.SignatureDeviceDisplayText, checkBoxes, a.RequireInitials, a.RequireSignature);
                            }
                            break;
                    }
                    // These fields go only on the last screen added for the area.
                    // UploadSignatureData matches screens back to areas through ScreenId.
                    screen.ScreenId = a.ScreenId;
                    screen.FieldCode = a.FieldCode;
                    screen.ExtDocId = a.ExternalDocumentId;
                    screen.ExtLineId = a.ExternalLineId;
                    screen.TransId = a.TransId;
                    // The screen is added and count advances for every area. The next area's
                    // screens therefore continue the numbering.
                    _lbkScreens.Add(screen);
                    count += 1;
                }
                // Only the check boxes' width and height are read from imgUnchecked; each screen loads its own images.
                imgUnchecked.Dispose();
                // The images are no longer needed once every screen has been built.
                imgChecked.Dispose();

                //Draw the first LBK screen
                DrawScreen(0);               
            }            
        }

        /// <summary>
        /// Shows the screen whose ScreenIndex equals screenIndex. An index past the last screen
        /// ends the session by uploading. A missing index, such as -1 after going back from screen
        /// 0, draws nothing and leaves _currentScreenIndex unchanged.
        /// </summary>
        private void DrawScreen(int screenIndex)
        {
            // Draw the initial LBK screen from the first SigningArea list
            if (screenIndex > (_lbkScreens.Count - 1))
            {
                // Reached when the user advances from the final screen. PenUp then keeps handling
                // taps on the screen it already holds.
                UploadSignatureData();
                return;
            }
            for (int i = 0; i <= _lbkScreens.Count - 1; i++)
            {
                // Stops at the first match. Indexes are unique because each Add in InitControls
                // was followed by a count increment.
                if (_lbkScreens[i].ScreenIndex == screenIndex)
                {
                    Log.AppendLine($"Drawing screen {i}");
                    _lbkScreens[i].DrawScreen();
                    // Updated only after a successful draw, so PenUp reads the screen that is
                    // actually on the pad.
                    _currentScreenIndex = screenIndex;
                    break;
                }
            }
        }

        /// <summary>
        /// Copies each screen's results onto the area with the same ScreenId, then posts all areas
        /// in one request. Screens with no matching area, and TextOnly areas, are skipped.
        /// </summary>
        private void UploadSignatureData()
        {
            for (int i = 0; i <= _lbkScreens.Count - 1; i++)
            {
                LBKScreen s = _lbkScreens[i];
                // The first area with this ScreenId is used. On split layouts only the last screen
                // of each area carries the area's id.
                SigningArea sa = _signingAreas.Where(x => x.ScreenId == s.ScreenId).FirstOrDefault();
                if (sa != null && sa.ScreenType != SignatureScreenType.TextOnly)
                {
                    // The captured image is stored as bytes together with the accept, decline and
                    // key code values.
                    sa.SignatureData = this.ImageToByte(s.SigImage);
                    sa.IsAccepted = s.IsAccepted;
                    sa.IsDeclined = s.IsDeclined;
                    sa.UserKeyCode = s.UserKeyCode;
                    // On the three-screen short layout, the last screen was built with a null box
                    // list. The lookup then falls back to the screen before it, which holds the
                    // boxes.
                    if (s.ScrnType == SignatureScreenType.OptionList)
                    {
                        // On 64-pixel pads the boxes are on the screen before the area's last one.
                        foreach (LbkCheckBox cb in s.CheckBoxList ?? _lbkScreens[i - 1].CheckBoxList)
                        {
                            // Each box's OptId picks the matching option, and its IsSelected is
                            // set from the box's checked state.
                            sa.SigningAreaOptions.Where(x => x.OptionId == cb.OptId).FirstOrDefault().IsSelected = cb.IsChecked;
                        }
                    }
                }
            }
            try
            {
                // Uses the same headers and query parameters as the fetch, with method
                // savesigdata. The JSON body is the full _signingAreas list, and .Result blocks
                // the UI thread until the reply arrives.
                string results = Globals.DataServicesHttpUrl
                    .WithHeader("un", "ecash")
                    .WithHeader("pw", "YOUR_SERVICE_PASSWORD")
                    .SetQueryParams(new { method = "savesigdata", CompanyId, UserId, CustomerId, HdrId, TransId, SessionId })
                    .PostJsonAsync(_signingAreas).ReceiveString().Result;
                Log.AppendLine("Signature data saved: " + results);
                // On success an event with the UTC time and the raw reply is added to
                // Globals.Events.
                Globals.Events.Add(new VphEvent
                {
                    SessionId = SessionId,
                    EventDateTime = DateTime.UtcNow,
                    EventType = VphEventType.SignatureCaptureComplete,
                    EventData = results
                });
            }
            catch (Exception ex)
            {
                // .Result wraps failures in an AggregateException. Walking to the innermost
                // exception logs the underlying HTTP or network message.
                while (ex.InnerException != null) { ex = ex.InnerException; }
                Log.AppendLine("Error saving signature data: " + ex.Message);
                // On failure the log panel opens, so the user sees the error on the form.
                ShowLog();
            }
        }
        /// <summary>
        /// Converts the image to a byte array through ImageConverter so it can travel in the JSON
        /// body.
        /// </summary>
        private byte[] ImageToByte(Image image)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(image, typeof(byte[]));
        }
        /// <summary>
        /// Fetches the area list with the getscreens method and blocks until it is deserialized.
        /// Any exception is logged and gives null, which InitControls reports as no signing areas.
        /// </summary>
        private List<SigningArea> GetSigningAreas()
        {
            List<SigningArea> screens = null;
            try
            {
                screens = Globals.DataServicesHttpUrl
                    .WithHeader("un", "ecash")
                    .WithHeader("pw", "YOUR_SERVICE_PASSWORD")
                    .SetQueryParams(new { method = "getscreens", CompanyId, UserId, CustomerId, HdrId, TransId, SessionId })
                    .GetJsonAsync<List<SigningArea>>().Result.ToList();
                if (screens != null)
                {
                    Log.AppendLine(string.Format("Found {0} signing areas", screens.Count));
                }
                else
                {
                    Log.AppendLine("Did not find any signing areas");
                }
            }
            catch (Exception ex)
            {
                // Unwraps nested exceptions the same way as the upload.
                while (ex.InnerException != null) { ex = ex.InnerException; }
                Log.AppendLine("Error getting signing areas: " + ex.Message);
            }
            return screens;
        }

        /// <summary>
        /// Toggles between the log view and the pad view. Both paths move tbLog to the top left,
        /// because the designer places it beyond the right edge of the 661-pixel client area.
        /// </summary>
        private void lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (tbLog.Visible)
            {
                lnkLog.Text = "Show Log";
                gbDisplay.Visible = true;
                SigPlusNET1.Visible = true;
                pbSignature.Visible = true;
                // The text box is moved and then hidden, while the pad controls are shown again.
                tbLog.Top = 0;
                tbLog.Left = 0;
                tbLog.Visible = false;                
            }
            else
            {
                ShowLog();
            }
        }

        /// <summary>
        /// Runs on every pen lift and checks targets in this order: the error screen's BACK spot,
        /// the screen's buttons, the key code spots, then the check boxes. A path that ends on an
        /// error screen returns at once.
        /// </summary>
        private void SigPlusNET1_PenUp(object sender, EventArgs e)
        {
            Log.AppendLine(string.Format("PenUp event on screen {0}", _currentScreenIndex));
            int result;
            // Read by list position, which equals the screen index; see _lbkScreens.
            LBKScreen screen = _lbkScreens[_currentScreenIndex];
            // 9999 is the BACK spot that DrawErrorScreen adds. A hit wipes the pad and redraws the
            // current screen, since _currentScreenIndex did not change when the error was shown.
            result = SigPlusNET1.KeyPadQueryHotSpot(9999);
            if (result > 0)
            {
                SigPlusNET1.ClearSigWindow(1);
                SigPlusNET1.ClearTablet();
                SigPlusNET1.LCDRefresh(0, 0, 0, _lcdWidth, _lcdHeight);
                DrawScreen(_currentScreenIndex);
                return;
            }
            // Check screen buttons first
            foreach (LBKButton b in screen.ButtonList)
            {
                result = SigPlusNET1.KeyPadQueryHotSpot(b.KeyCode);
                if (result > 0)
                {
                    switch (b.KeyCode)
                    {
                        // Key 0 discards the ink and redraws the same screen.
                        case 0:
                            LbkClearScreen(b);
                            DrawScreen(_currentScreenIndex);
                            break;
                        // Key 1 clears and draws the previous index. From screen 0 that is -1,
                        // which DrawScreen does not find.
                        case 1:
                            LbkClearScreen(b);
                            DrawScreen(_currentScreenIndex - 1);
                            break;
                        // Key 2 advances. On screens that collect ink, it first requires a minimum
                        // number of tablet points.
                        case 2:
                            bool requireSignature = false;
                            bool showSigArea = false;
                            switch (screen.ScrnType)
                            {
                                case SignatureScreenType.Signature:
                                    // 125 points count as a signature and 45 as initials. Example:
                                    // a signature of 90 points gives false here and shows the
                                    // error screen.
                                    requireSignature = SigPlusNET1.NumberOfTabletPoints() >= 125;
                                    showSigArea = true;
                                    break;
                                case SignatureScreenType.Initials:
                                    requireSignature = SigPlusNET1.NumberOfTabletPoints() >= 45;
                                    showSigArea = true;
                                    break;
                                case SignatureScreenType.OptionList:
                                    // Initials are checked before signature. When an option screen
                                    // requires both, only the 45-point initials threshold applies.
                                    if (screen.OptRequireInitials)
                                    {
                                        requireSignature = SigPlusNET1.NumberOfTabletPoints() >= 45;
                                        showSigArea = true;
                                    }
                                    else
                                    {
                                        if (screen.OptRequireSignature)
                                        {
                                            requireSignature = SigPlusNET1.NumberOfTabletPoints() >= 125;
                                            showSigArea = true;
                                        }
                                        else
                                        {
                                            showSigArea = false;
                                        }
                                    }
                                    break;
                                case SignatureScreenType.TextOnly:
                                    showSigArea = false;
                                    break;
                            }
                            // An ink screen with enough points is captured and then advances. A
                            // TextOnly screen, or an option screen with no ink requirement, just
                            // clears and advances.
                            if (showSigArea)
                            {
                                if (requireSignature)
                                {
                                    LbkGetSignatureFromDevice(screen, b);
                                    DrawScreen(_currentScreenIndex + 1);
                                }
                                else
                                {
                                    // Show "signature required" error
                                    DrawErrorScreen("Your signature is required");
                                    // Returning skips the remaining checks, because the error
                                    // screen has replaced the hot spot list.
                                    return;
                                }
                            }
                            else
                            {
                                LbkClearScreen(b);
                                DrawScreen(_currentScreenIndex + 1);
                            }
                            break;
                        // Keys 10 and 20 share one path. Key 20 sets IsAccepted and key 10 sets
                        // IsDeclined, and both need 125 points.
                        case 10:
                        case 20:
                            // With VerifyLineId set, the typed key code must equal the area's
                            // ExternalDocumentId string before ink is even checked.
                            if (screen.VerifyLineId && screen.UserKeyCode != screen.ValidKeyCode)
                            {
                                DrawErrorScreen("Keycode is invalid");
                                return;
                            }
                            else
                            {
                                requireSignature = SigPlusNET1.NumberOfTabletPoints() >= 125;
                                if (requireSignature)
                                {
                                    screen.IsAccepted = b.KeyCode == 20;
                                    screen.IsDeclined = b.KeyCode == 10;
                                    LbkGetSignatureFromDevice(screen, b);
                                    DrawScreen(_currentScreenIndex + 1);
                                }
                                else
                                {
                                    // Show "signature required" error
                                    DrawErrorScreen("Your signature is required");
                                    return;
                                }
                            }
                            break;
                    }
                }
            }
            // Check hot spot buttons (Keycodes)
            if (screen.VerifyLineId)
            {
                // Key code spots are checked only on screens that verify a code. Each hit appends
                // the spot's Value to UserKeyCode; for example, Values "4" then "2" add "42".
                for (int i = 0; i <= screen.HotSpotList.Count - 1; i++)
                {
                    LBKHotSpot h = screen.HotSpotList[i];
                    result = SigPlusNET1.KeyPadQueryHotSpot(h.KeyCode);
                    if (result > 0)
                    {
                        //refresh2Line
                        SigPlusNET1.LCDRefresh(1, h.Xpos, h.Ypos, h.Xsize, h.Ysize - 4);
                        //refreshLcd
                        SigPlusNET1.LCDRefresh(1, h.Xpos, h.Ypos, h.Xsize, h.Ysize - 4);
                        SigPlusNET1.ClearSigWindow(1);
                        screen.UserKeyCode += h.Value;
                        screen.OutputUserKeyCode();
                        // Capture mode is set back to 2 after each pad update, as in the other
                        // handlers.
                        SigPlusNET1.SetLCDCaptureMode(2);
                    }
                }
            }
            // Check checkboxes (Option screens)
            if (screen.CheckBoxList != null)
            {
                // Box i is mirrored by the form check box named cb{i} inside gbDisplay.
                for (int i = 0; i <= screen.CheckBoxList.Count - 1; i++)
                {
                    LbkCheckBox chk = screen.CheckBoxList[i];
                    result = SigPlusNET1.KeyPadQueryHotSpot(chk.KeyCode);
                    if (result > 0)
                    {
                        SigPlusNET1.ClearSigWindow(1);
                        // Checking draws the checked image offset by 4 and 2 pixels inside the
                        // box. Unchecking blanks the box rectangle and redraws the empty box image
                        // at its origin.
                        if (chk.IsChecked == false)
                        {
                            // Check the checkbox
                            SigPlusNET1.LCDSendGraphic(0, 3, chk.Xpos + 4, chk.Ypos + 2, screen.ImgChkOn);
                            chk.IsChecked = true;
                        }
                        else
                        {
                            SigPlusNET1.LCDRefresh(0, chk.Xpos, chk.Ypos, chk.Width, chk.Height);
                            SigPlusNET1.LCDSendGraphic(0, 2, chk.Xpos, chk.Ypos, screen.ImgChkBox);
                            chk.IsChecked = false;
                        }
                        // Takes the first form control with that name and copies the pad state
                        // into it.
                        var x = gbDisplay.Controls.Find(string.Format("cb{0}", i), false)[0];
                        ((CheckBox)x).Checked = chk.IsChecked;
                        SigPlusNET1.SetLCDCaptureMode(2);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the ink and tablet data, refreshes the button's rectangle with mode 1, then
        /// refreshes the whole LCD with mode 0.
        /// </summary>
        private void LbkClearScreen(LBKButton b)
        {
            SigPlusNET1.ClearSigWindow(1);
            SigPlusNET1.ClearTablet();
            SigPlusNET1.LCDRefresh(1, b.Xpos, b.Ypos, b.Xsize, b.Ysize);
            SigPlusNET1.LCDRefresh(0, 0, 0, _lcdWidth, _lcdHeight);
        }

        /// <summary>
        /// Image size, justify mode, pen width and format are all set before GetSigImage, so the
        /// image matches the screen's signature area. The image and the signature string are stored
        /// on the screen and previewed in pbSignature.
        /// </summary>
        private void LbkGetSignatureFromDevice(LBKScreen screen, LBKButton b)
        {
            SigPlusNET1.SetImageXSize(screen.ImgSigArea.Width);
            SigPlusNET1.SetImageYSize(screen.ImgSigArea.Height);
            SigPlusNET1.SetJustifyMode(5);
            SigPlusNET1.SetImagePenWidth(7);
            SigPlusNET1.SetImageFileFormat(0);
            //Get Image File.
            screen.SigImage = SigPlusNET1.GetSigImage();
            screen.SigString = SigPlusNET1.GetSigString();
            pbSignature.Image = screen.SigImage;
            //Clear the signature from the LCD
            LbkClearScreen(b);
        }
        /// <summary>
        /// Replaces the pad contents with a wrapped message and a single BACK hot spot (9999).
        /// Clearing the hot spot list first makes BACK the only active target until the current
        /// screen is redrawn.
        /// </summary>
        private void DrawErrorScreen(string errorMessage)
        {
            Font font = new Font("Arial", 12, FontStyle.Bold);
            Font fontClear = new Font("Tahoma", 14, FontStyle.Bold);
            SigPlusNET1.ClearSigWindow(1);
            SigPlusNET1.ClearSigWindow(0);
            SigPlusNET1.ClearTablet();
            SigPlusNET1.KeyPadClearHotSpotList();
            SigPlusNET1.LCDRefresh(0, 0, 0, _lcdWidth, _lcdHeight);
            int intYpos = 0;
            // Lines are written from the top, each one placed below the previous by its measured
            // height.
            List<string> allLines = LBKScreen.GetStrings(ref SigPlusNET1, font, errorMessage, 2);
            foreach (string s in allLines)
            {
                SigPlusNET1.LCDWriteString(0, 2, 0, intYpos, font, s);
                intYpos += SigPlusNET1.LCDStringHeight(font, s);
            }
            // BACK sits 2 pixels above the bottom edge. Example: on a 64-pixel pad with BACK 19
            // pixels tall, yPos is 43, so the hot spot starts at 41 and is 21 pixels tall.
            int yPos = _lcdHeight - SigPlusNET1.LCDStringHeight(font, "BACK") - 2;
            SigPlusNET1.KeyPadAddHotSpot(9999, 1, 8, (short)(yPos - 2), (short)(SigPlusNET1.LCDStringWidth(font, "BACK") + 2), (short)(SigPlusNET1.LCDStringHeight(font, "BACK") + 2));
            SigPlusNET1.LCDWriteString(0, 2, 10, yPos, font, "BACK");
            SigPlusNET1.SetLCDCaptureMode(2);
            font.Dispose();
            fontClear.Dispose();
        }
        /// <summary>
        /// Shows a snapshot of Log; lines added later appear only when the panel is opened again.
        /// </summary>
        private void ShowLog()
        {
            lnkLog.Text = "Hide Log";
            gbDisplay.Visible = false;
            SigPlusNET1.Visible = false;
            pbSignature.Visible = false;
            tbLog.Top = 0;
            tbLog.Left = 0;
            tbLog.Visible = true;
            tbLog.Text = Log.ToString();
        }

        /// <summary>
        /// Restores the pad to a full-screen window with no hot spots and capture mode 1. It then
        /// draws the logo centered at the top, turns the tablet off and disposes the control.
        /// </summary>
        private void TopazLBK_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Close out the Topaz Device and take the LCD off the display
            SigPlusNET1.SetTabletState(1);
            SigPlusNET1.LCDRefresh(0, 0, 0, _lcdWidth, _lcdHeight);
            SigPlusNET1.LCDSetWindow(0, 0, _lcdWidth, _lcdHeight);
            SigPlusNET1.SetSigWindow(1, 0, 0, (short)_lcdWidth, (short)_lcdHeight);
            SigPlusNET1.KeyPadClearHotSpotList();
            SigPlusNET1.SetLCDCaptureMode(1);
            try
            {
                using (var img = new Bitmap(System.IO.Path.Combine(resourceFolder, "zenlaria64.bmp")))
                {
                    // Example: on a 452-pixel LCD with a 300-pixel logo, xSig is 76.
                    int xSig = (_lcdWidth - img.Width) / 2;
                    SigPlusNET1.LCDSendGraphic(0, 2, xSig, 0, img);
                }
            }
            catch (Exception ex)
            {
                // A missing or unreadable logo is only logged, so the tablet is still turned off
                // and disposed below.
                Globals.MainForm.Log("Error in TopazLBK_FormClosing: " + ex.Message);
            }
            SigPlusNET1.SetTabletState(0);
            SigPlusNET1.Dispose();
        }
    }

    /// <summary>
    /// Holds a key code hot spot: the key code queried in PenUp, the text appended to the typed
    /// code, and the rectangle refreshed on a hit.
    /// </summary>
    class LBKHotSpot
    {
        public int KeyCode { get; set; }
        public string Value { get; set; }
        public int Xpos { get; set; }
        public int Ypos { get; set; }
        public int Xsize { get; set; }
        public int Ysize { get; set; }
        /// <summary>
        /// Copies each argument into the property of the same position.
        /// </summary>
        public LBKHotSpot(int xKeyCode, string xValue, int xXpos, int xYpos, int xXsize, int xYsize)
        {
            KeyCode = xKeyCode;
            Value = xValue;
            Xpos = xXpos;
            Ypos = xYpos;
            Xsize = xXsize;
            Ysize = xYsize;
        }
    }
}
