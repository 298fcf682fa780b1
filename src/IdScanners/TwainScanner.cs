/*
 * Scans an ID card from a TWAIN scanner into a temporary JPEG, shows a small preview and stores
 * the full image bytes for the current session in Globals.IdScans. On load the form writes
 * diagnostic lines to an in-memory log, then InitScanner picks a TWAIN source from the configured
 * DeviceName and records whether the scan must be rotated. Each Process ID click runs Acquire,
 * which drives EzTwain through open, configure, a page loop and close. The log text box can be
 * toggled over the preview to show what happened.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaLix.Common;
using RaltaLix.ZenlariaDataServices;

namespace RaltaLix.IdScanners
{
	public partial class TwainScanner : ZenlariaForm
	{
		private const int EzTwainLicenseKey = 0; // license key placeholder

		/// <summary>
		/// Diagnostic text collected across load, device selection and every scan; ShowLog copies
		/// it into tbLog only when called, so the box shows a snapshot rather than live output.
		/// </summary>
		private readonly StringBuilder Log = new StringBuilder();
		/// <summary>
		/// Set by each Acquire to a new random temp path, so a rescan never overwrites an earlier
		/// file.
		/// </summary>
		private string FileName;
		private string TwainDeviceName;
		/// <summary>
		/// Set only for the Epson sources matched in InitScanner; Acquire then rotates the saved
		/// file by 270 degrees.
		/// </summary>
		private bool FlipImage;

		public TwainScanner()
		{
			InitializeComponent();
		}

		private void TwainScanner_FormClosed(object sender, FormClosedEventArgs e)
		{
			EzTwain.Shutdown();
		}

		private void TwainScanner_Load(object sender, EventArgs e)
		{
			Program.CloseForms(GetType(), InstanceId);

			#region Load TWAIN device
			EzTwain.UniversalLicense("norvoVio_Solutions_INC", EzTwainLicenseKey);

			Log.AppendLine("v:" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
			Log.AppendLine(string.Format("ezt: v{0} b{1}", EzTwain.EasyVersion(), EzTwain.EasyBuild()));
			Log.AppendLine("CompanyId: " + CompanyId.ToString());
			Log.AppendLine("UserId: " + UserId.ToString());
			Log.AppendLine("SessionId: " + SessionId.ToString("B"));
			Log.AppendLine("Device: " + DeviceName);
			Log.AppendLine("Svc URL: " + Globals.DataServicesSoapUrl);
			#endregion

			lblMsg.Text = string.Empty;
			WindowState = FormWindowState.Minimized;
			Show();
			Activate();
			WindowState = FormWindowState.Normal;
			// Pending window messages are processed here so the form is shown before InitScanner
			// enumerates TWAIN sources.
			Application.DoEvents();

			InitScanner();
		}

		private void InitScanner()
		{
			EzTwain.GetSourceList();
			string name;
			// Walks the source list until NextSourceName returns null or empty, or until a source
			// matches the configured device.
			while (!string.IsNullOrEmpty(name = EzTwain.NextSourceName()))
			{
				// Source names starting with WIA are skipped.
				if (Regex.IsMatch(name, "^WIA"))
				{
					continue;
				}
				// DeviceName is lower-cased for comparison, but the TWAIN source name must match
				// exactly, e.g. "ds320" with "EPSON DS-320".
				if ((DeviceName.ToLower() == "ss800nr") && (name == "ScanShell 800NR"))
				{
					TwainDeviceName = name;
					break;
				}
				else if ((DeviceName.ToLower() == "ds320") && (name == "EPSON DS-320"))
				{
					TwainDeviceName = name;
					FlipImage = true;
					break;
				}
				else if ((DeviceName.ToLower() == "gts50") && (name == "EPSON GT-S50"))
				{
					TwainDeviceName = name;
					FlipImage = true;
					break;
				}
				else if ((DeviceName.ToLower() == "ds510") && (name == "EPSON DS-510"))
				{
					TwainDeviceName = name;
					FlipImage = true;
					break;
				}
				else if ((DeviceName.ToLower() == "ds410") && (name == "EPSON DS-410"))
				{
					TwainDeviceName = name;
					FlipImage = true;
					break;
				}
			}
			// No configured device matched, so the driver's default source is used instead.
			if (string.IsNullOrEmpty(TwainDeviceName))
			{
				TwainDeviceName = EzTwain.DefaultSourceName();
			}
			if (string.IsNullOrEmpty(TwainDeviceName))
			{
				Log.AppendLine("Unable to locate compatible TWAIN device");
				ShowLog();
				// With no source, scanning is turned off for the life of the form; only this path
				// disables the button.
				btnProcessId.Enabled = false;
				return;
			}
			Log.AppendLine("Using device: " + TwainDeviceName);
		}

		private void Acquire(bool hideScannerUI)
		{
			string device = TwainDeviceName;
			FileName = Path.GetTempPath() + Path.GetRandomFileName() + ".jpg";
			Log.AppendLine("Scanning to " + FileName);

			EzTwain.LogFile(1);
			EzTwain.SetHideUI(hideScannerUI);
			EzTwain.SetFileAppendFlag(false);

			// All TWAIN settings below are applied only after the source opens successfully.
			if (EzTwain.OpenSource(device))
			{
				Log.AppendLine(device + " opened");

				// scanner control

				EzTwain.EnableDuplex(false);
				EzTwain.SelectFeeder(true);
				EzTwain.SetPixelType(1); // Grayscale
				EzTwain.SetBitDepth(8);
				EzTwain.SetXferCount(-1); // # pages (-1 for all)
				EzTwain.SetAutoScan(true); // auto feed
				EzTwain.SetMultiTransfer(true); // Multipage

				// Must come before the acquire loop, so that each DibWritePage adds a page to this
				// file.
				EzTwain.BeginMultipageFile(FileName); // This is the key command.
				if (DeviceName.ToLower() == "ss800nr")
				{
					EzTwain.SetResolution(200);
				}
				else
				{
					EzTwain.SetResolution(225);
					EzTwain.SetPaperSize(53);
				}

				// Each pass transfers one page; the loop ends when Acquire returns no image or the
				// TWAIN state drops below 6 (transfer ready).
				do
				{
					Log.AppendLine("begin acquire");
					IntPtr handle = EzTwain.Acquire(Handle);
					if (handle == IntPtr.Zero)
					{
						break;
					}
					else
					{
						Log.AppendLine("end acquire");
						Application.DoEvents(); // give chance for events to update
						EzTwain.DibWritePage(handle);
						// Each DIB handle is freed right after it is written.
						EzTwain.DIB_Free(handle);
					}
				}
				while (EzTwain.State() >= 6);
				EzTwain.EndMultipageFile(); // This is what creates the file.
				EzTwain.CloseSource();
				EzTwain.Shutdown();
				Application.DoEvents();
				if (File.Exists(FileName))
				{
					if (FlipImage)
					{
						// The bytes are read into memory first so that the same path can be
						// overwritten by Save.
						using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(FileName))))
						{
							img.RotateFlip(RotateFlipType.Rotate270FlipNone);
							img.Save(FileName);
						}
					}
					using (var img = Image.FromFile(FileName))
						pbIdScan.Image = ResizeImage(img, pbIdScan.Size, false);
					// Any earlier scan stored under this session's key is removed first, so a
					// second scan replaces the first.
					Globals.IdScans.Remove($"{SessionId}-id");
					Globals.IdScans.Add(
						$"{SessionId}-id",
						new ScannerImage
						{
							CreatedDate = DateTime.UtcNow,
							ImageData = File.ReadAllBytes(FileName),
							Filename = Path.GetFileName(FileName),
							ScanType = UploadType.IdScan,
						});
				}
			}
			else
			{
				Log.AppendLine("Unable to open " + device);
			}
			if (EzTwain.LastErrorCode() != 0) // log last message, if we got one
			{
				Log.AppendLine(string.Format("TWAIN error #{0}: {1}", EzTwain.LastErrorCode(), EzTwain.LastErrorText()));
				EzTwain.ReportLastError("Unable to scan");
			}
		}

		/// <summary>
		/// When preserveAspect is set, the larger of the two scale ratios is used, so the result
		/// covers the target box: 1000x500 into 248x135 gives ratios 0.248 and 0.27, hence 270x135.
		/// Otherwise the image is stretched to newSize.
		/// </summary>
		private Image ResizeImage(Image image, Size newSize, bool preserveAspect)
		{
			decimal originalWidth = image.Width;
			decimal originalHeight = image.Height;

			int newWidth;
			int newHeight;

			if (preserveAspect)
			{
				decimal percentWidth = newSize.Width / originalWidth;
				decimal percentHeight = newSize.Height / originalHeight;
				decimal percent = percentWidth < percentHeight ? percentHeight : percentWidth;
				newWidth = (int)Math.Floor(originalWidth * percent);
				newHeight = (int)Math.Floor(originalHeight * percent);
			}
			else
			{
				newWidth = newSize.Width;
				newHeight = newSize.Height;
			}

			using (Image newImage = new Bitmap(newWidth, newHeight))
			{
				using (Graphics gfx = Graphics.FromImage(newImage))
				{
					gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
					gfx.DrawImage(image, 0, 0, newWidth, newHeight);
				}

				// A clone is kept because newImage is disposed when the using block ends.
				image = (Image)newImage.Clone();
			}
			MemoryStream outStream = new MemoryStream();
			ImageCodecInfo jpegCodec = GetEncoder(ImageFormat.Jpeg);
			EncoderParameters encoderParams = new EncoderParameters(1);
			// The preview is re-encoded as JPEG at quality 35.
			encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 35L);
			image.Save(outStream, jpegCodec, encoderParams);
			image.Dispose();

			// outStream is left open because an image from Image.FromStream needs its stream for
			// as long as the image is used.
			return Image.FromStream(outStream);
		}

		private ImageCodecInfo GetEncoder(ImageFormat format)
		{
			return ImageCodecInfo.GetImageDecoders().Where(x => x.FormatID == format.Guid).FirstOrDefault();
		}

		private void ShowLog()
		{
			lnkLog.Text = "Hide Log";
			// The log box is laid exactly over the preview picture and brought in front of it.
			tbLog.Size = pbIdScan.Size;
			tbLog.Top = pbIdScan.Top;
			tbLog.Left = pbIdScan.Left;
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
				return;
			}
			ShowLog();
		}

		private void btnProcessId_Click(object sender, EventArgs e)
		{
			// The text reads "Cancel" only while Acquire runs; Acquire(true) hides the scanner
			// driver's own dialog.
			if (btnProcessId.Text == "Cancel")
			{
				btnProcessId.Text = "Process ID";
			}
			else
			{
				btnProcessId.Text = "Cancel";
				Acquire(true);
				btnProcessId.Text = "Process ID";
			}
			btnProcessId.Enabled = true;
		}
	}
}
