/*
 * A Windows Forms dialog that drives a document scanner through the MagTekExcellaAPI wrapper. On
 * load it lists the configured devices and shows the Process ID button only if at least one device
 * was found. Each click runs on the UI thread and blocks it: it opens the first device whose name
 * starts with STX. or ImageSafe., sets options and processes one document, then reads the first
 * image. It then shows a resized preview, stores the image in Globals.IdScans under the session
 * key and closes the device. The device state field links open, process and close, and every step
 * appends to a private log that the Show Log link displays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using RaltaLix.Common;

namespace RaltaLix.IdScanners
{
    public class MagTek_ExcellaSTX : ZenlariaForm
    {
        /// <summary>
        /// Within this class it is only written into the log on load.
        /// </summary>
        public string DataServicesUrl { get; set; }
        /// <summary>
        /// Every step appends its diagnostic text here; ShowLog copies a snapshot into tbLog, so a
        /// visible log box does not update until it is shown again.
        /// </summary>
        private readonly StringBuilder Log = new StringBuilder();
        /// <summary>
        /// Set by PopulateDevices when any enumerated device returns a non-empty name; it decides
        /// whether the Process ID button is revealed.
        /// </summary>
        private bool _deviceFound = false;
        private enum DeviceState : short
        {
            Unknown = 0,
            Open = 1,
            Closed = 2
        }
        /// <summary>
        /// new DeviceState() is the zero value, Unknown, so the first Open request always tries to
        /// open the device.
        /// </summary>
        private DeviceState _currentDeviceState = new DeviceState();
        /// <summary>
        /// Names are kept in enumeration order, and ToggleDeviceState picks the first one with an
        /// STX. or ImageSafe. prefix on every call.
        /// </summary>
        private List<string> _deviceList;
        /// <summary>
        /// Set only after a successful open; ProcessDocument and ReadImage pass it to the library.
        /// </summary>
        private string _currentDeviceName;
        /// <summary>
        /// Cleared before each ID read and filled by ReadImage, so index 0 is the image just
        /// scanned.
        /// </summary>
        private List<ScannerImage> idImages;

        private IContainer components;
        internal TextBox tbLog;
        internal PictureBox pbIdScan;
        internal Button btnProcessId;
        internal LinkLabel lnkLog;
        internal Label lblMsg;

        public MagTek_ExcellaSTX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Switches the log between hidden and shown; showing it also refreshes its text from Log.
        /// </summary>
        private void lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //show the log
            if (tbLog.Visible)
            {
                lnkLog.Text = "Show Log";
                tbLog.Visible = false;
            }
            else
                ShowLog();
        }

        /// <summary>
        /// Lays the log box exactly over the picture box instead of at its designer position, then
        /// refreshes its contents.
        /// </summary>
        private void ShowLog()
        {
            lnkLog.Text = "Hide Log";
            tbLog.Top = pbIdScan.Top;
            tbLog.Left = pbIdScan.Left;
            tbLog.Visible = true;
            tbLog.Size = pbIdScan.Size;
            tbLog.Text = this.Log.ToString();
        }

        private void MagTek_ExcellaSTX_Load(object sender, EventArgs e)
        {
            //close any other instances of forms of this type
            Program.CloseForms(this.GetType(), this.InstanceId);

            //log variables
            Log.AppendLine("v:" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            // The "B" format writes SessionId in braces; these ids come from the base form.
            Log.AppendLine("CompanyId: " + CompanyId.ToString());
            Log.AppendLine("UserId: " + UserId.ToString());
            Log.AppendLine("SessionId: " + SessionId.ToString("B"));
            Log.AppendLine("Svc URL: " + DataServicesUrl);

            //init controls
            this.idImages = new List<ScannerImage>();
            lblMsg.Text = string.Empty;

            // Runs after idImages is created and lblMsg is cleared, since a missing device shows
            // the log at once.
            InitScannerControls();

            //force focus on this dialog, if not done, it stays on ie prompt waiting
            this.WindowState = FormWindowState.Minimized;
            this.Show();
            this.Activate();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// When no device was found the button stays hidden, as set in the designer, so no scan can
        /// be started and the log is shown instead.
        /// </summary>
        private void InitScannerControls()
        {
            PopulateDevices();
            
            if (_deviceFound)
            {
                btnProcessId.Visible = true;
            }
            else
            {
                Log.AppendLine("Error: Unable to locate a valid device");
                ShowLog();
            }
        }

        /// <summary>
        /// Asks the library for device 1, 2, 3 and so on until a call returns non-zero, and that
        /// final call is also logged as "Error adding device". A zero result with a blank name is
        /// logged and skipped but does not stop the loop. Example: with two devices, calls 1 and 2
        /// return 0 and call 3 ends the loop.
        /// </summary>
        private void PopulateDevices()
        {
            var deviceNum = 0;
            var deviceResult = 0;
            // A buffer with capacity 128, reused for every device index.
            var devName = new StringBuilder(128);

            Log.AppendLine("Enumerating configured devices...");

            _deviceList = new List<string>();
            try
            {
                while (deviceResult == 0)
                {
                    deviceNum++;
                    deviceResult = MagTekExcellaAPI.MTMICRGetDevice(deviceNum, devName);
                    if (deviceResult == 0 && devName.ToString().Trim().Length > 0)
                    {
                        Log.AppendLine("  Found " + devName.ToString().Trim());
                        _deviceList.Add(devName.ToString().Trim());
                        _deviceFound = true;
                    }
                    else
                        Log.AppendLine("  Error adding device " + deviceNum.ToString() + ", return code: " + deviceResult.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.AppendLine("Error enumerating devices: " + ex.Message);
            }
        }

        /// <summary>
        /// Open, scan and close all run in this handler, blocking the UI thread; the last line
        /// re-enables the button on both branches.
        /// </summary>
        private void btnProcessId_Click(object sender, EventArgs e)
        {
            if (btnProcessId.Text == "Cancel")
                btnProcessId.Text = "Process ID";
            else
            {
                ToggleDeviceState(DeviceState.Open);
                btnProcessId.Enabled = false;
                lblMsg.Text = "Insert ID to scan...";
                ProcessDocument("ID");
                ToggleDeviceState(DeviceState.Closed);
                lblMsg.Text = string.Empty;
                btnProcessId.Text = "Process ID";
            }

            btnProcessId.Enabled = true;
        }

        /// <summary>
        /// Finds the target device again on each call, so open and close address the same first
        /// matching name. Open is skipped when the device is already open, but Close is tried in
        /// any state. An ImageSafe device disables the picture box and the button here;
        /// btnProcessId_Click re-enables the button afterward.
        /// </summary>
        private void ToggleDeviceState(DeviceState newDeviceState)
        {
            var activeDevice = _deviceList.FirstOrDefault(x => x.StartsWith("STX.") || x.StartsWith("ImageSafe."));

            // With no matching device it logs, shows the log and returns without changing
            // _currentDeviceState.
            if(string.IsNullOrEmpty(activeDevice))
            {
                Log.AppendLine("STX or ImageSafe device not found");
                ShowLog();
                return;
            }
            else if(activeDevice.StartsWith("ImageSafe"))
            {
                pbIdScan.Enabled = false;
                btnProcessId.Enabled = false;
            }

            try
            {
                var retVal = 0;

                if (newDeviceState == DeviceState.Open && _currentDeviceState != DeviceState.Open)
                {
                    Log.AppendLine("Opening " + activeDevice + "...");

                    retVal = MagTekExcellaAPI.MTMICROpenDevice(activeDevice);
                    if (retVal == 0)
                    {
                        _currentDeviceState = DeviceState.Open;
                        this._currentDeviceName = activeDevice;
                        Log.AppendLine(activeDevice + " opened successfully");
                    }
                    else
                    {
                        // A failed open sets Unknown, so the ProcessDocument call that follows
                        // returns at once, and the close step still runs.
                        _currentDeviceState = DeviceState.Unknown;
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Failed to open " + activeDevice;
                        Log.AppendLine(string.Format("{0} failed to open, code: {1}", activeDevice, retVal));
                    }
                }
                else if (newDeviceState == DeviceState.Closed)
                {
                    Log.AppendLine("Closing " + activeDevice + "...");

                    // As with open, 0 means success; any other code is only logged and leaves the
                    // state as it was.
                    retVal = MagTekExcellaAPI.MTMICRCloseDevice(activeDevice);
                    if (retVal == 0)
                    {
                        _currentDeviceState = DeviceState.Closed;
                        Log.AppendLine("Successfully closed " + activeDevice);
                    }
                    else
                        Log.AppendLine(string.Format("{0} failed to close, code: {1}", activeDevice, retVal));
                }
            }
            catch (Exception ex)
            {
                Log.AppendLine(activeDevice + ": error during open/close: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds an options string with the library's SetValue helpers, runs one process call,
        /// then reads the status and image data out of the docInfo result string. It only logs and
        /// returns unless the device is open.
        /// </summary>
        private void ProcessDocument(string feeder)
        {
            if (_currentDeviceState != DeviceState.Open)
            {
                Log.AppendLine("ProcessDocument called but device state is not open");
                return;
            }

            try
            {
                //use for error detection
                var failedConversion = false;

                //StringBuilders and params for MICR lib
                StringBuilder retcode;
                StringBuilder docInfoOptions;
                StringBuilder docInfo;

                int retcodeLength;
                int docInfoOptionsLength;
                int docInfoLength;
                var intReturnCode = 0;

                //debug: watch stopwatch to keep track of timing
                var sw = new Stopwatch();

                //start StringBuilder params
                docInfoOptionsLength = 4096;
                docInfoLength = 4096;

                // Both buffers start as a single NUL with capacity 4096; their length variables
                // are passed by ref to every library call that uses them.
                docInfoOptions = new StringBuilder("\0", docInfoOptionsLength);
                docInfo = new StringBuilder("\0", docInfoLength);

                //start watch
                sw.Start();

                //set char/s params
                MagTekExcellaAPI.MTMICRSetValue(docInfoOptions, "Application", "Transfer", "HTTP", ref docInfoOptionsLength);
                MagTekExcellaAPI.MTMICRSetValue(docInfoOptions, "Application", "DocUnits", "ENGLISH", ref docInfoOptionsLength);
                MagTekExcellaAPI.MTMICRSetValue(docInfoOptions, "ProcessOptions", "DocFeedTimeout", "5000", ref docInfoOptionsLength);
                // Two images are requested, index 1 for the front and index 2 for the back; the
                // gray, JPEG and resolution settings below apply to index 2 only.
                MagTekExcellaAPI.MTMICRSetValue(docInfoOptions, "ImageOptions", "Number", "2", ref docInfoOptionsLength);
                MagTekExcellaAPI.MTMICRSetValue(docInfoOptions, "ProcessOptions", "ReadMICR", "E13B", ref docInfoOptionsLength);
                MagTekExcellaAPI.MTMICRSetIndexValue(docInfoOptions, "ImageOptions", "ImageSide", 1, "FRONT", ref docInfoOptionsLength);
                MagTekExcellaAPI.MTMICRSetIndexValue(docInfoOptions, "ImageOptions", "ImageSide", 2, "BACK", ref docInfoOptionsLength);

                // Feeder values other than ID or ALL leave DocFeed unset.
                switch(feeder)
                {
                    case "ID":
                        intReturnCode = MagTekExcellaAPI.MTMICRSetValue(docInfoOptions, "ProcessOptions", "DocFeed", "ID", ref docInfoOptionsLength);
                        break;
                    case "ALL":
                        intReturnCode = MagTekExcellaAPI.MTMICRSetValue(docInfoOptions, "ProcessOptions", "DocFeed", "ALL", ref docInfoOptionsLength);
                        break;
                    default:
                        break;
                }

                MagTekExcellaAPI.MTMICRSetIndexValue(docInfoOptions, "ImageOptions", "ImageColor", 2, "GRAY8", ref docInfoOptionsLength);
                MagTekExcellaAPI.MTMICRSetIndexValue(docInfoOptions, "ImageOptions", "Compression", 2, "JPEG", ref docInfoOptionsLength);
                MagTekExcellaAPI.MTMICRSetIndexValue(docInfoOptions, "ImageOptions", "FileType", 2, "JPG", ref docInfoOptionsLength);
                MagTekExcellaAPI.MTMICRSetIndexValue(docInfoOptions, "ImageOptions", "Resolution", 2, "200x200", ref docInfoOptionsLength);
                // Lets pending UI messages, such as the "Insert ID" label text, paint before the
                // blocking process call.
                Application.DoEvents();

                //start processing, return code provides feedback
                Log.AppendLine("Processing document...");
                // Blocks until the library returns from processing; the DocFeedTimeout value of
                // 5000 was set above.
                intReturnCode = MagTekExcellaAPI.MTMICRProcessCheck(this._currentDeviceName, docInfoOptions, docInfo, ref docInfoLength);
                Log.AppendLine(string.Format("Document processed: code {0}", intReturnCode));

                //debug: return code provides error feedback 
                sw.Stop();
                Log.AppendLine(string.Format("Total time: {0}s", sw.Elapsed.TotalSeconds));
                Application.DoEvents();

                // Only a zero process result is examined further; code 6 resets the device, and
                // other codes appear only in the log line above.
                if (intReturnCode == 0)
                {
                    retcodeLength = 1024;
                    retcode = new StringBuilder("\0", retcodeLength);

                    //debug: return code provides feedback, if commandstatus 0, nothing scanned
                    intReturnCode = MagTekExcellaAPI.MTMICRGetValue(docInfo, "CommandStatus", "ReturnCode", retcode, ref retcodeLength);
                    int num;
                    // Status text that is not a number leaves num at 0. For example, "ID" fails to
                    // parse and falls into case 0, where the string test handles it.
                    int.TryParse(retcode.ToString(), out num);

                    switch (num)
                    {
                        case 0:
                            // The button handler always passes "ID", so in that flow this branch
                            // runs for every zero status.
                            if (retcode.ToString() == "ID" || feeder == "ID")
                            {
                                //get the ID images
                                idImages.Clear();
                                Log.AppendLine("Reading ID image data from device...");                                
                                // Only image index 1 is read, which the options above set as the
                                // front side.
                                ReadImage(ZenlariaDataServices.UploadType.IdScan, ref this.idImages, this._currentDeviceName, 1, docInfo);

                                if (idImages.Count > 0)
                                {
                                    //show the image - unsure of impact to system processing having to resize 30 mb images?
                                    try
                                    {
                                        // The full-size decoded image is disposed once the preview
                                        // is made; ResizeImage returns a separate image that the
                                        // picture box keeps.
                                        using (var image = ByteToImage(this.idImages[0].ImageData))
                                            pbIdScan.Image = ResizeImage(image, pbIdScan.Size, false);
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.AppendLine("Error previewing image: " + ex.Message);
                                        lblMsg.ForeColor = System.Drawing.Color.Red;
                                        lblMsg.Text = "Error previewing image data from device, please rescan";
                                        failedConversion = true;
                                    }

                                    if (!failedConversion)
                                    {
                                        // Removing before adding lets a rescan in the same session
                                        // replace the stored scan instead of adding a second entry
                                        // under the same key.
                                        Globals.IdScans.Remove(string.Format("{0}-id", this.SessionId));
                                        Globals.IdScans.Add(string.Format("{0}-id", this.SessionId), this.idImages[0]);
                                    }
                                }
                            }
                            break;
                        // Status 151 shows the button again and 250 is ignored; any other status
                        // logs the status and the whole docInfo text.
                        case 151:
                            btnProcessId.Visible = true;
                            break;
                        case 250:
                            break;
                        default:
                            Log.AppendLine("Error: " + retcode.ToString());
                            Log.AppendLine(docInfo.ToString());
                            break;
                    }
                }
                else if(intReturnCode == 6)
                {
                    //device not valid
                    Log.AppendLine("... device not found, resetting");
                    // Closing first moves the state away from Open, because the open branch only
                    // opens from a state other than Open.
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
        /// Looks up the size and then the URL of the image at imageIndex in docInfo, then fetches
        /// the bytes into a buffer of exactly that size. Only a successful fetch adds an entry to
        /// imageList, named SessionId-index.jpg. Failures are only logged, which ProcessDocument
        /// detects from the list count.
        /// </summary>
        private void ReadImage(ZenlariaDataServices.UploadType imageType, ref List<ScannerImage> imageList, string deviceName, int imageIndex, StringBuilder docInfo)
        {
            StringBuilder imageDataString;
            int imageDataStringLength = 1024;

            Log.AppendLine(string.Format("Getting image at index {0}...", imageIndex));

            imageDataString = new StringBuilder("\0", imageDataStringLength);
            var returnCode = MagTekExcellaAPI.MTMICRGetIndexValue(docInfo, "ImageInfo", "ImageSize", imageIndex, imageDataString, ref imageDataStringLength);

            if (returnCode == 0)
            {
                int size = 0;
                // Size text that does not parse gives 0, so an empty array is passed to the fetch.
                int.TryParse(imageDataString.ToString(), out size);
                Log.AppendLine("Image Size: " + size);
                // The same buffer is reused for the URL; the size query left the value's length in
                // the length variable, so it is set back to the buffer size first.
                imageDataStringLength = 1024;
                MagTekExcellaAPI.MTMICRGetIndexValue(docInfo, "ImageInfo", "ImageURL", imageIndex, imageDataString, ref imageDataStringLength);
                Log.AppendLine("Image URL: " + imageDataString.ToString());

                //load into image
                byte[] data = new byte[size];
                returnCode = MagTekExcellaAPI.MTMICRGetImage(this._currentDeviceName, imageDataString, data, ref size);
                if (returnCode == 0)
                {
                    imageList.Add(new ScannerImage(imageType, string.Format("{0}-{1}.jpg", SessionId, imageIndex), data, string.Empty, string.Empty, string.Empty, string.Empty));
                }
                else
                    Log.AppendLine(string.Format("Error from GetImage() at index {0}, return code: {1}", imageIndex, returnCode));
            }
            else
            {
                // Code 17 is logged as "image not found" for this index; any other code is logged
                // with its raw value.
                if (returnCode == 17)
                    Log.AppendLine(string.Format("Image not found at index {0}", imageIndex));
                else
                    Log.AppendLine(string.Format("Error from GetIndexValue() at index {0}, return code: {1}", imageIndex, returnCode));
            }            
        }

        /// <summary>
        /// The MemoryStream is left open because a GDI+ image made from a stream reads from it for
        /// the image's lifetime.
        /// </summary>
        private Image ByteToImage(byte[] src)
        {
            return Image.FromStream(new MemoryStream(src));
        }

        /// <summary>
        /// Encodes the image in its own RawFormat, not in a fixed format.
        /// </summary>
        private byte[] ImageToByte(Image image)
        {
            var ms = new MemoryStream();
            image.Save(ms, image.RawFormat);
            return ms.ToArray();
        }

        /// <summary>
        /// Draws the image into a new bitmap at the target size with bicubic interpolation,
        /// re-encodes it as JPEG at quality 35 in memory, and returns an image decoded from that
        /// stream. The caller still owns the input image; only the internal clone is disposed here.
        /// </summary>
        private Image ResizeImage(Image image, Size newSize, bool preserveAspect)
        {
            decimal width = (decimal)image.Width;
            decimal height = (decimal)image.Height;
            int newWidth;
            int newHeight;
            //setup jpeg compressor - we dont want smaller, just a preview
            var ms = new MemoryStream();
            var encoder = GetEncoder(ImageFormat.Jpeg);
            var parameters = new EncoderParameters(1);

            if (preserveAspect)
            {
                // The larger scale factor is used, so the result covers the box and may be larger
                // than it on one side. Example: a 1000x500 image into 248x135 gives factors 0.248
                // and 0.27; 0.27 is picked, giving 270x135.
                decimal factorX = newSize.Width / width, factorY = newSize.Height / height;
                decimal factor = factorX < factorY ? factorY : factorX;
                newWidth = (int)Math.Floor(width * factor);
                newHeight = (int)Math.Floor(height * factor);
            }
            else
            {
                newWidth = newSize.Width;
                newHeight = newSize.Height;
            }

            using (Image resizedImg = new Bitmap(newWidth, newHeight))
            {
                using (var graph = Graphics.FromImage(resizedImg))
                {
                    //jpeg compressed image - we dont want lose of quality for preview
                    graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graph.DrawImage(image, 0, 0, newWidth, newHeight);
                }

                // A clone is kept because resizedImg is disposed when the using block ends.
                image = (Image)resizedImg.Clone();
            }

            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 35L);

            //save min quality for larger than our preview box, save to memory stream
            image.Save(ms, encoder, parameters);
            image.Dispose();

            // ms stays open because the returned image reads from it.
            return Image.FromStream(ms);
        }

        /// <summary>
        /// Matches a codec by its format GUID and returns null when none matches.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            return ImageCodecInfo.GetImageDecoders().Where(x => x.FormatID == format.Guid).FirstOrDefault();
        }

        /// <summary>
        /// Releases the device if the form closes while it is still open.
        /// </summary>
        private void MagTek_ExcellaSTX_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_currentDeviceState == DeviceState.Open)
                ToggleDeviceState(DeviceState.Closed);
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the log box starts hidden and the Process ID button invisible until
        /// InitScannerControls finds a device, and ShowLog later moves the log box over the picture
        /// box.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MagTek_ExcellaSTX));
            this.tbLog = new TextBox();
            this.pbIdScan = new PictureBox();
            this.btnProcessId = new Button();
            this.lnkLog = new LinkLabel();
            this.lblMsg = new Label();
            ((ISupportInitialize)(this.pbIdScan)).BeginInit();
            this.SuspendLayout();
            // 
            // tbLog
            // 
            this.tbLog.Location = new Point(208, 12);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = ScrollBars.Vertical;
            this.tbLog.Size = new Size(195, 135);
            this.tbLog.TabIndex = 15;
            this.tbLog.Visible = false;
            // 
            // pbIdScan
            // 
            this.pbIdScan.BackColor = SystemColors.ControlDark;
            this.pbIdScan.BorderStyle = BorderStyle.FixedSingle;
            this.pbIdScan.Location = new Point(12, 12);
            this.pbIdScan.Name = "pbIdScan";
            this.pbIdScan.Size = new Size(248, 135);
            this.pbIdScan.TabIndex = 14;
            this.pbIdScan.TabStop = false;
            // 
            // btnProcessId
            // 
            this.btnProcessId.BackColor = SystemColors.ControlLight;
            this.btnProcessId.Location = new Point(91, 153);
            this.btnProcessId.Name = "btnProcessId";
            this.btnProcessId.Size = new Size(111, 23);
            this.btnProcessId.TabIndex = 13;
            this.btnProcessId.TabStop = false;
            this.btnProcessId.Text = "Process ID";
            this.btnProcessId.UseVisualStyleBackColor = false;
            this.btnProcessId.Visible = false;
            this.btnProcessId.Click += new EventHandler(this.btnProcessId_Click);
            // 
            // lnkLog
            // 
            this.lnkLog.AutoSize = true;
            this.lnkLog.Location = new Point(207, 181);
            this.lnkLog.Name = "lnkLog";
            this.lnkLog.Size = new Size(53, 13);
            this.lnkLog.TabIndex = 19;
            this.lnkLog.TabStop = true;
            this.lnkLog.Text = "Show Log";
            this.lnkLog.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkLog_LinkClicked);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new Point(12, 183);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(28, 13);
            this.lblMsg.TabIndex = 20;
            this.lblMsg.Text = "MSG";
            // 
            // MagTek_ExcellaSTX
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(268, 203);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lnkLog);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.pbIdScan);
            this.Controls.Add(this.btnProcessId);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MagTek_ExcellaSTX";
            this.Text = "ID Scanner";
            this.FormClosing += new FormClosingEventHandler(this.MagTek_ExcellaSTX_FormClosing);
            this.Load += new EventHandler(this.MagTek_ExcellaSTX_Load);
            ((ISupportInitialize)(this.pbIdScan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
