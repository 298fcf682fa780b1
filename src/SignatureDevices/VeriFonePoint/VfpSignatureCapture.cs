/*
 * Runs signature capture as soon as the form loads, blocking the UI thread and calling
 * Application.DoEvents to keep it painted. GetSigningAreas fetches the screen list from the data
 * service into _signingAreas. CaptureSignatures then opens the device and captures each Signature
 * or Initials screen, storing the decoded image or a decline flag on that same list, which
 * UploadSignatureData posts back. Every step writes its diagnostics to Log, and ShowLog swaps the
 * display controls for that text whenever capture or upload fails.
 */
#region
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Flurl.Http;
using RaltaLix.Common;
#endregion

namespace RaltaLix.SignatureDevices.VeriFonePoint
{
	public partial class VfpSignatureCapture : ZenlariaForm
	{
		/// <summary>
		/// Filled by GetSigningAreas, changed in place during capture (SignatureData, IsDeclined),
		/// then posted whole by UploadSignatureData.
		/// </summary>
		private List<SigningArea> _signingAreas;
		internal PictureBox pbSignature;
		internal GroupBox gbDisplay;
		internal TextBox tbLog;
		/// <summary>
		/// Only reaches the screen when ShowLog copies it into tbLog, so lines appended afterwards
		/// stay hidden until ShowLog runs again.
		/// </summary>
		readonly StringBuilder Log = new StringBuilder();
		internal LinkLabel lnkLog;
		TextBox txtDisplay;

		public VfpSignatureCapture()
		{
			try
			{
		        InitializeComponent();
			}
			catch (Exception ex)
			{
			    Globals.MainForm.Log("Error in InitializeComponent: " + ex.Message);
			}
		}

		void VfpSignatureCapture_Load(object sender, EventArgs e)
		{
			Program.CloseForms(GetType(), InstanceId);
			Log.AppendLine("v:" + Assembly.GetExecutingAssembly().GetName().Version);
            Log.AppendLine("CompanyId: " + CompanyId);
			Log.AppendLine("UserId: " + UserId);
			Log.AppendLine("SessionId: " + SessionId.ToString("B"));
			Log.AppendLine("Svc URL: " +Globals.DataServicesHttpUrl);
            // Minimizing, showing, activating and restoring, then pumping messages, brings the
            // window to the front and paints it before the blocking capture starts.
            WindowState = FormWindowState.Minimized;
			Show();
			Activate();
			WindowState = FormWindowState.Normal;
			System.Windows.Forms.Application.DoEvents();
			// do the dirty
			if (!CaptureSignatures()) ShowLog();
		}

		bool CaptureSignatures()
		{
			// Set false on any failure; it decides whether the upload runs in finally and whether
			// Load shows the log.
			var ret = true;
			using (var device = new VeriFoneSignature(CompanyId, StoreId))
			{
				try
				{
					device.InitializeDeviceData();
					System.Windows.Forms.Application.DoEvents();
					// Null means the service call failed. The early return still passes through
					// finally, but ret is already false, so nothing is uploaded. An empty list is
					// not null, so it opens the device, loops zero times and uploads the empty
					// list.
					_signingAreas = GetSigningAreas();
					if (_signingAreas == null)
					{
						Log.AppendLine("No signing areas found");
						return ret = false;
					}

					var returnSignature = device.OpenDevice();
					if (!returnSignature)
						throw new Exception("Unable to open device");

					foreach (var signingArea in _signingAreas)
					{
						Application.DoEvents();

						// Only Signature and Initials screens touch the device; other screen types
						// are skipped.
						switch (signingArea.ScreenType)
						{
							case SignatureScreenType.Signature:
							case SignatureScreenType.Initials:

                                // added to handle VeriFone not responding during the signature display
							    var i = 1;
							    bool timeout;
							    string returnValue;
							    do
							    {
							        txtDisplay.Clear();
							        timeout = false;
							        returnValue = string.Empty;
							        try
							        {
							            txtDisplay.Text = signingArea.PointOfSaleDisplayText;
							            Application.DoEvents();

							            returnValue = device.CaptureSignature(signingArea.SignatureDeviceDisplayText);
							        }
							        catch (IOException ex)
							        {
							            // Only a socket timeout wrapped in an IOException is
							            // retried; any other IOException goes to the outer catch.
							            var innerEx = ex.InnerException as SocketException;
							            if (innerEx != null && innerEx.SocketErrorCode == SocketError.TimedOut)
							            {
							                timeout = true;
							            }
							            else
							                throw;
							        }
                                    // try 3 times
							        if (timeout)
							        {
							            i++;
							            Thread.Sleep(7000);
							        }
							    } while (timeout && i <= 3);

							    if (string.IsNullOrEmpty(returnValue))
							    {
							        throw new Exception("No signature data from device for screen '" + signingArea.ScreenName +
							                            "'.");
							    }
							    // The case-insensitive "DECLINE" reply marks the screen declined.
							    // On a VoidLoan screen it aborts the whole capture, so ret becomes
							    // false and nothing is uploaded.
							    if (returnValue.ToUpperInvariant() == "DECLINE")
							    {
							        signingArea.IsDeclined = true;
							        if (signingArea.ScreenAction == SignatureScreenActionType.VoidLoan)
							            throw new Exception("Acceptance of '" + signingArea.ScreenName +
							                                "' is requied, loan will be withdrawn/voided");
							    }
							    else
							    {
							        // Any other reply is read as Base64; text that is not valid
							        // Base64 throws and ends the capture.
							        signingArea.SignatureData = Convert.FromBase64String(returnValue);
							        DisplaySignatureImage(signingArea);
							        Application.DoEvents();
							    }

                                break;
						}
					}
					// Reached only when every screen succeeded; on an exception this is skipped
					// and the using block just disposes the device.
					device.CloseDevice();
                    Application.DoEvents();
				}
				catch (Exception ex)
				{
					ret = false;
					Log.AppendLine("Error capturing signatures: " + ex.Message);
				}
				finally
				{
					try
					{
						// Attempted whatever the outcome; its own failure is logged without
						// changing ret.
						device.UpdateTransactionCounter();
					}
					catch (Exception ex)
					{
						Log.AppendLine("Error updating device counter: " + ex.Message);
					}
					if (ret) UploadSignatureData();
				}
			}
			return ret;
		}

		void DisplaySignatureImage(SigningArea signingArea)
		{
			try
			{
				using (var msSignature = new MemoryStream(signingArea.SignatureData))
				using (var image = Image.FromStream(msSignature))
				{
					// Copying into a new Bitmap frees the image from the stream that is disposed
					// right after; the previous image is disposed first.
					pbSignature.Image?.Dispose();
					pbSignature.Image = new Bitmap(image);
				}
			}
			catch (Exception ex)
			{
				Log.AppendLine("Error displaying signature image: " + ex.Message);
			}
		}

		void UploadSignatureData()
		{
			// so we can upload it to the web server to render as a pdf
			try
			{
				// Result blocks the UI thread until the service answers. The body is the JSON of
				// _signingAreas, including the captured data.
				var ret = Globals.DataServicesHttpUrl
					.WithHeader("un", "YOUR_SERVICE_USER")
					.WithHeader("pw", "YOUR_SERVICE_PASSWORD")
					.SetQueryParams(new
					{
						proc = "savesigdata",
                        CompanyId,
						UserId,
						CustomerId,
						HdrId,
						TransId,
						SessionId
					})
					.PostJsonAsync(_signingAreas)
					.ReceiveString().Result;
				Log.AppendLine("Signature data saved: " + ret);
				Globals.Events.Add(new VphEvent
				{
					SessionId = SessionId,
					EventDateTime = DateTime.UtcNow,
					EventType = VphEventType.SignatureCaptureComplete,
					EventData = ret
				});
			}
			catch (Exception ex)
			{
				while (ex.InnerException != null) ex = ex.InnerException;
				// Result wraps failures, so the innermost message is logged. The log is shown
				// here, but CaptureSignatures still returns true.
				Log.AppendLine("Error saving signature data: " + ex.Message);
				ShowLog();
			}
		}

		List<SigningArea> GetSigningAreas()
		{
			List<SigningArea> ret = null;
			try
			{
				// If the response deserializes to null, ToList throws, and the catch below leaves
				// ret null.
				ret = Globals.DataServicesHttpUrl
					.WithHeader("un", "YOUR_SERVICE_USER")
					.WithHeader("pw", "YOUR_SERVICE_PASSWORD")
					.SetQueryParams(new
					{
						proc = "getscreens",
                        CompanyId,
						UserId,
						CustomerId,
						HdrId,
						TransId,
						SessionId
					})
					.GetJsonAsync<List<SigningArea>>().Result.ToList();
				if (ret != null)
				{
					Log.AppendLine($"Found {ret.Count} signing areas");
				}
				else
				{
					Log.AppendLine("Did not find any signing areas");
				}
			}
			catch (Exception ex)
			{
				while (ex.InnerException != null) ex = ex.InnerException;
				Log.AppendLine("Error getting signing areas: " + ex.Message);
			}
			return ret;
		}

		/// <summary>
		/// Toggles the view. Hiding the log brings back the display group and the signature
		/// picture.
		/// </summary>
		void lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (tbLog.Visible)
			{
				lnkLog.Text = "Show Log";

				gbDisplay.Visible = true;
				pbSignature.Visible = true;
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
		/// Hides the display controls, moves tbLog to the top-left corner and fills it with the
		/// current Log text.
		/// </summary>
		void ShowLog()
		{
			lnkLog.Text = "Hide Log";
			gbDisplay.Visible = false;
			pbSignature.Visible = false;
			tbLog.Top = 0;
			tbLog.Left = 0;
			tbLog.Visible = true;
			tbLog.Text = Log.ToString();
		}

		void VfpSignatureCapture_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
	}
}
