// Stand-in for the MagTek Excella MICR/image API.
using System.Text;

namespace RaltaLix.Common
{
    public static class MagTekExcellaAPI
    {
        public static int MTMICRGetDevice(int index, StringBuilder name) => 1;
        public static int MTMICRSetTimeout(int milliseconds) => 0;
        public static int MTMICROpenDevice(string name) => 6;
        public static int MTMICRCloseDevice(string name) => 0;
        public static int MTMICRSetValue(StringBuilder list, string section, string key, string value, ref int length) => 0;
        public static int MTMICRSetIndexValue(StringBuilder list, string section, string key, int index, string value, ref int length) => 0;
        public static int MTMICRGetValue(StringBuilder list, string section, string key, StringBuilder value, ref int length) => 17;
        public static int MTMICRGetIndexValue(StringBuilder list, string section, string key, int index, StringBuilder value, ref int length) => 17;
        public static int MTMICRProcessCheck(string device, StringBuilder options, StringBuilder response, ref int length) => 6;
        public static int MTMICRGetImage(string device, StringBuilder url, byte[] image, ref int length) => 17;
    }
}
