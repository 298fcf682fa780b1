using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace RaltaLix.Common {
    public static class Utility {
        public static Image ResizeImage(this Image image, Size newSize, bool preserveAspect) {
            var original_width = (decimal)image.Width;
            var original_height = (decimal)image.Height;
            int newWidth;
            int newHeight;
            if (preserveAspect) {
                var nPercentW = (newSize.Width / original_width);
                var nPercentH = (newSize.Height / original_height);
                // Takes the larger ratio, so the result covers the target box and may overflow one
                // side. Example: 2000x1000 into 800x600 gives 0.4 and 0.6, so 0.6 is used and the
                // result is 1200x600.
                var percent = nPercentW < nPercentH ? nPercentH : nPercentW;
                newWidth = (int)Math.Floor(original_width * percent);
                newHeight = (int)Math.Floor(original_height * percent);
            }
            else {
                newWidth = newSize.Width;
                newHeight = newSize.Height;
            }

            using (Image newImage = new Bitmap(newWidth, newHeight)) {
                using (Graphics gr = Graphics.FromImage(newImage)) {
                    gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    gr.DrawImage(image, 0, 0, newWidth, newHeight);
                }
                // Clones the bitmap because newImage is disposed when this block ends. The
                // caller's original image is not disposed here.
                image = (Image)newImage.Clone();
            }

            using (var ms = new MemoryStream()) {
                var jpgEncoder = GetEncoder(ImageFormat.Jpeg);
                var encoderParameters = new EncoderParameters(1);
                // JPEG quality 35 on a 0 to 100 scale keeps files small at the cost of visible
                // artifacts.
                encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 35L);
                image.Save(ms, jpgEncoder, encoderParameters);
                return Image.FromStream(ms);
            }
        }

        private static ImageCodecInfo GetEncoder(ImageFormat format) {
            return
                ImageCodecInfo.GetImageDecoders().Where(x => x.FormatID == format.Guid).FirstOrDefault();
        }

        public static byte[] ImageToByte(Image image) {
            using (var ms = new MemoryStream()) {
                // Saves as JPEG with the default encoder settings, whatever format the image was
                // in.
                image.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        public static string[] GetAllLocalIPv4(NetworkInterfaceType interfaceType) {
            List<string> ipAddrList = new List<string>();
            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces()) {
                // Only interfaces that are up and of the requested type count. The result is empty
                // if none match.
                if (item.NetworkInterfaceType == interfaceType && item.OperationalStatus == OperationalStatus.Up) {
                    foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses) {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork) {
                            ipAddrList.Add(ip.Address.ToString());
                        }
                    }
                }
            }
            return ipAddrList.ToArray();
        }
    }
}
