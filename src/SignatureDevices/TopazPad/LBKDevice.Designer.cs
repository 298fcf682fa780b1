using System.Windows.Forms;

namespace RaltaLix.SignatureDevices.TopazPad
{
    partial class LBKDevice
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LBKDevice));
            this.pbSignature = new System.Windows.Forms.PictureBox();
            this.gbDisplay = new System.Windows.Forms.GroupBox();
            this.SigPlusNET1 = new Topaz.SigPlusNET();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.lnkLog = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbSignature)).BeginInit();
            this.SuspendLayout();
            // 
            // pbSignature
            // 
            this.pbSignature.Location = new System.Drawing.Point(389, 137);
            this.pbSignature.Name = "pbSignature";
            this.pbSignature.Size = new System.Drawing.Size(265, 105);
            this.pbSignature.TabIndex = 6;
            this.pbSignature.TabStop = false;
            // 
            // gbDisplay
            // 
            this.gbDisplay.Location = new System.Drawing.Point(12, 12);
            this.gbDisplay.Name = "gbDisplay";
            this.gbDisplay.Size = new System.Drawing.Size(371, 230);
            this.gbDisplay.TabIndex = 5;
            this.gbDisplay.TabStop = false;
            this.gbDisplay.Text = "Display";
            // 
            // SigPlusNET1
            // 
            this.SigPlusNET1.BackColor = System.Drawing.Color.White;
            this.SigPlusNET1.ForeColor = System.Drawing.Color.Black;
            this.SigPlusNET1.Location = new System.Drawing.Point(389, 20);
            this.SigPlusNET1.Name = "SigPlusNET1";
            this.SigPlusNET1.Size = new System.Drawing.Size(265, 111);
            this.SigPlusNET1.TabIndex = 7;
            this.SigPlusNET1.Text = "SigPlusNET1";
            this.SigPlusNET1.PenUp += new System.EventHandler(this.SigPlusNET1_PenUp);
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(599, 15);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(642, 228);
            this.tbLog.TabIndex = 16;
            this.tbLog.Visible = false;
            // 
            // lnkLog
            // 
            this.lnkLog.AutoSize = true;
            this.lnkLog.Location = new System.Drawing.Point(596, 246);
            this.lnkLog.Name = "lnkLog";
            this.lnkLog.Size = new System.Drawing.Size(81, 21);
            this.lnkLog.TabIndex = 17;
            this.lnkLog.TabStop = true;
            this.lnkLog.Text = "Show Log";
            this.lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLog_LinkClicked);
            // 
            // LBKDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 268);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.lnkLog);
            this.Controls.Add(this.pbSignature);
            this.Controls.Add(this.SigPlusNET1);
            this.Controls.Add(this.gbDisplay);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LBKDevice";
            this.Text = "Signature Capture";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TopazLBK_FormClosing);
            this.Load += new System.EventHandler(this.TopazLBK_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbSignature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal PictureBox pbSignature;
        internal GroupBox gbDisplay;
        internal Topaz.SigPlusNET SigPlusNET1;
        internal TextBox tbLog;
        internal LinkLabel lnkLog;
    }
}
