// Stand-in for the Topaz SigPlusNET signature pad control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Topaz
{
    public class SigPlusNET : Control
    {
        public event EventHandler PenUp;

        public void SetTabletModel(string model) { }
        public void SetTabletState(int state) { }
        public int LCDGetLCDSize() => 0;
        public void SetLCDCaptureMode(int mode) { }
        public void LCDSetWindow(int x, int y, int width, int height) { }
        public void SetSigWindow(short coords, short x, short y, short width, short height) { }
        public void LCDRefresh(int mode, int x, int y, int width, int height) { }
        public void SetTranslateBitmapEnable(bool enable) { }
        public void ClearTablet() { }
        public void ClearSigWindow(int inside) { }
        public void KeyPadClearHotSpotList() { }
        public void KeyPadAddHotSpot(short keyCode, short coords, short x, short y, short width, short height) { }
        public int KeyPadQueryHotSpot(int keyCode) => 0;
        public void SetJustifyMode(int mode) { }
        public void SetImagePenWidth(int width) { }
        public void SetImageXSize(int width) { }
        public void SetImageYSize(int height) { }
        public void SetImageFileFormat(int format) { }
        public void LCDWriteString(int dest, int mode, int x, int y, Font font, string text) { }
        public void LCDSendGraphic(int dest, int mode, int x, int y, Bitmap bitmap) { }
        public int LCDStringWidth(Font font, string text) => 0;
        public int LCDStringHeight(Font font, string text) => 0;
        public int NumberOfTabletPoints() => 0;
        public Image GetSigImage() => null;
        public string GetSigString() => string.Empty;
    }
}
