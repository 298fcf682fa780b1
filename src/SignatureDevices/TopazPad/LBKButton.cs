/*
 * Holds the key code, position, size, font and text of one button as settable properties, all set
 * together by the constructor.
 */
using System.Drawing;

namespace RaltaLix.SignatureDevices.TopazPad
{
    internal class LBKButton
    {
        public int KeyCode { get; set; }
        public int CoordToUse { get; set; }
        public int Xpos { get; set; }
        public int Ypos { get; set; }
        public int Xsize { get; set; }
        public int Ysize { get; set; }
        public Font BtnFont { get; set; }
        public string BtnText { get; set; }

        /// <summary>
        /// Copies each argument into its matching property without checks, so null font or text and
        /// negative sizes are stored as given.
        /// </summary>
        public LBKButton(int xKeyCode, int xCoordToUse, int xXpos, int xYpos, int xXsize, int xYsize, Font xBtnFont, string xBtnText)
        {
            KeyCode = xKeyCode;
            CoordToUse = xCoordToUse;
            Xpos = xXpos;
            Ypos = xYpos;
            Xsize = xXsize;
            Ysize = xYsize;
            BtnFont = xBtnFont;
            BtnText = xBtnText;
        }
    }
}
