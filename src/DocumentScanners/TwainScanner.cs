/*
 * Runs a scanner window that acquires pages from a TWAIN source picked in a list, previews them,
 * and hands the result to shared program state. Loading fills the option lists and the source
 * list. The Scan button drives Acquire, which writes either a multipage PDF or, for the "ID Card"
 * paper size, a single JPEG to a random temporary file. The file name and the IsImage flag set
 * there are read later by LoadPDF, the rotate handlers and UploadDocument, so a scan must come
 * before those can act. Upload stores the bytes in Globals.DocumentScans under the session id and
 * closes the form, whose close handler shuts the TWAIN layer down.
 */
using System;
using System.IO;
using System.Windows.Forms;
using O2S.Components.PDFView4NET;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using RaltaLix.Common;
using System.Text.RegularExpressions;

namespace RaltaLix.DocumentScanners
{
    public partial class TwainScanner : ZenlariaForm
    {
        /// <summary>
        /// Path of the temporary file from the latest scan. Set by Acquire and read by LoadPDF, the
        /// image preview and UploadDocument, which stores its file name.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Running diagnostic text. It only reaches tbLog when ShowLog copies it, so lines added
        /// later appear on the next ShowLog.
        /// </summary>
        private readonly StringBuilder Log = new StringBuilder();
        /// <summary>
        /// True when the last scan produced a single JPEG rather than a PDF. It decides which
        /// preview control is visible.
        /// </summary>
        private bool IsImage;

        public TwainScanner()
        {
            InitializeComponent();
        }

        private void TwainScanner_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including the one UploadDocument triggers.
            Common.EzTwain.Shutdown();
        }

        private void TwainScanner_Load(object sender, EventArgs e)
        {
            // Closes other open forms of this type, passing this form's InstanceId, before any
            // setup.
            Program.CloseForms(GetType(), InstanceId);

            Common.EzTwain.UniversalLicense("EZTWAIN_LICENSEE_PLACEHOLDER", 0);

            pdfDoc.SerialNumber = "PDFVIEW4NET_SERIAL_PLACEHOLDER";
            pdfPageView.Enabled = false;


            // Version, identity and service URL are appended first, so any shown log starts with
            // them.
            Log.AppendLine("v:" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            Log.AppendLine(string.Format("ezt: v{0} b{1}", EzTwain.EasyVersion(), EzTwain.EasyBuild()));
            Log.AppendLine("CompanyId: " + CompanyId.ToString());
            Log.AppendLine("UserId: " + UserId.ToString());
            Log.AppendLine("SessionId: " + SessionId.ToString("B"));
            Log.AppendLine("Svc URL: " + Globals.DataServicesSoapUrl);

            // Minimizing, showing, activating and then restoring with DoEvents puts the window on
            // screen and lets it paint before InitScanner enumerates sources.
            WindowState = FormWindowState.Minimized;
            pbScan.Visible = false;
            pdfPageView.Visible = false;

            lblRotateCCW.Enabled = false;
            lblRotateCW.Enabled = false;

            Show();
            Activate();
            WindowState = FormWindowState.Normal;
            Application.DoEvents();

            // Items are KeyValuePair<string, int>, and Acquire casts SelectedItem back to that
            // type to read Value as the paper size code, so new entries must keep that type.
            // Choosing the entry with 53 switches Acquire to JPEG output.
            cboPaperSize.DisplayMember = "key";
            cboPaperSize.ValueMember = "value";
            cboPaperSize.Items.Add(new KeyValuePair<string, int>("Auto", 0));
            cboPaperSize.Items.Add(new KeyValuePair<string, int>("Letter", 3)); // PaperSizeLetter
            cboPaperSize.Items.Add(new KeyValuePair<string, int>("Legal", 4)); // PaperSizeLegal
            cboPaperSize.Items.Add(new KeyValuePair<string, int>("ID Card", 53));
            cboPaperSize.SelectedIndex = 0;

            // FindString returns the first item that begins with "150". Acquire parses the
            // selected item as the resolution.
            cboResolution.SelectedIndex = cboResolution.FindString("150");

            InitScanner();
        }

        /// <summary>
        /// Fills cboSrc with the TWAIN source names and preselects the default source. Both upload
        /// buttons stay off until a scan produces something.
        /// </summary>
        private void InitScanner()
        {
            btnUpload.Enabled = false;
            btnUploadTop.Enabled = false;

            // GetSourceList starts the enumeration that NextSourceName walks. The loop stops at
            // the first null or empty name.
            var hasSources = EzTwain.GetSourceList();
            var defSrcName = EzTwain.DefaultSourceName();
            var name = string.Empty;
            while (true)
            {
                name = EzTwain.NextSourceName();
                if (string.IsNullOrEmpty(name))
                    break;
                // Names beginning with "WIA" are left out of the list.
                if (Regex.IsMatch(name, @"^WIA"))
                    continue;

                cboSrc.Items.Add(name);

                if (name == defSrcName)
                    cboSrc.SelectedIndex = cboSrc.Items.IndexOf(name);
            }
            // With no sources, the log opens over the preview area and Scan is disabled.
            if (!hasSources)
            {
                Log.AppendLine("Unable to locate compatible TWAIN device");
                ShowLog();
                btnScan.Enabled = false;
            }
        }

        /// <summary>
        /// Runs one scan with the form's options inside the click handler, then shows the result.
        /// Upload and rotation are enabled only if something was produced. hideScannerUI goes to
        /// SetHideUI.
        /// </summary>
        private void Acquire(bool hideScannerUI)
        {
            var paperSize = ((KeyValuePair<string, int>)cboPaperSize.SelectedItem).Value;
            IsImage = paperSize == 53;
            var srcName = cboSrc.Text;
            // Path.GetRandomFileName already contains a dot, so the result has two. For example, a
            // random name "abc12.xyz" gives "<temp>abc12.xyz.pdf".
            FileName = Path.GetTempPath() + Path.GetRandomFileName() + "." + (IsImage ? "jpg" : "pdf");

            Log.AppendLine("Scanning to " + FileName);
            pbScan.Visible = IsImage;
            pdfPageView.Visible = !IsImage;

            EzTwain.LogFile(1);
            EzTwain.SetHideUI(hideScannerUI);
            EzTwain.SetFileAppendFlag(false);

            // open the selected source
            if (EzTwain.OpenSource(srcName))
            {
                Log.AppendLine(srcName + " opened");

                // enable duplex scanning (if paper is appropriately loaded into ADF)
                EzTwain.EnableDuplex(chkBothSides.Checked);

                // Select color or gray (can be B&W, RGB, or 256 shades of gray) - 0 = B&W, 1 = Gray, 2 = RGB
                EzTwain.SetPixelType(1);

                // Select depth. 8 = 256 Grays
                EzTwain.SetBitDepth(8);

                // Select resolution (100 is good for grayscale, 200-300 is good for black/white)
                EzTwain.SetResolution(int.Parse(cboResolution.SelectedItem.ToString()));

                // enable auto deskewing
                EzTwain.SetAutoDeskew(1);

                // set scanner to transfer unlimited pages (only if paper is loaded into ADF to trigger the transfer)
                EzTwain.SetXferCount(-1);

                // enable auto scanning of all pages in ADF
                // when enabled, the user does not need to click Scan on Scanners interface multiple times
                EzTwain.SetAutoScan(true);


                EzTwain.ResetImageLayout();

                //Set paper size
                EzTwain.SetPaperSize(paperSize);


                IntPtr image;
                // now acquire the image (or images)
                if (!IsImage)
                {
                    // set pdf to scan mulitple transfers
                    EzTwain.SetMultiTransfer(true);
                    // Each DIB acquired in the loop becomes one page of the file opened here.
                    // EndMultipageFile after the loop completes it.
                    EzTwain.BeginMultipageFile(FileName);
                    // The loop repeats while the TWAIN state is 6 or more, meaning a transfer is
                    // still pending, and stops early when Acquire returns no image. Every DIB is
                    // freed right after it is written.
                    do
                    {
                        Log.AppendLine("begin acquire");
                        image = EzTwain.Acquire(Handle);
                        if (image == IntPtr.Zero)
                            break;
                        Log.AppendLine("end acquire");

                        Application.DoEvents();

                        EzTwain.DibWritePage(image);
                        EzTwain.DIB_Free(image);
                    } while (EzTwain.State() >= 6);
                    EzTwain.EndMultipageFile();
                }
                else
                {
                    // Only one Acquire call is made in this branch, so only one image is saved.
                    image = EzTwain.Acquire(Handle);
                    if (image != IntPtr.Zero)
                    {
                        EzTwain.DIB_WriteToFilename(image, FileName);
                        EzTwain.DIB_Free(image);
                    }
                }

                // close the data source
                EzTwain.CloseSource();

                // close down the Twain framework
                EzTwain.Shutdown();

                // Processes pending window messages before the result is loaded into the preview.
                Application.DoEvents();

                if (!IsImage)
                    LoadPDF();
                else
                {
                    try
                    {
                        // The loaded bitmap is disposed when the using ends, which releases the
                        // lock Image.FromFile holds on the file.
                        using (var bmp = Image.FromFile(FileName))
                        {
                            pbScan.Image = bmp.ResizeImage(new Size(350, 125), true);
                        }
                        var len = new FileInfo(FileName).Length;
                        lblSize.Text = HumanSize(len);
                    }
                    catch (Exception ex)
                    {
                        // With no image there is nothing to upload or rotate: the preview is
                        // cleared and those controls stay off below.
                        Log.AppendLine("Error laoding image: " + ex.Message);
                        pbScan.Image = null;
                    }
                }
                // For a PDF this is true however LoadPDF went. For a JPEG it needs a preview image
                // to have been set.
                var scanned = !IsImage || pbScan.Image != null;
                btnUpload.Enabled = scanned;
                btnUploadTop.Enabled = scanned;
                lblRotateCW.Enabled = scanned;
                lblRotateCCW.Enabled = scanned;
            }
            else
            {
                Log.AppendLine("Unable to open " + srcName);
            }

            // check for error after closing Source
            if (EzTwain.LastErrorCode() != 0)
            {
                Log.AppendLine($"TWAIN error #{EzTwain.LastErrorCode()}: {EzTwain.LastErrorText()}");
                EzTwain.ReportLastError("Unable to scan");
            }
        }

        /// <summary>
        /// Points the viewer at the scanned file and fills the page count and size labels. Files
        /// over 16777216 bytes (16 MB) turn the size red and show a warning, but the upload buttons
        /// are not changed here.
        /// </summary>
        private void LoadPDF()
        {
            try
            {
                pdfDoc.FilePath = FileName;
                pdfPageView.Enabled = true;
                pdfPageView.PageDisplayLayout = PDFPageDisplayLayout.TwoPages;
                lblPages.Text = pdfDoc.PageCount.ToString();
                var len = new FileInfo(FileName).Length;
                lblSize.Text = HumanSize(len);
                if (len > 16777216)
                {
                    lblSize.ForeColor = Color.Red;
                    MessageBox.Show("File size is too large to upload");
                }
                else
                {
                    lblSize.ForeColor = Color.Black;
                }
            }
            catch (InvalidDocumentException)
            {
                MessageBox.Show("The document has no pages", "Error previewing document");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error previewing document");
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            UploadDocument();
        }

        private void btnUploadTop_Click(object sender, EventArgs e)
        {
            UploadDocument();
        }

        /// <summary>
        /// Takes the preview image when it is showing; otherwise it saves the viewer's PDF document
        /// into memory. Any earlier entry for this session id is removed before the new one is
        /// added, so one scan per session is kept.
        /// </summary>
        private void UploadDocument()
        {
            byte[] org;
            if (pbScan.Visible && pbScan.Image != null)
            {
                org = Utility.ImageToByte(pbScan.Image);
            }
            else
            {
                using (var ms = new MemoryStream())
                {
                    pdfDoc.Save(ms);
                    org = ms.ToArray();
                }
            }
            Globals.DocumentScans.Remove($"{SessionId}");

            // Stores the bytes with a UTC time stamp and only the file's name, without its
            // temporary folder.
            Globals.DocumentScans.Add($"{SessionId}", new DocumentScan { CreatedDate = DateTime.UtcNow, DocumentData = org, FileName = Path.GetFileName(FileName) });
            Close();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The caption goes back to "Scan" after Acquire returns. This branch therefore runs
            // only for a click handled while Acquire is still running, such as during its DoEvents
            // calls, and it only restores the caption.
            if (btnScan.Text == "Cancel")
            {
                btnScan.Text = "Scan";
            }
            else
            {
                btnScan.Text = "Cancel";
                Acquire(!chkShowUi.Checked);
                btnScan.Text = "Scan";
            }
        }

        /// <summary>
        /// Lays tbLog over the preview area. pdfPageView's position is relative to gbScanResult, so
        /// the group box offset is added. Then the current log text is copied in.
        /// </summary>
        private void ShowLog()
        {
            lnkLog.Text = "Hide Log";
            tbLog.Size = pdfPageView.Size;
            tbLog.Top = gbScanResult.Top + pdfPageView.Top;
            tbLog.Left = gbScanResult.Left + pdfPageView.Left;
            tbLog.Visible = true;
            tbLog.Text = Log.ToString();
            tbLog.BringToFront();
        }
        private void lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (tbLog.Visible)
            {
                lnkLog.Text = "Show Log";
                tbLog.Visible = false;
            }
            else
            {
                ShowLog();
            }
        }

        /// <summary>
        /// Turns a byte count into text with at most two decimals and a K, M, G or T suffix. Zero
        /// or negative input gives "0B".
        /// </summary>
        private string HumanSize(double fileSize)
        {
            if (fileSize <= 0)
            {
                return "0B";
            }

            fileSize = Math.Log(fileSize) / Math.Log(1024);
            var p = Math.Floor(fileSize);
            var s = Math.Round(Math.Pow(1024, fileSize - p) * 100) / 100;
            // p is the power of 1024 and s is the rounded mantissa. For 1536, log1024 is about
            // 1.058, p = 1, s = 1.5 and Substring(1, 1) = "K", giving "1.5KB". For 500, p = 0,
            // Substring(1, 0) is empty, and the result is "500B".
            return s + " KMGT".Substring((p < 1) ? 1 : (int)p, (int)Math.Min(1, p)) + "B";
        }


        /// <summary>
        /// Rotates the JPEG preview in place. Otherwise it adds 90 degrees to the shown PDF page's
        /// rotation, and 270 + 90 = 360 wraps to 0.
        /// </summary>
        private void lblRotateCW_Click(object sender, EventArgs e)
        {
            if (pbScan.Visible && pbScan.Image != null)
            {
                pbScan.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                pbScan.Refresh();
            }
            else
            {
                var r = (int)pdfDoc.Pages[pdfPageView.PageNumber].Rotation;
                r += 90; // clockwise
                if (r >= 360)
                    r = 0;
                pdfDoc.Pages[pdfPageView.PageNumber].Rotation = (PDFPageRotation)r;
            }
        }

        /// <summary>
        /// Counter-clockwise version of the handler above: for a PDF page, 0 - 90 = -90 wraps to
        /// 270.
        /// </summary>
        private void lblRotateCCW_Click(object sender, EventArgs e)
        {
            if (pbScan.Visible && pbScan.Image != null)
            {
                pbScan.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                pbScan.Refresh();
            }
            else
            {
                var r = (int)pdfDoc.Pages[pdfPageView.PageNumber].Rotation;
                r -= 90; // counter clockwise
                if (r < 0)
                    r = 270;
                pdfDoc.Pages[pdfPageView.PageNumber].Rotation = (PDFPageRotation)r;
            }
        }
    }
}
