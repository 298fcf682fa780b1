namespace RaltaLix.DocumentScanners
{
    partial class TwainScanner
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label lblPages;
        internal System.Windows.Forms.Label lblSize;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.GroupBox gbStats;
        internal System.Windows.Forms.Label Label4;
        internal O2S.Components.PDFView4NET.PDFDocument pdfDoc;
        internal System.Windows.Forms.GroupBox gbScanResult;
        internal O2S.Components.PDFView4NET.PDFPageView pdfPageView;
        internal System.Windows.Forms.CheckBox chkShowUi;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ComboBox cboPaperSize;
        internal System.Windows.Forms.ComboBox cboSrc;
        internal System.Windows.Forms.CheckBox chkBothSides;
        internal System.Windows.Forms.Button btnScan;
        internal System.Windows.Forms.GroupBox gbSrc;
        internal System.Windows.Forms.TextBox tbLog;
        internal System.Windows.Forms.LinkLabel lnkLog;
        internal System.Windows.Forms.Label lblMsg;
        internal System.Windows.Forms.Button btnUpload;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox cboResolution;
        private System.Windows.Forms.PictureBox pbScan;
        private System.Windows.Forms.Label lblRotateCW;
        private System.Windows.Forms.Label lblRotateCCW;
        internal System.Windows.Forms.Button btnUploadTop;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwainScanner));
            this.lblPages = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.gbStats = new System.Windows.Forms.GroupBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.pdfDoc = new O2S.Components.PDFView4NET.PDFDocument(this.components);
            this.gbScanResult = new System.Windows.Forms.GroupBox();
            this.btnUploadTop = new System.Windows.Forms.Button();
            this.lblRotateCCW = new System.Windows.Forms.Label();
            this.lblRotateCW = new System.Windows.Forms.Label();
            this.pbScan = new System.Windows.Forms.PictureBox();
            this.pdfPageView = new O2S.Components.PDFView4NET.PDFPageView();
            this.chkShowUi = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.cboPaperSize = new System.Windows.Forms.ComboBox();
            this.cboSrc = new System.Windows.Forms.ComboBox();
            this.chkBothSides = new System.Windows.Forms.CheckBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.gbSrc = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboResolution = new System.Windows.Forms.ComboBox();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.lnkLog = new System.Windows.Forms.LinkLabel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.gbStats.SuspendLayout();
            this.gbScanResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScan)).BeginInit();
            this.gbSrc.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPages
            // 
            this.lblPages.AutoSize = true;
            this.lblPages.Location = new System.Drawing.Point(76, 47);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(13, 13);
            this.lblPages.TabIndex = 3;
            this.lblPages.Text = "0";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(76, 24);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(35, 13);
            this.lblSize.TabIndex = 2;
            this.lblSize.Text = "0.0KB";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(6, 24);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(30, 13);
            this.Label3.TabIndex = 0;
            this.Label3.Text = "Size:";
            // 
            // gbStats
            // 
            this.gbStats.Controls.Add(this.lblPages);
            this.gbStats.Controls.Add(this.lblSize);
            this.gbStats.Controls.Add(this.Label4);
            this.gbStats.Controls.Add(this.Label3);
            this.gbStats.Location = new System.Drawing.Point(12, 522);
            this.gbStats.Name = "gbStats";
            this.gbStats.Size = new System.Drawing.Size(153, 80);
            this.gbStats.TabIndex = 22;
            this.gbStats.TabStop = false;
            this.gbStats.Text = "Document Properties";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(6, 47);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(40, 13);
            this.Label4.TabIndex = 1;
            this.Label4.Text = "Pages:";
            // 
            // pdfDoc
            // 
            this.pdfDoc.Metadata = null;
            this.pdfDoc.PageLayout = O2S.Components.PDFView4NET.PDFPageLayout.SinglePage;
            this.pdfDoc.PageMode = O2S.Components.PDFView4NET.PDFPageMode.UseNone;
            // 
            // gbScanResult
            // 
            this.gbScanResult.Controls.Add(this.btnUploadTop);
            this.gbScanResult.Controls.Add(this.lblRotateCCW);
            this.gbScanResult.Controls.Add(this.lblRotateCW);
            this.gbScanResult.Controls.Add(this.pbScan);
            this.gbScanResult.Controls.Add(this.pdfPageView);
            this.gbScanResult.Location = new System.Drawing.Point(171, 12);
            this.gbScanResult.Name = "gbScanResult";
            this.gbScanResult.Size = new System.Drawing.Size(676, 590);
            this.gbScanResult.TabIndex = 21;
            this.gbScanResult.TabStop = false;
            this.gbScanResult.Text = "Document";
            // 
            // btnUploadTop
            // 
            this.btnUploadTop.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnUploadTop.Location = new System.Drawing.Point(320, 24);
            this.btnUploadTop.Name = "btnUploadTop";
            this.btnUploadTop.Size = new System.Drawing.Size(153, 23);
            this.btnUploadTop.TabIndex = 23;
            this.btnUploadTop.Text = "Upload && Close";
            this.btnUploadTop.UseVisualStyleBackColor = false;
            this.btnUploadTop.Click += new System.EventHandler(this.btnUploadTop_Click);
            // 
            // lblRotateCCW
            // 
            this.lblRotateCCW.AutoSize = true;
            this.lblRotateCCW.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRotateCCW.Location = new System.Drawing.Point(261, 15);
            this.lblRotateCCW.Name = "lblRotateCCW";
            this.lblRotateCCW.Size = new System.Drawing.Size(38, 37);
            this.lblRotateCCW.TabIndex = 4;
            this.lblRotateCCW.Text = "↺";
            this.lblRotateCCW.Click += new System.EventHandler(this.lblRotateCCW_Click);
            // 
            // lblRotateCW
            // 
            this.lblRotateCW.AutoSize = true;
            this.lblRotateCW.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRotateCW.Location = new System.Drawing.Point(217, 15);
            this.lblRotateCW.Name = "lblRotateCW";
            this.lblRotateCW.Size = new System.Drawing.Size(38, 37);
            this.lblRotateCW.TabIndex = 3;
            this.lblRotateCW.Text = "↻";
            this.lblRotateCW.Click += new System.EventHandler(this.lblRotateCW_Click);
            // 
            // pbScan
            // 
            this.pbScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbScan.Location = new System.Drawing.Point(7, 57);
            this.pbScan.Name = "pbScan";
            this.pbScan.Size = new System.Drawing.Size(663, 527);
            this.pbScan.TabIndex = 1;
            this.pbScan.TabStop = false;
            // 
            // pdfPageView
            // 
            this.pdfPageView.AutoScroll = true;
            this.pdfPageView.BackColor = System.Drawing.Color.White;
            this.pdfPageView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pdfPageView.DefaultEllipseAnnotationBorderWidth = 1D;
            this.pdfPageView.DefaultInkAnnotationWidth = 1D;
            this.pdfPageView.DefaultRectangleAnnotationBorderWidth = 1D;
            this.pdfPageView.Document = this.pdfDoc;
            this.pdfPageView.DownscaleLargeImages = false;
            this.pdfPageView.EnableRepeatedKeys = false;
            this.pdfPageView.Location = new System.Drawing.Point(7, 57);
            this.pdfPageView.Name = "pdfPageView";
            this.pdfPageView.PageNumber = 0;
            this.pdfPageView.RenderingProgressColor = System.Drawing.Color.Empty;
            this.pdfPageView.RequiredFormFieldHighlightColor = System.Drawing.Color.Empty;
            this.pdfPageView.ScrollPosition = new System.Drawing.Point(0, 0);
            this.pdfPageView.Size = new System.Drawing.Size(663, 527);
            this.pdfPageView.SubstituteFonts = null;
            this.pdfPageView.TabIndex = 0;
            this.pdfPageView.WorkMode = O2S.Components.PDFView4NET.UserInteractiveWorkMode.PanAndScan;
            this.pdfPageView.ZoomMode = O2S.Components.PDFView4NET.PDFZoomMode.FitWidth;
            // 
            // chkShowUi
            // 
            this.chkShowUi.AutoSize = true;
            this.chkShowUi.Location = new System.Drawing.Point(9, 201);
            this.chkShowUi.Name = "chkShowUi";
            this.chkShowUi.Size = new System.Drawing.Size(108, 17);
            this.chkShowUi.TabIndex = 14;
            this.chkShowUi.Text = "Show Scanner UI";
            this.chkShowUi.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(6, 67);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(57, 13);
            this.Label2.TabIndex = 13;
            this.Label2.Text = "Paper Size";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(6, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(46, 13);
            this.Label1.TabIndex = 12;
            this.Label1.Text = "Scanner";
            // 
            // cboPaperSize
            // 
            this.cboPaperSize.FormattingEnabled = true;
            this.cboPaperSize.Location = new System.Drawing.Point(9, 86);
            this.cboPaperSize.Name = "cboPaperSize";
            this.cboPaperSize.Size = new System.Drawing.Size(138, 21);
            this.cboPaperSize.TabIndex = 11;
            // 
            // cboSrc
            // 
            this.cboSrc.FormattingEnabled = true;
            this.cboSrc.Location = new System.Drawing.Point(9, 36);
            this.cboSrc.Name = "cboSrc";
            this.cboSrc.Size = new System.Drawing.Size(138, 21);
            this.cboSrc.TabIndex = 10;
            // 
            // chkBothSides
            // 
            this.chkBothSides.AutoSize = true;
            this.chkBothSides.Location = new System.Drawing.Point(9, 178);
            this.chkBothSides.Name = "chkBothSides";
            this.chkBothSides.Size = new System.Drawing.Size(102, 17);
            this.chkBothSides.TabIndex = 9;
            this.chkBothSides.Text = "Scan Both Sides";
            this.chkBothSides.UseVisualStyleBackColor = true;
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnScan.Location = new System.Drawing.Point(9, 224);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(111, 23);
            this.btnScan.TabIndex = 8;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = false;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // gbSrc
            // 
            this.gbSrc.Controls.Add(this.label5);
            this.gbSrc.Controls.Add(this.cboResolution);
            this.gbSrc.Controls.Add(this.chkShowUi);
            this.gbSrc.Controls.Add(this.Label2);
            this.gbSrc.Controls.Add(this.Label1);
            this.gbSrc.Controls.Add(this.cboPaperSize);
            this.gbSrc.Controls.Add(this.cboSrc);
            this.gbSrc.Controls.Add(this.chkBothSides);
            this.gbSrc.Controls.Add(this.btnScan);
            this.gbSrc.Location = new System.Drawing.Point(12, 12);
            this.gbSrc.Name = "gbSrc";
            this.gbSrc.Size = new System.Drawing.Size(153, 260);
            this.gbSrc.TabIndex = 20;
            this.gbSrc.TabStop = false;
            this.gbSrc.Text = "Source";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Resolution";
            // 
            // cboResolution
            // 
            this.cboResolution.FormattingEnabled = true;
            this.cboResolution.Items.AddRange(new object[] {
            "75",
            "100",
            "150",
            "200",
            "240",
            "300",
            "400",
            "600"});
            this.cboResolution.Location = new System.Drawing.Point(9, 137);
            this.cboResolution.Name = "cboResolution";
            this.cboResolution.Size = new System.Drawing.Size(138, 21);
            this.cboResolution.TabIndex = 15;
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(733, 11);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(198, 138);
            this.tbLog.TabIndex = 18;
            this.tbLog.Visible = false;
            // 
            // lnkLog
            // 
            this.lnkLog.AutoSize = true;
            this.lnkLog.Location = new System.Drawing.Point(794, 605);
            this.lnkLog.Name = "lnkLog";
            this.lnkLog.Size = new System.Drawing.Size(53, 13);
            this.lnkLog.TabIndex = 19;
            this.lnkLog.TabStop = true;
            this.lnkLog.Text = "Show Log";
            this.lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLog_LinkClicked);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(9, 605);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(28, 13);
            this.lblMsg.TabIndex = 17;
            this.lblMsg.Text = "MSG";
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnUpload.Location = new System.Drawing.Point(12, 493);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(153, 23);
            this.btnUpload.TabIndex = 15;
            this.btnUpload.Text = "Upload && Close";
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // TwainScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 627);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.gbStats);
            this.Controls.Add(this.gbScanResult);
            this.Controls.Add(this.gbSrc);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.lnkLog);
            this.Controls.Add(this.lblMsg);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.InstanceId = new System.Guid("6a3899a7-c36b-45a1-81b7-1e9da403767e");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TwainScanner";
            this.Text = "Document Scanner";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TwainScanner_FormClosed);
            this.Load += new System.EventHandler(this.TwainScanner_Load);
            this.gbStats.ResumeLayout(false);
            this.gbStats.PerformLayout();
            this.gbScanResult.ResumeLayout(false);
            this.gbScanResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScan)).EndInit();
            this.gbSrc.ResumeLayout(false);
            this.gbSrc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
