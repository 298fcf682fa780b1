using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using RaltaLix.SignatureDevices.VeriFonePoint;

namespace RaltaLix.Msr
{
    /// <summary>
    /// Registers a VeriFone terminal for this workstation: asks for the entry code the terminal
    /// shows, runs the registration and shows its outcome in the log.
    /// </summary>
    public class VfpRegisterDevice : ZenlariaForm
    {
        private readonly StringBuilder Log = new StringBuilder();

        public int DeviceId { get; set; }
        public int WorkstationId { get; set; }

        public VfpRegisterDevice()
        {
            InitializeComponent();
        }

        private void VfpRegisterDevice_Load(object sender, EventArgs e)
        {
            Program.CloseForms(GetType(), InstanceId);
            Log.AppendLine("v:" + Assembly.GetExecutingAssembly().GetName().Version);
            Log.AppendLine("CompanyId: " + CompanyId);
            Log.AppendLine("StoreId: " + StoreId);
            Log.AppendLine("DeviceId: " + DeviceId);
            Log.AppendLine("WorkstationId: " + WorkstationId);
            Log.AppendLine("SessionId: " + SessionId.ToString("B"));
            Log.AppendLine("Svc URL: " + Globals.DataServicesHttpUrl);
            lblMsg.Text = string.Empty;
            tbLog.Text = Log.ToString();
            WindowState = FormWindowState.Minimized;
            Show();
            Activate();
            WindowState = FormWindowState.Normal;
            txtEntryCode.Focus();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            int entryCode;
            if (!int.TryParse(txtEntryCode.Text.Trim(), out entryCode))
            {
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = "Enter the code shown on the terminal";
                return;
            }
            btnRegister.Enabled = false;
            lblMsg.ForeColor = Color.Black;
            lblMsg.Text = "Registering...";
            Application.DoEvents();
            try
            {
                Log.AppendLine("Registering device " + DeviceId + " with entry code " + entryCode + "...");
                new VeriFoneRegistration(CompanyId, StoreId, DeviceId, WorkstationId, entryCode).RegisterDevice();
                Log.AppendLine("Device registered");
                lblMsg.ForeColor = Color.Green;
                lblMsg.Text = "Device registered";
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null) ex = ex.InnerException;
                Log.AppendLine("Error registering device: " + ex.Message);
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = "Registration failed, see the log";
            }
            tbLog.Text = Log.ToString();
            btnRegister.Enabled = true;
        }

        internal Label lblEntryCode;
        internal TextBox txtEntryCode;
        internal Button btnRegister;
        internal Label lblMsg;
        internal TextBox tbLog;

        private void InitializeComponent()
        {
            this.lblEntryCode = new System.Windows.Forms.Label();
            this.txtEntryCode = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblEntryCode
            // 
            this.lblEntryCode.AutoSize = true;
            this.lblEntryCode.Location = new System.Drawing.Point(12, 15);
            this.lblEntryCode.Name = "lblEntryCode";
            this.lblEntryCode.Text = "Entry code shown on the terminal:";
            // 
            // txtEntryCode
            // 
            this.txtEntryCode.Location = new System.Drawing.Point(230, 12);
            this.txtEntryCode.Name = "txtEntryCode";
            this.txtEntryCode.Size = new System.Drawing.Size(100, 20);
            this.txtEntryCode.TabIndex = 0;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(340, 10);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(111, 23);
            this.btnRegister.TabIndex = 1;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 42);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Text = "MSG";
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(12, 65);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ReadOnly = true;
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(496, 200);
            this.tbLog.TabIndex = 2;
            // 
            // VfpRegisterDevice
            // 
            this.AcceptButton = this.btnRegister;
            this.ClientSize = new System.Drawing.Size(520, 277);
            this.Controls.Add(this.lblEntryCode);
            this.Controls.Add(this.txtEntryCode);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.tbLog);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VfpRegisterDevice";
            this.Text = "VeriFone Registration";
            this.Load += new System.EventHandler(this.VfpRegisterDevice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
