// Stand-in for the Topaz SigPlusNET signature pad control. The control is the pad: it keeps an LCD
// of the model's size, draws on it what the program sends, and shows it scaled to fit from its
// top-left corner. Mouse strokes on it are the pen, in LCD coordinates: points inside the
// signature window are ink; a stroke touches the hot spots it crosses; PenUp ends each stroke.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Topaz
{
    public class SigPlusNET : Control
    {
        private Bitmap lcd = new Bitmap(240, 64);
        private readonly List<List<Point>> ink = new List<List<Point>>();
        private readonly Dictionary<int, Rectangle> hotSpots = new Dictionary<int, Rectangle>();
        private readonly List<string> displayedText = new List<string>();
        private List<Point> stroke = new List<Point>();
        private List<Point> lastStroke = new List<Point>();
        private List<Point> inkStroke;
        private Rectangle sigWindow;
        private int imageWidth = 240, imageHeight = 64, penWidth = 1;

        public SigPlusNET()
        {
            DoubleBuffered = true;
            ClearLcd();
        }

        public event EventHandler PenUp;

        /// <summary>The text written on the LCD since it was last cleared.</summary>
        public string DisplayedText => string.Join("\n", displayedText);

        public void SetTabletModel(string model)
        {
            var size = model == "SignatureGemLCD4X3" ? new Size(320, 240) : new Size(240, 64);
            lcd.Dispose();
            lcd = new Bitmap(size.Width, size.Height);
            ClearLcd();
        }

        public void SetTabletState(int state) { }

        public int LCDGetLCDSize() => lcd.Width | (lcd.Height << 16);

        public void SetLCDCaptureMode(int mode) { }
        public void LCDSetWindow(int x, int y, int width, int height) { }
        public void SetTranslateBitmapEnable(bool enable) { }
        public void SetJustifyMode(int mode) { }
        public void SetImageFileFormat(int format) { }
        public void SetImagePenWidth(int width) => penWidth = Math.Max(1, width);
        public void SetImageXSize(int width) => imageWidth = width;
        public void SetImageYSize(int height) => imageHeight = height;

        public void SetSigWindow(short coords, short x, short y, short width, short height) =>
            sigWindow = new Rectangle(x, y, width, height);

        /// <summary>Mode 0 clears the area, mode 1 inverts it.</summary>
        public void LCDRefresh(int mode, int x, int y, int width, int height)
        {
            var area = Rectangle.Intersect(new Rectangle(x, y, width, height), new Rectangle(Point.Empty, lcd.Size));
            if (mode == 0)
            {
                using (var g = Graphics.FromImage(lcd))
                    g.FillRectangle(Brushes.White, area);
                if (area.Size == lcd.Size)
                    displayedText.Clear();
            }
            else if (mode == 1)
            {
                for (var px = area.Left; px < area.Right; px++)
                    for (var py = area.Top; py < area.Bottom; py++)
                    {
                        var c = lcd.GetPixel(px, py);
                        lcd.SetPixel(px, py, Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B));
                    }
            }
            Invalidate();
        }

        public void LCDWriteString(int dest, int mode, int x, int y, Font font, string text)
        {
            using (var g = Graphics.FromImage(lcd))
                g.DrawString(text, font, Brushes.Black, x, y, StringFormat.GenericTypographic);
            displayedText.Add(text);
            Invalidate();
        }

        public void LCDSendGraphic(int dest, int mode, int x, int y, Bitmap bitmap)
        {
            using (var g = Graphics.FromImage(lcd))
                g.DrawImage(bitmap, x, y, bitmap.Width, bitmap.Height);
            Invalidate();
        }

        public int LCDStringWidth(Font font, string text) => (int)Math.Ceiling(Measure(font, text).Width);

        public int LCDStringHeight(Font font, string text) => (int)Math.Ceiling(Measure(font, text).Height);

        private SizeF Measure(Font font, string text)
        {
            using (var g = Graphics.FromImage(lcd))
                return g.MeasureString(text ?? string.Empty, font, PointF.Empty, StringFormat.GenericTypographic);
        }

        /// <summary>Clears the ink and the pen's last stroke.</summary>
        public void ClearTablet()
        {
            ink.Clear();
            lastStroke.Clear();
            Invalidate();
        }

        public void ClearSigWindow(int inside)
        {
            ink.Clear();
            Invalidate();
        }

        public void KeyPadClearHotSpotList() => hotSpots.Clear();

        public void KeyPadAddHotSpot(short keyCode, short coords, short x, short y, short width, short height) =>
            hotSpots[keyCode] = new Rectangle(x, y, width, height);

        /// <summary>Nonzero when the last stroke touched the hot spot.</summary>
        public int KeyPadQueryHotSpot(int keyCode) =>
            hotSpots.TryGetValue(keyCode, out var spot) ? lastStroke.Count(spot.Contains) : 0;

        public int NumberOfTabletPoints() => ink.Sum(s => s.Count);

        /// <summary>The ink drawn over the signature window, scaled to the image size set.</summary>
        public Image GetSigImage()
        {
            var image = new Bitmap(Math.Max(1, imageWidth), Math.Max(1, imageHeight));
            using (var g = Graphics.FromImage(image))
            using (var pen = new Pen(Color.Black, penWidth) { StartCap = LineCap.Round, EndCap = LineCap.Round })
            {
                g.Clear(Color.White);
                var window = sigWindow.Width > 0 && sigWindow.Height > 0 ? sigWindow : new Rectangle(Point.Empty, lcd.Size);
                g.ScaleTransform(image.Width / (float)window.Width, image.Height / (float)window.Height);
                g.TranslateTransform(-window.X, -window.Y);
                foreach (var s in ink.Where(s => s.Count > 1))
                    g.DrawLines(pen, s.ToArray());
            }
            return image;
        }

        /// <summary>The ink as text: strokes separated by ';', points as "x,y" separated by ' '.</summary>
        public string GetSigString() =>
            string.Join(";", ink.Select(s => string.Join(" ", s.Select(p => p.X + "," + p.Y))));

        private float LcdScale => Math.Min(ClientSize.Width / (float)lcd.Width, ClientSize.Height / (float)lcd.Height);

        private Point ToLcd(Point p) => new Point((int)(p.X / LcdScale), (int)(p.Y / LcdScale));

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            stroke = new List<Point>();
            inkStroke = null;
            AddPoint(ToLcd(e.Location));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                AddPoint(ToLcd(e.Location));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            lastStroke = stroke;
            stroke = new List<Point>();
            PenUp?.Invoke(this, EventArgs.Empty);
        }

        private void AddPoint(Point p)
        {
            stroke.Add(p);
            if (!sigWindow.Contains(p))
            {
                inkStroke = null;
                return;
            }
            if (inkStroke == null)
                ink.Add(inkStroke = new List<Point>());
            inkStroke.Add(p);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            e.Graphics.ScaleTransform(LcdScale, LcdScale);
            e.Graphics.DrawImage(lcd, 0, 0, lcd.Width, lcd.Height);
            foreach (var s in ink.Where(s => s.Count > 1))
                e.Graphics.DrawLines(Pens.Blue, s.ToArray());
        }

        private void ClearLcd()
        {
            using (var g = Graphics.FromImage(lcd))
                g.Clear(Color.White);
            displayedText.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                lcd.Dispose();
            base.Dispose(disposing);
        }
    }
}
