using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLix.IdScanners
{
	partial class TwainScanner
	{
		#region Private Members
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		internal Label lblMsg;
		internal LinkLabel lnkLog;
		internal TextBox tbLog;
		internal PictureBox pbIdScan;
		internal Button btnProcessId;
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Initialize Component
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwainScanner));
            this.lblMsg = new System.Windows.Forms.Label();
            this.lnkLog = new System.Windows.Forms.LinkLabel();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.pbIdScan = new System.Windows.Forms.PictureBox();
            this.btnProcessId = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdScan)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(12, 183);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(28, 13);
            this.lblMsg.TabIndex = 25;
            this.lblMsg.Text = "MSG";
            // 
            // lnkLog
            // 
            this.lnkLog.AutoSize = true;
            this.lnkLog.Location = new System.Drawing.Point(207, 181);
            this.lnkLog.Name = "lnkLog";
            this.lnkLog.Size = new System.Drawing.Size(53, 13);
            this.lnkLog.TabIndex = 24;
            this.lnkLog.TabStop = true;
            this.lnkLog.Text = "Show Log";
            this.lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLog_LinkClicked);
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(208, 12);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(195, 135);
            this.tbLog.TabIndex = 23;
            this.tbLog.Visible = false;
            // 
            // pbIdScan
            // 
            this.pbIdScan.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbIdScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbIdScan.Location = new System.Drawing.Point(12, 12);
            this.pbIdScan.Name = "pbIdScan";
            this.pbIdScan.Size = new System.Drawing.Size(248, 135);
            this.pbIdScan.TabIndex = 22;
            this.pbIdScan.TabStop = false;
            // 
            // btnProcessId
            // 
            this.btnProcessId.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnProcessId.Location = new System.Drawing.Point(74, 153);
            this.btnProcessId.Name = "btnProcessId";
            this.btnProcessId.Size = new System.Drawing.Size(111, 23);
            this.btnProcessId.TabIndex = 21;
            this.btnProcessId.TabStop = false;
            this.btnProcessId.Text = "Process ID";
            this.btnProcessId.UseVisualStyleBackColor = false;
            this.btnProcessId.Click += new System.EventHandler(this.btnProcessId_Click);
            // 
            // TwainScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 203);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lnkLog);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.pbIdScan);
            this.Controls.Add(this.btnProcessId);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.InstanceId = new System.Guid("35d975cf-0d07-472d-a0cd-4ecb3730f22c");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TwainScanner";
            this.Text = "ID Scanner";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TwainScanner_FormClosed);
            this.Load += new System.EventHandler(this.TwainScanner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIdScan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
