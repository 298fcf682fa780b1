using System;
using System.Windows.Forms;
using Nancy.Hosting.Self;
using RaltaLix.Properties;

namespace RaltaLix
{
    /// <summary>
    /// The main window: serves the web API on the listen URL setting while it is open, and shows
    /// the log, newest first. A list rather than a text box, so this thread never takes the text
    /// caret that the module forms' threads use.
    /// </summary>
    public class HostForm : Form
    {
        private NancyHost _host;

        public HostForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends text to the log; callable from any thread.
        /// </summary>
        public void Log(string text)
        {
            if (lstLog.InvokeRequired)
            {
                // Once the window is gone there is nothing to log to.
                if (IsHandleCreated && !IsDisposed)
                    lstLog.BeginInvoke(new Action<string>(Log), text);
                return;
            }
            // Newest entries go on top, so the list never has to scroll to show them (scrolling
            // waits on X events that another UI thread may take).
            var at = 0;
            foreach (var line in text.Split('\n'))
            {
                if (line.Trim().Length > 0)
                    lstLog.Items.Insert(at++, line.TrimEnd('\r'));
            }
        }

        private void HostForm_Load(object sender, EventArgs e)
        {
            var url = Settings.Default.ListenUrl;
            try
            {
                _host = new NancyHost(new Uri(url));
                _host.Start();
                Log("Listening on " + url + "\r\n");
            }
            catch (Exception ex)
            {
                Log("Unable to listen on " + url + ": " + ex.Message + "\r\n");
            }
        }

        private void HostForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _host?.Dispose();
        }

        internal ListBox lstLog;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostForm));
            this.lstLog = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstLog
            // 
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLog.IntegralHeight = false;
            this.lstLog.Name = "lstLog";
            this.lstLog.TabIndex = 0;
            // 
            // HostForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.lstLog);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HostForm";
            this.Text = "RaltaLix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HostForm_FormClosing);
            this.Load += new System.EventHandler(this.HostForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
