// Stand-in for the MagTek Excella MICR/image API: one STX device, the section/key/value lists
// that settings and responses travel in (a value is copied into a buffer of the size given, which
// gets the value's length back), and a check or ID card read from the feed folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using StubLibraries;

namespace RaltaLix.Common
{
    public static class MagTekExcellaAPI
    {
        private const int Ok = 0;
        private const int NoMoreDevices = 1;
        private const int DeviceNotFound = 6;
        private const int NotFound = 17;
        private const int NoDocument = 250;
        private static readonly string[] Devices = { "STX.1" };
        private static readonly Dictionary<string, byte[]> Images = new Dictionary<string, byte[]>();
        private static string openDevice;

        public static int MTMICRGetDevice(int index, StringBuilder name)
        {
            name.Clear();
            if (index < 1 || index > Devices.Length)
                return NoMoreDevices;
            name.Append(Devices[index - 1]);
            return Ok;
        }

        public static int MTMICRSetTimeout(int milliseconds) => Ok;

        public static int MTMICROpenDevice(string name)
        {
            if (!Devices.Contains(name))
                return DeviceNotFound;
            openDevice = name;
            return Ok;
        }

        public static int MTMICRCloseDevice(string name)
        {
            if (openDevice != name)
                return DeviceNotFound;
            openDevice = null;
            return Ok;
        }

        public static int MTMICRSetValue(StringBuilder list, string section, string key, string value, ref int length)
        {
            var values = Parse(list);
            values[section + "." + key] = value;
            Write(list, values);
            return Ok;
        }

        public static int MTMICRSetIndexValue(StringBuilder list, string section, string key, int index, string value, ref int length) =>
            MTMICRSetValue(list, section, key + index, value, ref length);

        public static int MTMICRGetValue(StringBuilder list, string section, string key, StringBuilder value, ref int length)
        {
            value.Clear();
            if (!Parse(list).TryGetValue(section + "." + key, out var found))
                return NotFound;
            // length is the size of the value buffer, its terminating NUL included; the length of
            // what was copied is handed back in it.
            if (found.Length >= length)
                found = found.Substring(0, Math.Max(0, length - 1));
            value.Append(found);
            length = found.Length;
            return Ok;
        }

        public static int MTMICRGetIndexValue(StringBuilder list, string section, string key, int index, StringBuilder value, ref int length) =>
            MTMICRGetValue(list, section, key + index, value, ref length);

        /// <summary>
        /// Reads the inserted document that DocFeed asks for: MANUAL a check (both sides and the
        /// MICR line), ID an ID card. With nothing inserted the command answers 250.
        /// </summary>
        public static int MTMICRProcessCheck(string device, StringBuilder options, StringBuilder response, ref int length)
        {
            if (openDevice == null || openDevice != device)
                return DeviceNotFound;
            var settings = Parse(options);
            settings.TryGetValue("ProcessOptions.DocFeed", out var feed);
            var result = new Dictionary<string, string>();
            string[] images;
            if (feed == "ID")
            {
                images = new[] { Feed.Find("id.jpg") };
            }
            else
            {
                images = new[] { Feed.Find("check-front.jpg"), Feed.Find("check-back.jpg") };
                var micrFile = Feed.Find("micr.txt");
                if (micrFile == null)
                    images = new string[] { null };
                else
                    ReadMicr(File.ReadAllText(micrFile).Trim(), result);
            }
            if (images.Any(i => i == null))
            {
                result.Clear();
                result["CommandStatus.ReturnCode"] = NoDocument.ToString();
                Write(response, result);
                return Ok;
            }
            result["CommandStatus.ReturnCode"] = "0";
            for (var i = 0; i < images.Length; i++)
            {
                var url = "http://stx.1/images/" + Guid.NewGuid() + ".jpg";
                var bytes = File.ReadAllBytes(images[i]);
                lock (Images)
                    Images[url] = bytes;
                result["ImageInfo.ImageSize" + (i + 1)] = bytes.Length.ToString();
                result["ImageInfo.ImageURL" + (i + 1)] = url;
            }
            Write(response, result);
            return Ok;
        }

        public static int MTMICRGetImage(string device, StringBuilder url, byte[] image, ref int length)
        {
            byte[] bytes;
            lock (Images)
            {
                if (!Images.TryGetValue(url.ToString(), out bytes))
                    return NotFound;
                Images.Remove(url.ToString());
            }
            if (image.Length < bytes.Length)
                return NotFound;
            Array.Copy(bytes, image, bytes.Length);
            length = bytes.Length;
            return Ok;
        }

        /// <summary>
        /// The transit number stands between ':' symbols; the on-us field after it holds the
        /// account up to '<' and may end with the serial number; a serial number may instead lead
        /// the line between '<' symbols.
        /// </summary>
        private static void ReadMicr(string micr, Dictionary<string, string> result)
        {
            result["DocInfo.MICRRaw"] = micr;
            var transit = Regex.Match(micr, @":\s*([0-9]+)\s*:");
            result["DocInfo.MICRTransit"] = transit.Groups[1].Value;
            var onUs = transit.Success ? micr.Substring(transit.Index + transit.Length) : micr;
            var account = Regex.Match(onUs, @"^\s*([0-9 -]+?)\s*<");
            result["DocInfo.MICRAcct"] = account.Success ? account.Groups[1].Value.Replace(" ", "").Replace("-", "") : string.Empty;
            var leading = Regex.Match(micr, @"^\s*<([0-9]+)<");
            var trailing = Regex.Match(onUs, @"<\s*([0-9]+)\s*$");
            result["DocInfo.MICRSerNum"] = leading.Success ? leading.Groups[1].Value : trailing.Groups[1].Value;
        }

        /// <summary>Lists are text of "[Section]" lines followed by "Key=Value" lines.</summary>
        private static Dictionary<string, string> Parse(StringBuilder list)
        {
            var values = new Dictionary<string, string>();
            var section = string.Empty;
            foreach (var raw in list.ToString().Replace("\0", "").Split('\n'))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2);
                else if (line.Contains("="))
                    values[section + "." + line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }
            return values;
        }

        private static void Write(StringBuilder list, Dictionary<string, string> values)
        {
            list.Clear();
            foreach (var section in values.GroupBy(v => v.Key.Substring(0, v.Key.IndexOf('.'))))
            {
                list.Append('[').Append(section.Key).Append("]\r\n");
                foreach (var value in section)
                    list.Append(value.Key.Substring(section.Key.Length + 1)).Append('=').Append(value.Value).Append("\r\n");
            }
        }
    }
}
