using System;
using System.Windows.Forms;
using Nancy.Hosting.Self;
using RaltaLix.Properties;

namespace RaltaLix
{
    /// <summary>
    /// The main window: serves the web API on the listen URL setting while it is open, and shows
    /// the log.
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
            if (txtLog.InvokeRequired)
            {
                // Once the window is gone there is nothing to log to.
                if (IsHandleCreated && !IsDisposed)
                    txtLog.BeginInvoke(new Action<string>(Log), text);
                return;
            }
            txtLog.AppendText(text);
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

        internal TextBox txtLog;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostForm));
            this.txtLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.TabIndex = 0;
            // 
            // HostForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.txtLog);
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
