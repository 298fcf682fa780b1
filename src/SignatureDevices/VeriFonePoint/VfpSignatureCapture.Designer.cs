using System;
using System.Drawing;

namespace RaltaLix.SignatureDevices.VeriFonePoint
{
    partial class VfpSignatureCapture
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only when disposing is true, since from a finalizer
            // they may already be gone; components is null when no designer components exist.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the form and its child controls are still released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources =
		        new System.ComponentModel.ComponentResourceManager(typeof(VfpSignatureCapture));
		    this.pbSignature = new System.Windows.Forms.PictureBox();
		    this.gbDisplay = new System.Windows.Forms.GroupBox();
		    this.txtDisplay = new System.Windows.Forms.TextBox();
		    this.tbLog = new System.Windows.Forms.TextBox();
		    this.lnkLog = new System.Windows.Forms.LinkLabel();
		    ((System.ComponentModel.ISupportInitialize) (this.pbSignature)).BeginInit();
		    this.gbDisplay.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // pbSignature
		    // 
		    this.pbSignature.Location = new System.Drawing.Point(389, 33);
		    this.pbSignature.Name = "pbSignature";
		    this.pbSignature.Size = new System.Drawing.Size(265, 105);
		    this.pbSignature.TabIndex = 6;
		    this.pbSignature.TabStop = false;
		    // 
		    // gbDisplay
		    // 
		    this.gbDisplay.Controls.Add(this.txtDisplay);
		    this.gbDisplay.Location = new System.Drawing.Point(12, 12);
		    this.gbDisplay.Name = "gbDisplay";
		    this.gbDisplay.Size = new System.Drawing.Size(371, 230);
		    this.gbDisplay.TabIndex = 5;
		    this.gbDisplay.TabStop = false;
		    this.gbDisplay.Text = "Display";
		    // 
		    // txtDisplay
		    // 
		    this.txtDisplay.Location = new System.Drawing.Point(7, 21);
		    this.txtDisplay.Multiline = true;
		    this.txtDisplay.Name = "txtDisplay";
		    this.txtDisplay.Size = new System.Drawing.Size(358, 203);
		    this.txtDisplay.TabIndex = 0;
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
		    this.lnkLog.Size = new System.Drawing.Size(53, 13);
		    this.lnkLog.TabIndex = 17;
		    this.lnkLog.TabStop = true;
		    this.lnkLog.Text = "Show Log";
		    this.lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLog_LinkClicked);
		    // 
		    // VfpSignatureCapture
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(661, 268);
		    this.Controls.Add(this.tbLog);
		    this.Controls.Add(this.lnkLog);
		    this.Controls.Add(this.pbSignature);
		    this.Controls.Add(this.gbDisplay);
		    this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
		        System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
		    this.InstanceId = new System.Guid("3a2e4a87-976a-4139-83bc-7768c0a32858");
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "VfpSignatureCapture";
		    this.Text = "Signature Capture";
		    this.FormClosing +=
		        new System.Windows.Forms.FormClosingEventHandler(this.VfpSignatureCapture_FormClosing);
		    this.Load += new System.EventHandler(this.VfpSignatureCapture_Load);
		    ((System.ComponentModel.ISupportInitialize) (this.pbSignature)).EndInit();
		    this.gbDisplay.ResumeLayout(false);
		    this.gbDisplay.PerformLayout();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}
        #endregion
    }
}
