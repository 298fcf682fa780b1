using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaLix.Common;

namespace RaltaLix.Msr
{
    /// <summary>
    /// Takes a card swipe from a reader that types the tracks into the focused box and ends with
    /// Enter, keeps the parsed swipe for the session and closes.
    /// </summary>
    public class MsrCardSwipe : ZenlariaForm
    {
        // Track 1: %B<number>^<name>^<YYMM><discretionary>?  Track 2: ;<number>=<YYMM><discretionary>?
        private static readonly Regex Track1 = new Regex(@"%B(\d{1,19})\^([^\^]*)\^(\d{2})(\d{2})[^?]*\?");
        private static readonly Regex Track2 = new Regex(@";(\d{1,19})=(\d{2})(\d{2})[^?]*\?");
        private static readonly Regex Track3 = new Regex(@";[^?]*\?");

        public MsrCardSwipe()
        {
            InitializeComponent();
        }

        private void MsrCardSwipe_Load(object sender, EventArgs e)
        {
            Program.CloseForms(GetType(), InstanceId);
            lblMsg.Text = string.Empty;
            WindowState = FormWindowState.Minimized;
            Show();
            Activate();
            WindowState = FormWindowState.Normal;
            txtSwipe.Focus();
        }

        private void txtSwipe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            var swipe = txtSwipe.Text;
            txtSwipe.Clear();
            var track1 = Track1.Match(swipe);
            var track2 = Track2.Match(swipe);
            if (!track1.Success && !track2.Success)
            {
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = "Unable to read the card, please swipe again";
                return;
            }
            var track3 = track2.Success ? Track3.Match(swipe, track2.Index + track2.Length) : Match.Empty;
            var expiry = track1.Success ? track1 : track2;
            var data = new MsrData
            {
                CreatedDate = DateTime.UtcNow,
                TrackData1 = track1.Success ? track1.Value : null,
                TrackData2 = track2.Success ? track2.Value : null,
                TrackData3 = track3.Success ? track3.Value : null,
                ParsedCardNumber = (track1.Success ? track1 : track2).Groups[1].Value,
                ParsedNameOnCard = track1.Success ? track1.Groups[2].Value.Trim() : null,
                ParsedExpireDateYear = expiry.Groups[expiry == track1 ? 3 : 2].Value,
                ParsedExpireDateMonth = expiry.Groups[expiry == track1 ? 4 : 3].Value
            };
            Globals.CardSwipes[SessionId.ToString()] = data;
            Close();
        }

        internal Label lblPrompt;
        internal TextBox txtSwipe;
        internal Label lblMsg;

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtSwipe = new System.Windows.Forms.TextBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Text = "Swipe the card";
            // 
            // txtSwipe
            // 
            this.txtSwipe.Location = new System.Drawing.Point(12, 35);
            this.txtSwipe.Name = "txtSwipe";
            this.txtSwipe.Size = new System.Drawing.Size(396, 20);
            this.txtSwipe.TabIndex = 0;
            this.txtSwipe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSwipe_KeyDown);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 65);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Text = "MSG";
            // 
            // MsrCardSwipe
            // 
            this.ClientSize = new System.Drawing.Size(420, 95);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtSwipe);
            this.Controls.Add(this.lblMsg);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsrCardSwipe";
            this.Text = "Card Swipe";
            this.Load += new System.EventHandler(this.MsrCardSwipe_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
