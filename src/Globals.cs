using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Flurl;
using RaltaLix.Common;
using RaltaLix.Properties;

namespace RaltaLix
{
    /// <summary>
    /// State shared by the web modules and the module forms: scans, swipes and events kept per
    /// session, and the data services address the last command gave.
    /// </summary>
    internal static class Globals
    {
        public static HostForm MainForm { get; set; }

        public static Hashtable CardSwipes { get; } = Hashtable.Synchronized(new Hashtable());
        public static Hashtable CheckScans { get; } = Hashtable.Synchronized(new Hashtable());
        public static Hashtable IdScans { get; } = Hashtable.Synchronized(new Hashtable());
        public static Hashtable DocumentScans { get; } = Hashtable.Synchronized(new Hashtable());
        public static List<VphEvent> Events { get; } = new List<VphEvent>();

        public static string DataServicesBaseUrl { get; set; }
        public static string DataServicesHttpUrl => Url.Combine(DataServicesBaseUrl, "DataServices.ashx");
        public static string DataServicesSoapUrl => Url.Combine(DataServicesBaseUrl, "DataServices.asmx");

        /// <summary>
        /// True when the url is well formed and its host is one of the DataServicesHosts setting
        /// (comma-separated), so a page can only point the program at the store's data services.
        /// </summary>
        public static bool IsDataServicesUrl(string url) =>
            Url.IsValid(url) && Settings.Default.DataServicesHosts.Split(',').Any(h => string.Equals(h.Trim(), new Uri(url).Host, StringComparison.OrdinalIgnoreCase));
    }
}
