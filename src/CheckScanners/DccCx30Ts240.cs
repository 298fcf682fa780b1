/*
 * A Windows form that drives a check scanner through DccApi: on load it starts the device, then
 * scans until a document is captured or the user cancels. Each captured front and back JPEG is
 * shown in the two picture boxes. Its MICR line is split into routing, account and check numbers
 * by regular expressions, and recompressed copies are stored in Globals.CheckScans under keys
 * built from the session. When the parsed numbers are long enough, the data service is asked
 * whether the bank account is known, and the MICR attributes are recorded for the session. The
 * scan loop, the Cancel button and form closing share only the _doScanLoop flag, which is read
 * after each Application.DoEvents call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaLix.Common;
using RaltaLix.ZenlariaDataServices;
using RaltaLix.Properties;

namespace RaltaLix.CheckScanners
{
    public class DccCx30Ts240 : ZenlariaForm
    {
        /// <summary>
        /// Collects every diagnostic line for the life of the form. tbLog gets a copy only when
        /// ShowLog runs, so the visible log is a snapshot rather than a live view.
        /// </summary>
        private readonly StringBuilder Log = new StringBuilder();
        /// <summary>
        /// Set only by a successful BUICInit in FindDevice and never cleared. ProcessDocument
        /// returns at once while it is false.
        /// </summary>
        private bool _deviceFound = false;
        /// <summary>
        /// Cleared by the Cancel click and by both closing events. The retry loop in
        /// ProcessDocument checks it after each DoEvents and after each failed scan.
        /// </summary>
        private bool _doScanLoop = true;
        /// <summary>
        /// Raw MICR text from the last successful scan. It is reset to empty at the start of every
        /// attempt and is joined into the pipe-separated attributes sent to the service.
        /// </summary>
        private string _micrData;
        /// <summary>
        /// After a successful scan this holds the front image at index 0 and the back image at
        /// index 1.
        /// </summary>
        private List<ScannerImage> checkImages;

        private IContainer components;
        internal GroupBox GroupBox1;
        internal Button btnSearch;
        internal TextBox txtCheckNum;
        internal Label Label3;
        internal TextBox txtAccountNum;
        internal LinkLabel lnkLog;
        internal Label Label2;
        internal TextBox txtRoutingNum;
        internal Label lblMsg;
        internal Label Label1;
        internal TextBox tbLog;
        internal PictureBox pbFront;
        internal PictureBox pbBack;
        internal Button btnProcessCheck;
        private PictureBox pbBankSearchIcon;
        private Label lblBankSearchMsg;

        public DccCx30Ts240()
        {
            InitializeComponent();
        }

        private void lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link switches between the log and the two check images, which share the same
            // area of the form.
            if (tbLog.Visible)
            {
                lnkLog.Text = "Show Log";
                pbFront.Visible = true;
                pbBack.Visible = true;
                tbLog.Top = 4;
                tbLog.Left = 4;
                tbLog.Visible = false;
            }
            else
            {
                ShowLog();
            }
        }

        /// <summary>
        /// Moves the log box from its designer position onto the image area, hides the pictures and
        /// copies the current Log into it. It is also used to show why no device was found.
        /// </summary>
        private void ShowLog()
        {
            lnkLog.Text = "Hide Log";
            pbFront.Visible = false;
            pbBack.Visible = false;
            tbLog.Top = 4;
            tbLog.Left = 4;
            tbLog.Visible = true;
            tbLog.Text = Log.ToString();
        }

        private void DccCx30Ts240_Load(object sender, EventArgs e)
        {
            Program.CloseForms(GetType(), InstanceId);

            Log.AppendLine("v:" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            Log.AppendLine("CompanyId: " + CompanyId.ToString());
            Log.AppendLine("UserId: " + UserId.ToString());
            Log.AppendLine("SessionId: " + SessionId.ToString("B"));
            Log.AppendLine("Svc URL: " + Globals.DataServicesSoapUrl);

            lblMsg.Text = string.Empty;
            txtRoutingNum.Text = string.Empty;
            txtAccountNum.Text = string.Empty;
            txtCheckNum.Text = string.Empty;

            checkImages = new List<ScannerImage>();

            // Load runs before the form is first shown, and InitScannerControls can block in the
            // scan loop. The form is therefore shown and activated first, so it is visible while
            // the scanner waits.
            WindowState = FormWindowState.Minimized;
            Show();
            Activate();
            WindowState = FormWindowState.Normal;
            InitScannerControls();
        }

        private void ClearAllData()
        {
            pbFront.Image = null;
            pbBack.Image = null;
            checkImages.Clear();
            lblMsg.ForeColor = Color.Black;
            _micrData = string.Empty;
            txtRoutingNum.Text = string.Empty;
            txtAccountNum.Text = string.Empty;
            txtCheckNum.Text = string.Empty;
            pbBankSearchIcon.Image = null;
            lblBankSearchMsg.Text = string.Empty;
        }

        private void InitScannerControls()
        {
            // FindDevice sets _deviceFound; every scanner call below depends on BUICInit having
            // succeeded.
            FindDevice();

            if (_deviceFound)
            {
                btnProcessCheck.Visible = true;
                // Lets the newly visible button paint before the parameter calls and the blocking
                // scan that follow.
                Application.DoEvents();

                // zero out any printer/stamp values
                DccApi.BUICSetParam(DccApi.BPARAM_PRINTER, 0);
                DccApi.BUICSetParam(DccApi.BPARAM_SORTER, 0);
                DccApi.BUICSetParam(111, 0);
                DccApi.BUICSetParam(7, 0);
                DccApi.BUICSetParam(160, 0);
                DccApi.BUICSetParam(DccApi.BPARAM_DPI, DccApi.BUIC_DPI100);
                DccApi.BUICSetParam(110, 50);

                Log.AppendLine("Scanner initilized...");
                // Starts the first scan at once. ProcessDocument sets the button to Cancel while
                // it runs, so the text is put back after it returns.
                ProcessDocument();
                btnProcessCheck.Text = "Process Check";
            }
            else
            {
                btnProcessCheck.Visible = false;
                Log.AppendLine("Error: Unable to locate a valid device");
                // Without a device the button stays hidden, so the log is opened to show the
                // reason.
                ShowLog();
            }
        }

        private void FindDevice()
        {
            var retval = 0;

            Log.AppendLine("Initializing scanner...");
            lblMsg.Text = "Initializing scanner...";
            Application.DoEvents();
            try
            {
                Log.AppendLine("INI: " + DccApi.mstrPath + @"\BUICSCAN.INI");
                // The INI path is passed before BUICInit. Only BUICInit's return value decides
                // whether a device counts as found.
                retval = DccApi.BUICSetParamString(135, DccApi.mstrPath + @"\BUICSCAN.INI");

                retval = DccApi.BUICInit();
                // A negative code means failure: _deviceFound stays false, so InitScannerControls
                // hides the scan button and opens the log.
                if (retval < 0)
                {
                    Log.AppendLine(string.Format("Error initializing scanner, return code = {0}", retval));
                    lblMsg.Text = "Scanner init failed";
                    lblMsg.ForeColor = Color.Red;
                }
                else
                {
                    _deviceFound = true;
                    lblMsg.Text = "Waiting to scan...";
                    lblMsg.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                // An exception also leaves _deviceFound false and lblMsg at its initializing text;
                // only the log records the reason.
                Log.AppendLine("Error initializing scanner: " + ex.Message);
            }
        }

        private void btnProcessCheck_Click(object sender, EventArgs e)
        {
            // The button text doubles as state. It reads Cancel only while ProcessDocument is
            // running, and this click then arrives through that loop's DoEvents call. Clearing
            // _doScanLoop makes the loop return at its next check instead of retrying.
            if (btnProcessCheck.Text == "Cancel")
            {
                btnProcessCheck.Text = "Process Check";
                lblMsg.Text = string.Empty;
                _doScanLoop = false;
            }
            else
            {
                // Re-arms the loop after an earlier cancel. ProcessDocument returns only on
                // success, on an exception or on cancel.
                _doScanLoop = true;
                lblMsg.Text = "Waiting to scan...";
                ProcessDocument();
                lblMsg.Text = string.Empty;
                btnProcessCheck.Text = "Process Check";
            }
            btnProcessCheck.Enabled = true;
        }

        private void ProcessDocument()
        {
            scan:
            Application.DoEvents();
            // Every retry comes back here, so a cancel or close handled by DoEvents ends the loop
            // before another scan starts.
            if (!_doScanLoop || !_deviceFound) return;

            // Declared outside the try so the finally block can delete whichever names were
            // created.
            string tmpFileFront = null, tmpFileBack = null, jpgFileFront = null, jpgFileBack = null;
            try
            {
                btnProcessCheck.Text = "Cancel";
                // Clearing also empties checkImages, which keeps front and back at indexes 0 and 1
                // below.
                ClearAllData();
                Cursor.Current = Cursors.WaitCursor;
                // DCCScan writes the MICR characters into micrbuf.
                var micrbuf = new StringBuilder(255);
                var micrqual = new StringBuilder(255);
                var FrontImagePtr = 0;
                var BackImagePtr = 0;

                DccApi.MemoryGet(ref DccApi.imgmemhwndFront, ref FrontImagePtr);
                DccApi.MemoryGet(ref DccApi.imgmemhwndBack, ref BackImagePtr);

                int iRetVal;
                var _iQuality = 0;
                var _iContrast = 0;
                var docStatus = DccApi.typDocStatus.CreateInstance();

                // GetTempFileName creates an empty .tmp file. The scanner is given that name with
                // an extension added. Both are deleted once the attempt is over.
                tmpFileFront = Path.GetTempFileName() + ".tif";
                tmpFileBack = Path.GetTempFileName() + ".tif";
                jpgFileFront = Path.GetTempFileName() + ".jpg";
                jpgFileBack = Path.GetTempFileName() + ".jpg";
                // grab the check images
                iRetVal = DccApi.DCCScan(tmpFileFront, tmpFileBack, jpgFileFront, jpgFileBack, micrbuf, ref _iQuality,
                    ref _iContrast, ref docStatus);

                if (iRetVal < 0)
                {
                    // The negative return is negated to index arrErrorList, so -3 reads entry 3.
                    // The goto below leaves the try block, so the finally block deletes this
                    // attempt's temporary files before the next attempt creates new ones.
                    Log.AppendLine("Scanner error: " + DccApi.arrErrorList[iRetVal * -1]);
                    // The scan is tried again until it succeeds. It stops only when Cancel or
                    // closing the form clears _doScanLoop, which the DoEvents call at the top lets
                    // through.
                    if (_doScanLoop) goto scan;
                }
                else
                {
                    // parse micr data into controlsS
                    _micrData = micrbuf.ToString();
                    // Fills the three text boxes. Their values are then copied into each
                    // ScannerImage and checked for length below.
                    ParseMicrData(micrbuf.ToString());

                    // display images
                    using (var img = Image.FromFile(jpgFileFront))
                    {
                        // Image.FromFile keeps the file open until the image is disposed.
                        // ResizeImage returns an image backed by its own memory stream, so the
                        // using block can release the file for deletion in finally. The display
                        // copy is stretched to the box size without keeping the aspect ratio.
                        pbFront.Image = ResizeImage(img, pbFront.Size, false);
                    }

                    using (var img = Image.FromFile(jpgFileBack))
                    {
                        pbBack.Image = ResizeImage(img, pbBack.Size, false);
                    }

                    Log.AppendLine(string.Format("Final image quality: {0}, contrast: {1}", _iQuality, _iContrast));
                    Log.AppendLine(string.Format("MICR quality: {0}", docStatus.MICRQualityStatus));
                    Log.AppendLine(string.Format("Speckle count: {0}", docStatus.SpecklesRemoved));
                    Log.AppendLine(string.Format("Document skew: {0}", docStatus.Skew));
                    Log.AppendLine(string.Format("Document size: {0}", docStatus.DocSizeInTenths));
                    Log.AppendLine(string.Format("Image file size: {0}", docStatus.CompressedImgSize));

                    // The stored copy is decoded again from the file bytes and scaled to cover 832
                    // by 348 with its aspect kept. ResizeImage then re-encodes it as a quality-35
                    // JPEG. Only the temp file's name is kept, not its path.
                    checkImages.Add(new ScannerImage(UploadType.CheckScan, Path.GetFileName(jpgFileFront),
                        ImageToByte(ResizeImage(ByteToImage(File.ReadAllBytes(jpgFileFront)), new Size(832, 348),
                            true)),
                        _micrData, txtRoutingNum.Text, txtAccountNum.Text, txtCheckNum.Text));
                    checkImages.Add(new ScannerImage(UploadType.CheckScan, Path.GetFileName(jpgFileBack),
                        ImageToByte(ResizeImage(ByteToImage(File.ReadAllBytes(jpgFileBack)), new Size(832, 348),
                            true)),
                        _micrData, txtRoutingNum.Text, txtAccountNum.Text, txtCheckNum.Text));

                    // Each session keeps one front entry, keyed by the session id plus -f, and one
                    // back entry with -b. Removing before adding replaces the entries from an
                    // earlier scan in the same session.
                    Globals.CheckScans.Remove(string.Format("{0}-f", SessionId));
                    Globals.CheckScans.Add(string.Format("{0}-f", SessionId), checkImages[0]);
                    Globals.CheckScans.Remove(string.Format("{0}-b", SessionId));
                    Globals.CheckScans.Add(string.Format("{0}-b", SessionId), checkImages[1]);

                    // A routing number under 5 digits or an account under 3 is reported as an
                    // unread MICR line, and the bank lookup is skipped. The images have still been
                    // stored above.
                    if (txtRoutingNum.Text.Length < 5 || txtAccountNum.Text.Length < 3)
                    {
                        lblMsg.Text = "Unable to read MICR data from check";
                        lblMsg.ForeColor = Color.Red;
                    }
                    else
                    {
                        BankSearch();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends this call without a retry, unlike a negative scanner code.
                // Images or cache entries made before the failure are left in place.
                Log.AppendLine("Error in ProcessDocument: " + ex.Message);
                lblMsg.Text = "Error when processing document";
                lblMsg.ForeColor = Color.Red;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Path.ChangeExtension with null strips the added extension, so X.tmp.jpg becomes
                // X.tmp, the empty file made by GetTempFileName. File.Delete does not throw for a
                // file the scanner never wrote.
                foreach (var file in new[] { tmpFileFront, tmpFileBack, jpgFileFront, jpgFileBack }.Where(f => f != null))
                {
                    File.Delete(file);
                    File.Delete(Path.ChangeExtension(file, null));
                }
            }
        }

        /// <summary>
        /// Each field is parsed in its own try block, so a failure in one does not affect the
        /// others. A field with no match becomes empty, because an unmatched group's Value is
        /// empty. For the MICR text &lt;1001&lt; :123456789: 12345678&lt; the results are check
        /// 1001, routing 123456789 and account 12345678.
        /// </summary>
        private void ParseMicrData(string MicrStr)
        {
            Regex rgx;
            try
            {
                // Routing: 8 or 9 digits between an opening E or colon and a closing colon. The
                // digits of the first match are used.
                rgx = new Regex(@"(?:(?:E|:)([0-9]{8,9})(?::))(?#MICR-Routing # Anywhere)");
                txtRoutingNum.Text = rgx.Match(MicrStr).Groups[1].Value;
                rgx = new Regex("[^0-9]");
                txtRoutingNum.Text = rgx.Replace(txtRoutingNum.Text, "");
            }
            catch (Exception ex)
            {
                txtRoutingNum.Text = string.Empty;
                Log.AppendLine(ex.Message);
            }

            try
            {
                // Check number: digits wrapped in < at the start of the line, optionally after E,
                // or digits after < at the very end. The whole text of the last match is taken,
                // delimiters included, and the non-digit pass below strips them.
                rgx = new Regex(@"(?:^(?:(?:E?<)|(?:[E<]))([0-9]+)(?:<)|(?:<\s*)([0-9]+)$)(?#MICR-Check Number)");
                var MATCH = rgx.Matches(MicrStr);
                if (MATCH.Count > 0) txtCheckNum.Text = MATCH[MATCH.Count - 1].Value;
                rgx = new Regex("[^0-9]");
                txtCheckNum.Text = rgx.Replace(txtCheckNum.Text, "");
            }
            catch (Exception ex)
            {
                txtCheckNum.Text = string.Empty;
                Log.AppendLine(ex.Message);
            }

            try
            {
                // Account: after a colon, optional spaces and an optional <, a run of digits,
                // spaces, = or - that ends at <. In the example above the colon before the routing
                // digits fails, since those digits end at a colon. The run after the closing colon
                // is matched instead.
                rgx = new Regex(@"(?::\s{0,}<?)([0-9= -]+)(?:<)(?#MICR-Account Number)");
                txtAccountNum.Text = rgx.Match(MicrStr).Groups[1].Value.TrimStart();
                rgx = new Regex("[^0-9]");
                txtAccountNum.Text = rgx.Replace(txtAccountNum.Text, "");
            }
            catch (Exception ex)
            {
                txtAccountNum.Text = string.Empty;
                Log.AppendLine(ex.Message);
            }
        }


        private Image ByteToImage(byte[] src)
        {
            // The stream is left open, because an image read with Image.FromStream needs its
            // stream for as long as the image is in use.
            return Image.FromStream(new MemoryStream(src));
        }


        private byte[] ImageToByte(Image image)
        {
            var ms = new MemoryStream();
            // Saves in the image's own format. Images from ResizeImage were decoded from JPEG, so
            // their bytes are JPEG.
            image.Save(ms, image.RawFormat);
            return ms.ToArray();
        }

        /// <summary>
        /// With preserveAspect the image is scaled by the larger of the two ratios, so it covers
        /// newSize and can exceed it on one side. For example, 1000 by 500 into 832 by 348 gives
        /// ratios 0.832 and 0.696, picks 0.832 and yields 832 by 416. The result is re-encoded as a
        /// quality-35 JPEG and decoded from memory. The input image is not disposed here.
        /// </summary>
        private Image ResizeImage(Image image, Size newSize, bool preserveAspect)
        {
            var originalWidth = (decimal) image.Width;
            var originalHeight = (decimal) image.Height;
            int newWidth, newHeight;
            MemoryStream imgInfoMS;
            if (preserveAspect)
            {
                var percentWidth = newSize.Width / originalWidth;
                var percentHeight = newSize.Height / originalHeight;
                var percent = percentWidth < percentHeight ? percentHeight : percentWidth;
                newWidth = (int) Math.Floor(originalWidth * percent);
                newHeight = (int) Math.Floor(originalHeight * percent);
            }
            else
            {
                newWidth = newSize.Width;
                newHeight = newSize.Height;
            }

            using (Image newImage = new Bitmap(newWidth, newHeight))
            {
                using (var gr = Graphics.FromImage(newImage))
                {
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gr.DrawImage(image, 0, 0, newWidth, newHeight);
                }

                // The clone outlives the using block that disposes the drawing bitmap; it is
                // disposed itself after encoding.
                image = (Image) newImage.Clone();
            }

            imgInfoMS = new MemoryStream();
            var jpegEncoder = GetEncoder(ImageFormat.Jpeg);
            var jpegParamsCollection = new EncoderParameters(1);
            jpegParamsCollection.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long) 35);
            image.Save(imgInfoMS, jpegEncoder, jpegParamsCollection);
            image.Dispose();
            // imgInfoMS stays open for the lifetime of the returned image.
            return Image.FromStream(imgInfoMS);
        }

        /// <summary>
        /// Sends one image with the pipe-joined MICR attributes and replaces img.Filename with the
        /// name the service returns. On failure the name is left unchanged, and the error is shown
        /// and logged.
        /// </summary>
        private void UploadImage(ScannerImage img)
        {
            Log.AppendLine("Uploading " + img.Filename + "...");
            lblMsg.Text = "Uploading " + img.Filename + "...";
            try
            {
                var svc = DataServicesHelper.GetDataServicesClient();
                var auth = DataServicesHelper.GetAuthHeader();
                img.Filename = svc.SaveUpload(auth, CompanyId, UserId, SessionId, img.ScanType,
                    string.Join("|",
                        _micrData,
                        txtRoutingNum.Text,
                        txtAccountNum.Text,
                        txtCheckNum.Text), img.ImageData);
            }
            catch (Exception te)
            {
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = "Error uploading " + img.Filename + ", check log for details";
                Log.AppendLine("Error uploading " + img.Filename + ": " + te.Message);
            }
        }

        private void BankSearch()
        {
            Application.DoEvents();
            pbBankSearchIcon.Image = null;
            lblBankSearchMsg.ForeColor = Color.Black;
            lblBankSearchMsg.Text = string.Empty;
            btnSearch.Enabled = false;
            // The lookup below uses the box text, which the user may have edited before pressing
            // Search, so it is trimmed first.
            txtRoutingNum.Text = txtRoutingNum.Text.Trim();
            txtAccountNum.Text = txtAccountNum.Text.Trim();
            txtCheckNum.Text = txtCheckNum.Text.Trim();
            try
            {
                var found = false;
                var svc = DataServicesHelper.GetDataServicesClient();
                var auth = DataServicesHelper.GetAuthHeader();

                // In the chk module the account is checked against the company alone; otherwise
                // CustomerId also takes part in the lookup.
                if (ZenlariaModule == "chk")
                    found = svc.IsValidMakerBankAccount(auth,
                        CompanyId,
                        txtRoutingNum.Text,
                        txtAccountNum.Text);
                else
                    found = svc.IsValidBankAccount(auth,
                        CompanyId,
                        CustomerId,
                        txtRoutingNum.Text,
                        txtAccountNum.Text);

                // Attributes are recorded for the session whether or not an account was found. An
                // exception from this call still goes to the error branch even after a successful
                // lookup.
                svc.Upload_UpdateAttributes(auth, string.Join("|",
                    _micrData,
                    txtRoutingNum.Text.Trim(),
                    txtAccountNum.Text.Trim(),
                    txtCheckNum.Text.Trim()), SessionId);

                if (found)
                {
                    pbBankSearchIcon.Image = Resources.ok;
                    lblBankSearchMsg.Text = "Matching bank account found";
                    lblBankSearchMsg.ForeColor = Color.Green;
                }
                else
                {
                    pbBankSearchIcon.Image = Resources.error;
                    lblBankSearchMsg.Text = "Unable to locate matching bank account for routing/account";
                    lblBankSearchMsg.ForeColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                Log.AppendLine("Bank search error: " + ex.Message);
                pbBankSearchIcon.Image = Resources.error;
                lblBankSearchMsg.Text = "Error running bank search, check log for details";
                lblBankSearchMsg.ForeColor = Color.Red;
            }

            // Runs after success or after a caught exception, so the Search button is re-enabled
            // either way.
            btnSearch.Enabled = true;
        }

        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Returns the first codec whose FormatID equals the format's Guid, or null when there
            // is none.
            return ImageCodecInfo.GetImageDecoders().Where(x => x.FormatID == format.Guid).FirstOrDefault();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BankSearch();
        }

        private void DccCx30Ts240_FormClosed(object sender, FormClosedEventArgs e)
        {
            _doScanLoop = false;
        }

        private void DccCx30Ts240_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The loop is stopped before BUICExit. A retry that resumes after this event's
            // DoEvents then returns at its next check instead of scanning again.
            _doScanLoop = false;
            DccApi.BUICExit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires Load, FormClosing, FormClosed and the click handlers, and
        /// places tbLog hidden at x 519 in the 616-wide client area until ShowLog moves it.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DccCx30Ts240));
            GroupBox1 = new GroupBox();
            btnSearch = new Button();
            txtCheckNum = new TextBox();
            Label3 = new Label();
            txtAccountNum = new TextBox();
            lnkLog = new LinkLabel();
            Label2 = new Label();
            txtRoutingNum = new TextBox();
            lblMsg = new Label();
            Label1 = new Label();
            tbLog = new TextBox();
            pbFront = new PictureBox();
            pbBack = new PictureBox();
            btnProcessCheck = new Button();
            pbBankSearchIcon = new PictureBox();
            lblBankSearchMsg = new Label();
            GroupBox1.SuspendLayout();
            ((ISupportInitialize) pbFront).BeginInit();
            ((ISupportInitialize) pbBack).BeginInit();
            ((ISupportInitialize) pbBankSearchIcon).BeginInit();
            SuspendLayout();
            //
            // GroupBox1
            //
            GroupBox1.Controls.Add(btnSearch);
            GroupBox1.Controls.Add(txtCheckNum);
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Controls.Add(txtAccountNum);
            GroupBox1.Controls.Add(lnkLog);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Controls.Add(txtRoutingNum);
            GroupBox1.Controls.Add(lblMsg);
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Location = new Point(9, 182);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(597, 90);
            GroupBox1.TabIndex = 16;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "MICR Data";
            //
            // btnSearch
            //
            btnSearch.Location = new Point(510, 35);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(75, 23);
            btnSearch.TabIndex = 5;
            btnSearch.Text = "Search";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += btnSearch_Click;
            //
            // txtCheckNum
            //
            txtCheckNum.Location = new Point(342, 37);
            txtCheckNum.Name = "txtCheckNum";
            txtCheckNum.Size = new Size(147, 27);
            txtCheckNum.TabIndex = 4;
            //
            // Label3
            //
            Label3.AutoSize = true;
            Label3.Location = new Point(343, 21);
            Label3.Name = "Label3";
            Label3.Size = new Size(71, 21);
            Label3.TabIndex = 300;
            Label3.Text = "Check #";
            //
            // txtAccountNum
            //
            txtAccountNum.Location = new Point(175, 37);
            txtAccountNum.Name = "txtAccountNum";
            txtAccountNum.Size = new Size(147, 27);
            txtAccountNum.TabIndex = 3;
            //
            // lnkLog
            //
            lnkLog.AutoSize = true;
            lnkLog.Location = new Point(436, 61);
            lnkLog.Name = "lnkLog";
            lnkLog.Size = new Size(81, 21);
            lnkLog.TabIndex = 4;
            lnkLog.TabStop = true;
            lnkLog.Text = "Show Log";
            lnkLog.LinkClicked += lnkLog_LinkClicked;
            //
            // Label2
            //
            Label2.AutoSize = true;
            Label2.Location = new Point(176, 21);
            Label2.Name = "Label2";
            Label2.Size = new Size(87, 21);
            Label2.TabIndex = 200;
            Label2.Text = "Account #";
            //
            // txtRoutingNum
            //
            txtRoutingNum.Location = new Point(6, 37);
            txtRoutingNum.Name = "txtRoutingNum";
            txtRoutingNum.Size = new Size(147, 27);
            txtRoutingNum.TabIndex = 2;
            //
            // lblMsg
            //
            lblMsg.AutoSize = true;
            lblMsg.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMsg.Location = new Point(7, 61);
            lblMsg.Name = "lblMsg";
            lblMsg.Size = new Size(43, 21);
            lblMsg.TabIndex = 2;
            lblMsg.Text = "MSG";
            //
            // Label1
            //
            Label1.AutoSize = true;
            Label1.Location = new Point(7, 21);
            Label1.Name = "Label1";
            Label1.Size = new Size(84, 21);
            Label1.TabIndex = 100;
            Label1.Text = "Routing #";
            //
            // tbLog
            //
            tbLog.Location = new Point(519, 12);
            tbLog.Multiline = true;
            tbLog.Name = "tbLog";
            tbLog.ScrollBars = ScrollBars.Vertical;
            tbLog.Size = new Size(597, 164);
            tbLog.TabIndex = 15;
            tbLog.Visible = false;
            //
            // pbFront
            //
            pbFront.BackColor = SystemColors.ControlDark;
            pbFront.BorderStyle = BorderStyle.FixedSingle;
            pbFront.Location = new Point(12, 12);
            pbFront.Name = "pbFront";
            pbFront.Size = new Size(290, 135);
            pbFront.TabIndex = 10;
            pbFront.TabStop = false;
            //
            // pbBack
            //
            pbBack.BackColor = SystemColors.ControlDark;
            pbBack.BorderStyle = BorderStyle.FixedSingle;
            pbBack.Location = new Point(316, 12);
            pbBack.Name = "pbBack";
            pbBack.Size = new Size(290, 135);
            pbBack.TabIndex = 12;
            pbBack.TabStop = false;
            //
            // btnProcessCheck
            //
            btnProcessCheck.BackColor = SystemColors.ControlLight;
            btnProcessCheck.Location = new Point(209, 153);
            btnProcessCheck.Name = "btnProcessCheck";
            btnProcessCheck.Size = new Size(111, 23);
            btnProcessCheck.TabIndex = 11;
            btnProcessCheck.TabStop = false;
            btnProcessCheck.Text = "Process Check";
            btnProcessCheck.UseVisualStyleBackColor = false;
            btnProcessCheck.Visible = false;
            btnProcessCheck.Click += btnProcessCheck_Click;
            //
            // pbBankSearchIcon
            //
            pbBankSearchIcon.Location = new Point(9, 279);
            pbBankSearchIcon.Name = "pbBankSearchIcon";
            pbBankSearchIcon.Size = new Size(62, 50);
            pbBankSearchIcon.TabIndex = 17;
            pbBankSearchIcon.TabStop = false;
            //
            // lblBankSearchMsg
            //
            lblBankSearchMsg.AutoSize = true;
            lblBankSearchMsg.Location = new Point(78, 295);
            lblBankSearchMsg.Name = "lblBankSearchMsg";
            lblBankSearchMsg.Size = new Size(0, 21);
            lblBankSearchMsg.TabIndex = 18;
            //
            // DccCx30Ts240
            //
            AutoScaleDimensions = new SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(616, 339);
            Controls.Add(lblBankSearchMsg);
            Controls.Add(pbBankSearchIcon);
            Controls.Add(GroupBox1);
            Controls.Add(tbLog);
            Controls.Add(pbFront);
            Controls.Add(pbBack);
            Controls.Add(btnProcessCheck);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon) resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DccCx30Ts240";
            Text = "DCC CS30 TS240";
            FormClosing += DccCx30Ts240_FormClosing;
            FormClosed += DccCx30Ts240_FormClosed;
            Load += DccCx30Ts240_Load;
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ((ISupportInitialize) pbFront).EndInit();
            ((ISupportInitialize) pbBack).EndInit();
            ((ISupportInitialize) pbBankSearchIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private enum DeviceState : short
        {
            Unknown = 0,
            Open = 1,
            Closed = 2
        }
    }
}
