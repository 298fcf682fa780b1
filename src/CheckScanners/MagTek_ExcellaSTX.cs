/*
 * Drives a check and ID scanner through the MTMICR calls from a Windows Forms window. On load it
 * lists the configured devices. Each Process button opens a device, configures and runs one scan,
 * reads the MICR fields and images from the response, and then closes the device. Check images are
 * resized, previewed and stored in Globals.CheckScans under session keys, and BankSearch then
 * validates the routing and account pair through the data service. ToggleDeviceState must leave
 * _currentDeviceState at Open and set _currentDeviceName before ProcessDocument does anything.
 * Every step appends to the Log builder, which tbLog shows on demand or automatically on errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaltaLix.Common;
using RaltaLix.ZenlariaDataServices;
using System.Diagnostics;

namespace RaltaLix.CheckScanners
{
    /// <summary>
    /// CompanyId, UserId, SessionId, CustomerId, InstanceId and ZenlariaModule come from the base
    /// form and are read by the load, scan, upload and bank search code.
    /// </summary>
    public class MagTek_ExcellaSTX : ZenlariaForm
    {
        /// <summary>
        /// Set to true once PopulateDevices adds any device and never set back to false;
        /// InitScannerControls uses it to decide whether the Process buttons appear.
        /// </summary>
        private bool _deviceFound;
        /// <summary>
        /// Starts at Unknown, the enum's zero value, and only ToggleDeviceState changes it;
        /// ProcessDocument refuses to run unless it is Open, and FormClosing closes the device only
        /// when it is Open.
        /// </summary>
        private DeviceState _currentDeviceState;
        /// <summary>
        /// Append-only text log for the whole session; tbLog receives a copy of it only when
        /// ShowLog runs, so lines added while the log is visible appear after it is shown again.
        /// </summary>
        private readonly StringBuilder Log = new StringBuilder();
        /// <summary>
        /// Trimmed device names from enumeration, in index order; ToggleDeviceState picks the
        /// device to use from this list by name prefix on every call.
        /// </summary>
        private List<string> _deviceList;
        /// <summary>
        /// Name of the device most recently opened successfully; the process and image calls use
        /// it, and closing does not clear it.
        /// </summary>
        private string _currentDeviceName;
        /// <summary>
        /// Raw MICR line from the last check scan; ReadImage copies it into each ScannerImage, and
        /// it is joined into the attribute strings, so an ID scan carries whatever the last check
        /// scan left here.
        /// </summary>
        private string _micrData;

        /// <summary>
        /// Front image of the current check at index 0 and back image at index 1, filled by
        /// ReadImage in that order and cleared before each check scan.
        /// </summary>
        private List<ScannerImage> checkImages;
        /// <summary>
        /// Holds the single front image of the current ID scan; it is cleared before each ID scan.
        /// </summary>
        private List<ScannerImage> idImages;
        /// <summary>
        /// Unknown marks a failed open as well as the initial state; the underlying type is short.
        /// </summary>
        private enum DeviceState : short
        {
            Unknown = 0,
            Open = 1,
            Closed = 2,
        }

        /// <summary>
        /// Only written to the log on load in this class.
        /// </summary>
        public string DataServicesUrl { get; set; }

        #region constructor

        public MagTek_ExcellaSTX()
        {
            InitializeComponent();
        }

        #endregion

        #region control events


        /// <summary>
        /// Hides the log and brings the check previews back when the log is visible; otherwise it
        /// shows the log through ShowLog.
        /// </summary>
        private void lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.tbLog.Visible)
            {
                this.lnkLog.Text = "Show Log";
                this.pbFront.Visible = true;
                this.pbBack.Visible = true;
                // Top and Left are reset to 4 on both hide and show, so the log box overlays the
                // preview area instead of sitting at the designer position of 708,12.
                this.tbLog.Top = 4;
                this.tbLog.Left = 4;
                this.tbLog.Visible = false;
            }
            else
            {
                ShowLog();
            }
        }

        /// <summary>
        /// Error paths across the class call this so the user sees the log without clicking; only
        /// the check previews are hidden, and pbIdScan stays visible.
        /// </summary>
        private void ShowLog()
        {
            this.lnkLog.Text = "Hide Log";
            this.pbFront.Visible = false;
            this.pbBack.Visible = false;
            this.tbLog.Top = 4;
            this.tbLog.Left = 4;
            this.tbLog.Visible = true;
            // Copies the log text at this moment; later Log.AppendLine calls do not refresh tbLog
            // until ShowLog or the link runs again.
            this.tbLog.Text = this.Log.ToString();
        }

        #endregion

        /// <summary>
        /// Runs once when the form loads: it logs the session context, clears the MICR fields,
        /// creates the image lists and looks for devices, and then restores the window.
        /// </summary>
        private void MagTek_ExcellaSTX_Load(object sender, EventArgs e)
        {
            Program.CloseForms(this.GetType(), base.InstanceId);
            Log.AppendLine("v:" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            Log.AppendLine("CompanyId: " + this.CompanyId.ToString());
            Log.AppendLine("UserId: " + this.UserId.ToString());
            Log.AppendLine("SessionId: " + this.SessionId.ToString("B"));
            Log.AppendLine("Svc URL: " + this.DataServicesUrl);
            lblMsg.Text = string.Empty;
            this.txtRoutingNum.Text = string.Empty;
            this.txtAccountNum.Text = string.Empty;
            this.txtCheckNum.Text = string.Empty;

            // The lists are created before InitScannerControls can reveal the Process buttons, so
            // the Clear calls in ProcessDocument always find a list.
            idImages = new List<ScannerImage>();
            checkImages = new List<ScannerImage>();

            InitScannerControls();

            // Minimizing, showing, activating and then restoring the window brings it to the front
            // when it opens.
            this.WindowState = FormWindowState.Minimized;
            this.Show();
            this.Activate();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Both Process buttons start hidden in the designer and appear only when enumeration found
        /// at least one device; otherwise the log opens with the error.
        /// </summary>
        private void InitScannerControls()
        {
            PopulateDevices();
            if (_deviceFound)
            {
                this.btnProcessCheck.Visible = true;
                this.btnProcessId.Visible = true;
            }
            else
            {
                Log.AppendLine("Error: Unable to locate a valid device");
                ShowLog(); //automatically show the log to alert user there is something amiss
            }
        }

        /// <summary>
        /// Asks for device indexes 1, 2, 3 and so on until the API returns a nonzero code. For
        /// example, with two devices, indexes 1 and 2 return 0 and are added, and index 3 returns
        /// nonzero, which logs one "Error adding device 3" line and ends the loop. A zero return
        /// with a blank name is logged the same way but does not stop the loop.
        /// </summary>
        private void PopulateDevices()
        {
            int deviceCounter = 0;
            int retCode = 0;

            // One 128-character buffer is reused for every index; the API writes the device name
            // into it, and it is trimmed before use.
            StringBuilder nameLength = new StringBuilder(128);

            Log.AppendLine("Enumerating configured devices...");

            // The list is rebuilt on each call, but _deviceFound keeps any earlier true value.
            _deviceList = new List<string>();

            try
            {
                while (retCode == 0)
                {
                    deviceCounter++;
                    retCode = MagTekExcellaAPI.MTMICRGetDevice(deviceCounter, nameLength);
                    if (retCode == 0 && nameLength.ToString().Trim().Length > 0)
                    {
                        Log.AppendLine("  Found " + nameLength.ToString().Trim());

                        this._deviceList.Add(nameLength.ToString().Trim());
                        _deviceFound = true;
                    }
                    else
                    {
                        Log.AppendLine("  Error adding device " + deviceCounter.ToString() + ", return code: " + retCode.ToString());
                    }
                }
            }
			catch (Exception ex)
			{
                // An exception ends enumeration, and devices added before it stay in the list.
                Log.AppendLine("Error enumerating devices: " + ex.Message);
			}
            
        }

        /// <summary>
        /// The Cancel branch only puts the caption back. Otherwise the button stays disabled while
        /// the device opens, scans and closes on the UI thread, so clicks made during
        /// Application.DoEvents cannot start a second scan. The button is re-enabled on every path.
        /// </summary>
        private void btnProcessCheck_Click(object sender, EventArgs e)
        {
            if (this.btnProcessCheck.Text == "Cancel")
            {
                this.btnProcessCheck.Text = "Process Check";
            }
            else
            {
                this.btnProcessCheck.Enabled = false;
                ToggleDeviceState(DeviceState.Open);
                // A failed open has already shown the log in ToggleDeviceState; the scan and the
                // close are skipped, and the state stays Unknown.
                if (this._currentDeviceState == DeviceState.Open)
                {
                    lblMsg.Text = "Insert check to scan...";
                    ProcessDocument("CHECK");
                    ToggleDeviceState(DeviceState.Closed);
                    lblMsg.Text = string.Empty;
                    this.btnProcessCheck.Text = "Process Check";
                }
            }
            this.btnProcessCheck.Enabled = true;
        }

        /// <summary>
        /// Unlike the check handler, this calls ProcessDocument even when the open failed, and
        /// ProcessDocument then only logs and returns because the state is not Open.
        /// </summary>
        private void btnProcessId_Click(object sender, EventArgs e)
        {
            if (this.btnProcessId.Text == "Cancel")
            {
                this.btnProcessId.Text = "Process ID";
            }
            else
            {
                ToggleDeviceState(DeviceState.Open);
                this.btnProcessId.Enabled = false;
                lblMsg.Text = "Insert ID to scan...";
                ProcessDocument("ID");
                ToggleDeviceState(DeviceState.Closed);
                lblMsg.Text = string.Empty;
                this.btnProcessId.Text = "Process ID";
            }
            // Stays off when ToggleDeviceState turned the ID controls off for an ImageSafe.
            this.btnProcessId.Enabled = this.pbIdScan.Enabled;
        }

        /// <summary>
        /// Picks the device by name on every call: the first name starting with "STX." or
        /// "ImageSafe." wins, and only then is the first "STX_ETHER" name used. For example, the
        /// list ["STX_ETHER1", "ImageSafe.01"] selects ImageSafe.01. An open happens only when the
        /// state is not already Open, while a close is attempted whatever the state is.
        /// </summary>
        private void ToggleDeviceState(DeviceState newDeviceState)
        {
            string deviceName = (from x in this._deviceList where x.StartsWith("STX.") || x.StartsWith("ImageSafe.") select x).FirstOrDefault();
            if(string.IsNullOrEmpty(deviceName))
            {
                deviceName = (from x in this._deviceList where x.StartsWith("STX_ETHER") select x).FirstOrDefault();
            }

            if (string.IsNullOrEmpty(deviceName))
            {
                Log.AppendLine("STX or ImageSafe device not found");
                ShowLog(); //automatically show the log to alert user there is something amiss
                return;
            }

            // Runs on every open and close, so the ID controls stay disabled for as long as an
            // ImageSafe device is selected.
            if(deviceName.StartsWith("ImageSafe"))
			{
                //ImageSafe doesn't have id scanner capability
                this.pbIdScan.Enabled = false;
                this.btnProcessId.Enabled = false;
			}

            try
            {
                int retCode;

                if (newDeviceState == DeviceState.Open && this._currentDeviceState != DeviceState.Open)
                {
                    Log.AppendLine("Opening " + deviceName + "...");

                    // The 5-second timeout covers the open itself; ProcessDocument later raises
                    // the timeout to 15 seconds, and any later open sets it back to 5.
                    MagTekExcellaAPI.MTMICRSetTimeout(5000); 
                    retCode = MagTekExcellaAPI.MTMICROpenDevice(deviceName);

                    if (retCode == 0)
                    {
                        this._currentDeviceState = DeviceState.Open;
                        this._currentDeviceName = deviceName;
                        Log.AppendLine(deviceName + " opened successfully");
                    }
                    else
                    {
                        // Unknown rather than Closed records that the open failed; FormClosing
                        // then skips the close.
                        this._currentDeviceState = DeviceState.Unknown;

                        lblMsg.ForeColor = Color.Red;
                        lblMsg.Text = "Failed to open " + deviceName;
                        Log.AppendLine(string.Format("{0} failed to open, code: {1}", deviceName, retCode));
                        ShowLog(); //automatically show the log to alert user there is something amiss
                    }
                }
                else if (newDeviceState == DeviceState.Closed)
                {
                    Log.AppendLine("Closing " + deviceName + "...");
                    // When the close returns nonzero, or an exception occurs, _currentDeviceState
                    // is left unchanged, so a device that failed to close still counts as Open.
                    retCode = MagTekExcellaAPI.MTMICRCloseDevice(deviceName);
                    if (retCode == 0)
                    {
                        this._currentDeviceState = DeviceState.Closed;
                        Log.AppendLine("Successfully closed " + deviceName);
                    }
                    else
                    {
                        Log.AppendLine(string.Format("{0} failed to close, code: {1}", deviceName, retCode));
                    }
                }
            }
            catch (Exception ex)
            {
                // Open and close failures that throw are only logged, and the device state stays
                // as it was before the call.
                Log.AppendLine(deviceName + ": error during open/close: " + ex.Message);
            }
        }

        /// <summary>
        /// feeder is "CHECK", "ID" or "ALL". The method builds the scan settings in
        /// mtDocumentHandle, runs the scan into mtResponse, and then reads the CommandStatus
        /// ReturnCode from that response to decide what to extract. An unknown feeder leaves
        /// DocFeed unset. Exceptions are only logged.
        /// </summary>
        private void ProcessDocument(string feeder)
        {
            if (this._currentDeviceState != DeviceState.Open)
            {
                Log.AppendLine("ProcessDocument called but device state is not open");
                return;
            }
            try
            {
                bool errProcessing = false;
                StringBuilder mtValue, mtDocumentHandle, mtResponse;

                int listLength = 4096;
                int mtValueLength;
                int mtResponseLength = 4096;
                int result;

                Stopwatch sw = new Stopwatch();

                // Each buffer starts as a single null character with room for 4096; the same
                // listLength variable is passed by ref to every settings call.
                mtDocumentHandle = new StringBuilder("\0", listLength);
                mtResponse = new StringBuilder("\0", mtResponseLength);

                // The timing covers the settings calls as well as the scan, so the logged total
                // includes the time the user took to insert the document.
                sw.Start();

                // Allow the user time to insert the document
                MagTekExcellaAPI.MTMICRSetTimeout(15000);

                // How the device communicates the image file location to this application
                // Valid options are HTTP, HTTPSTATUS, INLINE, and FILE
                MagTekExcellaAPI.MTMICRSetValue(mtDocumentHandle, "Application", "Transfer", "HTTP", ref listLength); 
                
                // Default to English (inch/mm)
                MagTekExcellaAPI.MTMICRSetValue(mtDocumentHandle, "Application", "DocUnits", "ENGLISH", ref listLength); 
                
                // Timeout for manual document insertion and feed to device
                MagTekExcellaAPI.MTMICRSetValue(mtDocumentHandle, "ProcessOptions", "DocFeedTimeout", "5000", ref listLength); 
                
                // Number of images to return (front/back)
                MagTekExcellaAPI.MTMICRSetValue(mtDocumentHandle, "ImageOptions", "Number", "2", ref listLength);
                
                // Read the MICR line using the E13B code set
                MagTekExcellaAPI.MTMICRSetValue(mtDocumentHandle, "ProcessOptions", "ReadMICR", "E13B", ref listLength); 
                
                // Capture options for front (1)
                MagTekExcellaAPI.MTMICRSetIndexValue(mtDocumentHandle, "ImageOptions", "ImageSide", 1, "FRONT", ref listLength);
                // Capture settings for back (2)
                MagTekExcellaAPI.MTMICRSetIndexValue(mtDocumentHandle, "ImageOptions", "ImageSide", 2, "BACK", ref listLength); 

                //feed doc = check, id, or all
                switch (feeder)
                {
                    case "CHECK":
                        result = MagTekExcellaAPI.MTMICRSetValue(mtDocumentHandle, "ProcessOptions", "DocFeed", "MANUAL", ref listLength); // Docfeed option for check (manual)
                        break;
                    case "ID":
                        result = MagTekExcellaAPI.MTMICRSetValue(mtDocumentHandle, "ProcessOptions", "DocFeed", "ID", ref listLength); // DocFeed option for id scan
                        break;
                    case "ALL":
                        result = MagTekExcellaAPI.MTMICRSetValue(mtDocumentHandle, "ProcessOptions", "DocFeed", "ALL", ref listLength); // DocFeed option for all
                        break;
                    default:
                        break;
                }

                // These four settings are passed index 2, the same index that was set to BACK
                // above; index 1 receives none of them here.
                MagTekExcellaAPI.MTMICRSetIndexValue(
                    mtDocumentHandle,
                    "ImageOptions",
                    "ImageColor",
                    2,
                    "GRAY8",
                    ref listLength);
                        // Return image in requested color format default is Black/White (BI). For best image and fraud detection
                        // accuracy Grey scale (GRAY8) or Color (COLOR8) images should be obtained, PDF 417 data is only
                        // included for ID scan

                MagTekExcellaAPI.MTMICRSetIndexValue(
                    mtDocumentHandle,
                    "ImageOptions",
                    "Compression",
                    2,
                    "JPEG",
                    ref listLength);
                        // Return compressed image in JPEG (JPEG) format default is uncompressed TIFF (TIFF)

                MagTekExcellaAPI.MTMICRSetIndexValue(
                    mtDocumentHandle,
                    "ImageOptions",
                    "FileType",
                    2,
                    "JPG",
                    ref listLength);
                        //Set the Image to be FileType JPG

                MagTekExcellaAPI.MTMICRSetIndexValue(
                    mtDocumentHandle,
                    "ImageOptions",
                    "Resolution",
                    2,
                    "200x200",
                    ref listLength);
                        // Return image with requested resolution (200x200).

                Application.DoEvents();

                // The MTMICRProcessCheck call below blocks the UI thread until the device answers
                // or the timeout runs out, so the DoEvents call just before it lets "Insert check
                // to scan..." repaint first.
                Log.AppendLine("Processing document...");

                // Process Document
                result = MagTekExcellaAPI.MTMICRProcessCheck(_currentDeviceName, mtDocumentHandle, mtResponse, ref mtResponseLength);
                Log.AppendLine(string.Format("Document processed: code {0}", result));

                sw.Stop();
                Log.AppendLine(string.Format("Total time: {0}s", sw.Elapsed.TotalSeconds));

                Application.DoEvents();
                // A zero result only means the call returned a response; the scan's own outcome is
                // the ReturnCode read from inside mtResponse.
                if (result == 0)
                {
                    // mtValueLength is passed by ref as the buffer size, and the API leaves the
                    // value's length in it, so it is set back to 1024 for each new buffer.
                    mtValueLength = 1024;
                    mtValue = new StringBuilder("\0", mtValueLength);
                    
                    // Get the return code of the command
                    result = MagTekExcellaAPI.MTMICRGetValue(mtResponse, "CommandStatus", "ReturnCode", mtValue, ref mtValueLength);

                    int mtValueInt;
                    // If ReturnCode is not numeric, TryParse leaves mtValueInt at 0, and the
                    // success branch runs.
                    int.TryParse(mtValue.ToString(), out mtValueInt);
                    if (mtValueInt == 0)
                    {
                        // mtValue still holds the ReturnCode text here, so for a numeric code the
                        // branch is chosen by feeder: CHECK reads the MICR fields and two images,
                        // ID reads one image, and ALL matches neither branch.
                        if (mtValue.ToString() == "CHECK" || feeder == "CHECK")
                        {
                            // Get MICR raw data
                            mtValue = new StringBuilder("\0", mtValueLength = 1024);
                            MagTekExcellaAPI.MTMICRGetValue(mtResponse, "DocInfo", "MICRRaw", mtValue, ref mtValueLength);
                            // The MICR fields must be read before the images, because ReadImage
                            // copies _micrData and the three text boxes into each ScannerImage it
                            // creates.
                            _micrData = mtValue.ToString();

                            // Get routing number
                            mtValue = new StringBuilder("\0", mtValueLength = 1024);
                            MagTekExcellaAPI.MTMICRGetValue(mtResponse, "DocInfo", "MICRTransit", mtValue, ref mtValueLength);
                            txtRoutingNum.Text = mtValue.ToString().Trim();
                            
                            // Get Account Number
                            mtValue = new StringBuilder("\0", mtValueLength = 1024);
                            MagTekExcellaAPI.MTMICRGetValue(mtResponse, "DocInfo", "MICRAcct", mtValue, ref mtValueLength);
                            txtAccountNum.Text = mtValue.ToString().Trim();
                            
                            // Get Check Number
                            mtValue = new StringBuilder("\0", mtValueLength = 1024);
                            MagTekExcellaAPI.MTMICRGetValue(mtResponse, "DocInfo", "MICRSerNum", mtValue, ref mtValueLength);
                            txtCheckNum.Text = mtValue.ToString().Trim();

                            // ReadImage appends to the list, so after this clear a successful
                            // front read and back read give the front at index 0 and the back at
                            // index 1.
                            checkImages.Clear();

                            Log.AppendLine("Read front image of check from device...");
                            ReadImage(UploadType.CheckScan, ref checkImages, _currentDeviceName, 1, mtResponse);

                            Log.AppendLine("Read back image of check from device...");
                            ReadImage(UploadType.CheckScan, ref checkImages, _currentDeviceName, 2, mtResponse);

                            if (checkImages.Count > 0)
                            {
                                try
                                {
                                    //resize images
                                    checkImages[0].ImageData = ImageToByte(ResizeImage(ByteToImage(checkImages[0].ImageData), new Size(832, 348), true));
                                    checkImages[1].ImageData = ImageToByte(ResizeImage(ByteToImage(checkImages[1].ImageData), new Size(832, 348), true));
                                }
                                catch (Exception ex)
                                {
                                    Log.AppendLine("Error resizing image: " + ex.Message);
                                    lblMsg.ForeColor = Color.Red;
                                    lblMsg.Text = "Error receiving image data from device, please rescan";
                                    errProcessing = true;
                                }

                                //show previews
                                try
                                {
                                    // Previews are stretched to the exact size of each picture
                                    // box, without preserving the aspect ratio.
                                    pbFront.Image = ResizeImage(ByteToImage(checkImages[0].ImageData), pbFront.Size, false);
                                    pbBack.Image = ResizeImage(ByteToImage(checkImages[1].ImageData), pbBack.Size, false);
                                }
                                catch(Exception ex)
								{
                                    Log.AppendLine("Error previewing image: " + ex.Message);
                                    lblMsg.ForeColor = Color.Red;
                                    lblMsg.Text = "Error previewing image data from device, please rescan";
                                    errProcessing = true;
                                }

                                if (!errProcessing)
								{
                                    // The images are stored only when both the resize and the
                                    // preview succeeded. Calling Remove before Add replaces any
                                    // entry an earlier scan in this session left under the
                                    // "{SessionId}-f" or "{SessionId}-b" key.
                                    Globals.CheckScans.Remove(string.Format("{0}-f", this.SessionId));
                                    Globals.CheckScans.Add(string.Format("{0}-f", this.SessionId), checkImages[0]);

                                    Globals.CheckScans.Remove(string.Format("{0}-b", this.SessionId));
                                    Globals.CheckScans.Add(string.Format("{0}-b", this.SessionId), checkImages[1]);

                                    // A trimmed routing number under 5 characters or an account
                                    // number under 3 characters is treated as an unread MICR line.
                                    // For example, a routing number of "1234" shows the error and
                                    // skips BankSearch.
                                    if (txtRoutingNum.Text.Trim().Length < 5 || txtAccountNum.Text.Trim().Length < 3)
                                    {
                                        lblMsg.ForeColor = Color.Red;
                                        lblMsg.Text = "Unable to read MICR data from check";
                                    }
                                    else
                                    {
                                        lblMsg.ForeColor = Color.Black;
                                        lblMsg.Text = string.Empty;
                                        BankSearch();
                                    }
                                }

                            }
                        }
                        else if (mtValue.ToString() == "ID" || feeder == "ID")
                        {
                            // An ID scan asks only for index 1; its single image goes to pbIdScan
                            // and, when the preview succeeds, to Globals.IdScans under
                            // "{SessionId}-id".
                            idImages.Clear();

                            Log.AppendLine("Reading ID image data from device...");
                            ReadImage(UploadType.IdScan, ref idImages, _currentDeviceName, 1, mtResponse);

                            if(idImages.Count > 0)
							{
                                try
                                {
                                    pbIdScan.Image = ResizeImage(ByteToImage(idImages[0].ImageData), pbIdScan.Size, false);
                                }
                                catch (Exception ex)
                                {
                                    Log.AppendLine("Error previewing image: " + ex.Message);
                                    lblMsg.ForeColor = Color.Red;
                                    lblMsg.Text = "Error previewing image data from device, please rescan";
                                    errProcessing = true;
                                }

                                if (!errProcessing)
								{
                                    Globals.IdScans.Remove(string.Format("{0}-id", this.SessionId));
                                    Globals.IdScans.Add(string.Format("{0}-id", this.SessionId), idImages[0]);
                                }

                            }


                        }
                    }
                    else if(mtValueInt == 151)
                    {
                        //user cancelled check or id scan
                        this.btnProcessCheck.Visible = true;
                        this.btnProcessId.Visible = true;
                    }
                    else if(mtValueInt != 250)
                    {
                        // Any nonzero code other than 151 and 250 is logged here together with the
                        // whole response buffer; 250 ends the method without a log line.
                        Log.AppendLine("Error: " + mtValue.ToString());
                        Log.AppendLine(mtResponse.ToString()); //Pull results buffer for more detail
                    }
                }
                else if (result == 6)
                {
                    // If the response is 6, the device was not found and is reset via ToggleDeviceState
                    Log.AppendLine("... device not found, resetting");
                    // The scan is not retried. The click handler closes the device again right
                    // after this returns, so the reopened device stays open only briefly.
                    this.ToggleDeviceState(DeviceState.Closed);
                    this.ToggleDeviceState(DeviceState.Open);
                }
            }
			catch (Exception ex)
			{
                Log.AppendLine("Error in ProcessDocument: " + ex.Message);
			}
        }

        /// <summary>
        /// Reads one image in three calls: ImageSize gives the byte count, ImageURL fills value
        /// with the location, and MTMICRGetImage copies that many bytes into a new array. On
        /// success the array becomes a ScannerImage named
        /// "{SessionId}-{imageType}-{imageIndex}.jpg". If ImageSize is not numeric, TryParse leaves
        /// 0, and the buffer is empty.
        /// </summary>
        private void ReadImage(UploadType imageType, ref List<ScannerImage> imageList, string deviceName, int imageIndex, StringBuilder docInfo)
        {
            StringBuilder value;
            int retCode;

			int valueLength = 1024;

            Log.AppendLine(string.Format("Getting image at index {0}...", imageIndex));

            // Get the size of the requested image
            value = new StringBuilder("\0", valueLength);
			retCode = MagTekExcellaAPI.MTMICRGetIndexValue(docInfo , "ImageInfo", "ImageSize", imageIndex, value, ref valueLength);
            if (retCode == 0)
            {
                int imageSize;
                int.TryParse(value.ToString(), out imageSize);
                Log.AppendLine("Image Size: " + imageSize.ToString());

                //get the URL
                valueLength = 1024;
                // The value builder is reused for the URL, so valueLength is set back to 1024
                // first.
                MagTekExcellaAPI.MTMICRGetIndexValue(docInfo, "ImageInfo", "ImageURL", imageIndex, value, ref valueLength);
                Log.AppendLine("Image URL: " + value.ToString());

                //Get the image data
                byte[] tmpImg = new byte[imageSize];
                retCode = MagTekExcellaAPI.MTMICRGetImage(_currentDeviceName, value, tmpImg, ref imageSize);
                if (retCode == 0)
                {
                    imageList.Add(new ScannerImage(imageType, string.Format("{0}-{1}-{2}.jpg", this.SessionId, imageType.ToString(), imageIndex), tmpImg, this._micrData, this.txtRoutingNum.Text, this.txtAccountNum.Text, this.txtCheckNum.Text));
                }
                else
                {
                    Log.AppendLine(string.Format("Error from GetImage() at index {0}, return code: {1}", imageIndex, retCode));
                }
            }
            else if (retCode == 17)
            {
                // If the response is 17, there is no image of the specified type available
                //if imageIndex is 1 (front), image may not have been captured in the settings. If imageIndex iis 2 (back), there is no back image.
                Log.AppendLine(string.Format("Image not found at index {0}", imageIndex));
            }
            else
            {
                Log.AppendLine(string.Format("Error from GetIndexValue() at index {0}, return code: {1}", imageIndex, retCode));
            }
        }

        private Image ByteToImage(byte[] src)
        {
            // The MemoryStream is not disposed because GDI+ needs the stream to stay open for the
            // lifetime of an Image loaded from it.
            return Image.FromStream(new MemoryStream(src));
        }

        private byte[] ImageToByte(Image image)
        {
            MemoryStream stream = new MemoryStream();
            // Saves in the image's own format; images returned by ResizeImage are decoded from
            // JPEG bytes, so they come back as JPEG.
            image.Save(stream, image.RawFormat);
            return stream.ToArray();
        }

        /// <summary>
        /// With preserveAspect, both sides are scaled by the larger of the two ratios, so the
        /// result covers newSize and one side may be larger. For example, 1600x800 into 832x348
        /// gives ratios of 0.52 and 0.435, so 0.52 is used and the result is 832x416. Without
        /// preserveAspect, the image is stretched to newSize. Either way, the output is re-encoded
        /// as JPEG at quality 35.
        /// </summary>
        private Image ResizeImage(Image image, Size newSize, bool preserveAspect)
        {
            decimal srcWidth = image.Width;
            decimal srcHeight = image.Height;

            int newWidth;
            int newHeight;

            if(preserveAspect)
            {
                decimal widthRatio = (decimal)newSize.Width / srcWidth;
                decimal heightRatio = (decimal)newSize.Height / srcHeight;
                decimal highestRatio = widthRatio < heightRatio ? heightRatio : widthRatio;

                newWidth = (int)Math.Floor(srcWidth * highestRatio);
                newHeight = (int)Math.Floor(srcHeight * highestRatio);
            }
            else
            {
                newWidth = newSize.Width;
                newHeight = newSize.Height;
            }

            using (var newImage = new Bitmap(newWidth, newHeight))
            {
                using (var graphics = Graphics.FromImage(newImage))
                {
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic; //image quality
                    graphics.DrawImage(image, 0, 0, newWidth, newHeight);
                }
                // The bitmap is cloned because the using block disposes newImage; the clone is
                // disposed after it is encoded below.
                image = (Image)newImage.Clone();
            }

            MemoryStream stream = new MemoryStream();
            var jpgEncoder = GetEncoder(ImageFormat.Jpeg);
            var encParams = new EncoderParameters(1);

            //Set Encoder Quality 
            /* Quality can be 1 - 100, 1 being the lowest */

            encParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 35L);
            // The stream stays open after the save because the Image.FromStream call below decodes
            // from it and keeps depending on it.
            image.Save(stream, jpgEncoder, encParams);
            image.Dispose();
            return Image.FromStream(stream);
        }

        /// <summary>
        /// Sends the image bytes and the "MICR|Routing|Account|Check" attributes to SaveUpload, and
        /// replaces img.Filename with the name the service returns. When the call throws, the old
        /// filename is kept and appears in the error message.
        /// </summary>
        private void UploadImage(ScannerImage img)
        {
            Log.AppendLine("Uploading " + img.Filename + "...");
            lblMsg.Text = "Uploading " + img.Filename + "...";
            try
            {
                DataServicesSoapClient dataSvc = DataServicesHelper.GetDataServicesClient();
                AuthenticationHeader authHeader = DataServicesHelper.GetAuthHeader();
                img.Filename = dataSvc.SaveUpload(
                    authHeader,
                    this.CompanyId,
                    this.UserId,
                    this.SessionId,
                    img.ScanType,
                    //AttributeData: MICR|Routing|Account|Check
                    string.Join("|", this._micrData, this.txtRoutingNum.Text, this.txtAccountNum.Text, this.txtCheckNum.Text),
                    img.ImageData);
                
            }
            catch(Exception ex)
            {
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = "Error uploading " + img.Filename + ", check log for details";
                Log.AppendLine("Error uploading " + img.Filename + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the trimmed MICR fields back into the text boxes, checks the account through the
        /// data service, and then sends the updated attributes for the session. The search button
        /// stays disabled for the whole call and is re-enabled on every path.
        /// </summary>
        private void BankSearch()
        {
            this.pbBankSearchIcon.Image = null;
            this.lblBankSearchMsg.ForeColor = Color.Black;
            this.lblBankSearchMsg.Text = string.Empty;
            this.btnSearch.Enabled = false;

            txtRoutingNum.Text = txtRoutingNum.Text.Trim();
            txtAccountNum.Text = txtAccountNum.Text.Trim();
            txtCheckNum.Text = txtCheckNum.Text.Trim();

            try
            {
                bool validBank = false;

				DataServicesSoapClient dataSvc = DataServicesHelper.GetDataServicesClient();
                AuthenticationHeader authHeader = DataServicesHelper.GetAuthHeader();

                // The "chk" module uses the maker bank check, which takes no CustomerId; every
                // other module checks the account against CustomerId.
                if(this.ZenlariaModule == "chk")
                {
                    //use maker bank stuff
                    validBank = dataSvc.IsValidMakerBankAccount(
                                            authHeader,
                                            this.CompanyId,
                                            this.txtRoutingNum.Text,
                                            this.txtAccountNum.Text);
                }
				else
				{
                    validBank = dataSvc.IsValidBankAccount(authHeader,
                                                   this.CompanyId,
                                                   this.CustomerId,
                                                   this.txtRoutingNum.Text,
                                                   this.txtAccountNum.Text);
                }

                // This is sent whether or not the account matched, and it runs before the result
                // is shown; if it throws, the error message replaces the match result. For
                // example, a null _micrData with routing "123456789", account "4567" and check
                // "1001" becomes "|123456789|4567|1001", because string.Join treats null as empty.
                dataSvc.Upload_UpdateAttributes(authHeader,
                    //AttributeData: MICR|Routing|Account|Check
                    string.Join("|", _micrData, this.txtRoutingNum.Text.Trim(), this.txtAccountNum.Text.Trim(), this.txtCheckNum.Text.Trim()),
                    this.SessionId);



                if (validBank)
				{
                    this.pbBankSearchIcon.Image = Properties.Resources.ok;
                    this.lblBankSearchMsg.Text = "Matching bank account found";
                    this.lblBankSearchMsg.ForeColor = Color.Green;
				}
				else
				{
                    this.pbBankSearchIcon.Image = Properties.Resources.error;
                    this.lblBankSearchMsg.Text = "Unable to locate matching bank account for routing/account";
                    this.lblBankSearchMsg.ForeColor = Color.Red;
				}
            }
			catch(Exception ex)
			{
                Log.AppendLine("Bank search error: " + ex.Message);

                this.pbBankSearchIcon.Image = Properties.Resources.error;
                this.lblBankSearchMsg.Text = "Error running bank search, check log for details";
                this.lblBankSearchMsg.ForeColor = Color.Red;
            }
            this.btnSearch.Enabled = true;
        }

        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Looks up the codec whose FormatID matches the format's Guid in GetImageDecoders; the
            // result is null when nothing matches.
            return ImageCodecInfo.GetImageDecoders().Where(x => x.FormatID == format.Guid).FirstOrDefault();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BankSearch();
        }

        private void MagTek_ExcellaSTX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the Open state is closed; a device whose open failed is left in the Unknown
            // state.
            if(this._currentDeviceState == DeviceState.Open)
			{
                ToggleDeviceState(DeviceState.Closed);
            }
        }

		#region Designer

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Button btnSearch;
		internal System.Windows.Forms.TextBox txtCheckNum;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.TextBox txtAccountNum;
		internal System.Windows.Forms.LinkLabel lnkLog;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox txtRoutingNum;
		internal System.Windows.Forms.Label lblMsg;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.TextBox tbLog;
		internal System.Windows.Forms.PictureBox pbIdScan;
		internal System.Windows.Forms.PictureBox pbFront;
		internal System.Windows.Forms.PictureBox pbBack;
		internal System.Windows.Forms.Button btnProcessId;
		internal System.Windows.Forms.Button btnProcessCheck;
		private System.Windows.Forms.PictureBox pbBankSearchIcon;
		private System.Windows.Forms.Label lblBankSearchMsg;

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when something was added to it; the base form disposes
			// the controls.
			if (disposing && (components != null))
			{ components.Dispose(); }
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and event wiring for the form. Both Process buttons start hidden, and tbLog
		/// starts hidden at 708,12 until ShowLog moves it over the previews. The Load, FormClosing,
		/// button and link handlers are all attached here.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MagTek_ExcellaSTX));
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtCheckNum = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtAccountNum = new System.Windows.Forms.TextBox();
            this.lnkLog = new System.Windows.Forms.LinkLabel();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtRoutingNum = new System.Windows.Forms.TextBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.pbIdScan = new System.Windows.Forms.PictureBox();
            this.pbFront = new System.Windows.Forms.PictureBox();
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.btnProcessId = new System.Windows.Forms.Button();
            this.btnProcessCheck = new System.Windows.Forms.Button();
            this.pbBankSearchIcon = new System.Windows.Forms.PictureBox();
            this.lblBankSearchMsg = new System.Windows.Forms.Label();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBankSearchIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.btnSearch);
            this.GroupBox1.Controls.Add(this.txtCheckNum);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.txtAccountNum);
            this.GroupBox1.Controls.Add(this.lnkLog);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.txtRoutingNum);
            this.GroupBox1.Controls.Add(this.lblMsg);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Location = new System.Drawing.Point(9, 182);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(758, 90);
            this.GroupBox1.TabIndex = 16;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "MICR Data";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(510, 35);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtCheckNum
            // 
            this.txtCheckNum.Location = new System.Drawing.Point(342, 37);
            this.txtCheckNum.Name = "txtCheckNum";
            this.txtCheckNum.Size = new System.Drawing.Size(147, 27);
            this.txtCheckNum.TabIndex = 4;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(343, 21);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(71, 21);
            this.Label3.TabIndex = 300;
            this.Label3.Text = "Check #";
            // 
            // txtAccountNum
            // 
            this.txtAccountNum.Location = new System.Drawing.Point(175, 37);
            this.txtAccountNum.Name = "txtAccountNum";
            this.txtAccountNum.Size = new System.Drawing.Size(147, 27);
            this.txtAccountNum.TabIndex = 3;
            // 
            // lnkLog
            // 
            this.lnkLog.AutoSize = true;
            this.lnkLog.Location = new System.Drawing.Point(695, 61);
            this.lnkLog.Name = "lnkLog";
            this.lnkLog.Size = new System.Drawing.Size(81, 21);
            this.lnkLog.TabIndex = 4;
            this.lnkLog.TabStop = true;
            this.lnkLog.Text = "Show Log";
            this.lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLog_LinkClicked);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(176, 21);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(87, 21);
            this.Label2.TabIndex = 200;
            this.Label2.Text = "Account #";
            // 
            // txtRoutingNum
            // 
            this.txtRoutingNum.Location = new System.Drawing.Point(6, 37);
            this.txtRoutingNum.Name = "txtRoutingNum";
            this.txtRoutingNum.Size = new System.Drawing.Size(147, 27);
            this.txtRoutingNum.TabIndex = 2;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(7, 61);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(43, 21);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "MSG";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(7, 21);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(84, 21);
            this.Label1.TabIndex = 100;
            this.Label1.Text = "Routing #";
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(708, 12);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(502, 164);
            this.tbLog.TabIndex = 15;
            this.tbLog.Visible = false;
            // 
            // pbIdScan
            // 
            this.pbIdScan.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbIdScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbIdScan.Location = new System.Drawing.Point(520, 12);
            this.pbIdScan.Name = "pbIdScan";
            this.pbIdScan.Size = new System.Drawing.Size(248, 135);
            this.pbIdScan.TabIndex = 14;
            this.pbIdScan.TabStop = false;
            // 
            // pbFront
            // 
            this.pbFront.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFront.Location = new System.Drawing.Point(12, 12);
            this.pbFront.Name = "pbFront";
            this.pbFront.Size = new System.Drawing.Size(248, 135);
            this.pbFront.TabIndex = 10;
            this.pbFront.TabStop = false;
            // 
            // pbBack
            // 
            this.pbBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBack.Location = new System.Drawing.Point(266, 12);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new System.Drawing.Size(248, 135);
            this.pbBack.TabIndex = 12;
            this.pbBack.TabStop = false;
            // 
            // btnProcessId
            // 
            this.btnProcessId.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnProcessId.Location = new System.Drawing.Point(599, 153);
            this.btnProcessId.Name = "btnProcessId";
            this.btnProcessId.Size = new System.Drawing.Size(111, 23);
            this.btnProcessId.TabIndex = 13;
            this.btnProcessId.TabStop = false;
            this.btnProcessId.Text = "Process ID";
            this.btnProcessId.UseVisualStyleBackColor = false;
            this.btnProcessId.Visible = false;
            this.btnProcessId.Click += new System.EventHandler(this.btnProcessId_Click);
            // 
            // btnProcessCheck
            // 
            this.btnProcessCheck.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnProcessCheck.Location = new System.Drawing.Point(209, 153);
            this.btnProcessCheck.Name = "btnProcessCheck";
            this.btnProcessCheck.Size = new System.Drawing.Size(111, 23);
            this.btnProcessCheck.TabIndex = 11;
            this.btnProcessCheck.TabStop = false;
            this.btnProcessCheck.Text = "Process Check";
            this.btnProcessCheck.UseVisualStyleBackColor = false;
            this.btnProcessCheck.Visible = false;
            this.btnProcessCheck.Click += new System.EventHandler(this.btnProcessCheck_Click);
            // 
            // pbBankSearchIcon
            // 
            this.pbBankSearchIcon.Location = new System.Drawing.Point(9, 279);
            this.pbBankSearchIcon.Name = "pbBankSearchIcon";
            this.pbBankSearchIcon.Size = new System.Drawing.Size(62, 50);
            this.pbBankSearchIcon.TabIndex = 17;
            this.pbBankSearchIcon.TabStop = false;
            // 
            // lblBankSearchMsg
            // 
            this.lblBankSearchMsg.AutoSize = true;
            this.lblBankSearchMsg.Location = new System.Drawing.Point(78, 295);
            this.lblBankSearchMsg.Name = "lblBankSearchMsg";
            this.lblBankSearchMsg.Size = new System.Drawing.Size(0, 21);
            this.lblBankSearchMsg.TabIndex = 18;
            // 
            // MagTek_ExcellaSTX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 339);
            this.Controls.Add(this.lblBankSearchMsg);
            this.Controls.Add(this.pbBankSearchIcon);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.pbIdScan);
            this.Controls.Add(this.pbFront);
            this.Controls.Add(this.pbBack);
            this.Controls.Add(this.btnProcessId);
            this.Controls.Add(this.btnProcessCheck);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MagTek_ExcellaSTX";
            this.Text = "MagTek_ExcellaSTX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MagTek_ExcellaSTX_FormClosing);
            this.Load += new System.EventHandler(this.MagTek_ExcellaSTX_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBankSearchIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion
	}
}
