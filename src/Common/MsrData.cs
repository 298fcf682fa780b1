/*
 * Plain data holder pairing a creation time and three raw track strings with separately stored
 * parsed card fields; nothing in it fills, parses or validates them.
 */
using System;

namespace RaltaLix.Common
{
    internal class MsrData
    {
        public DateTime CreatedDate { get; set; }
        public string TrackData1 { get; set; }
        public string TrackData2 { get; set; }
        public string TrackData3 { get; set; }
        public string ParsedNameOnCard { get; set; }
        public string ParsedCardNumber { get; set; }
        /// <summary>
        /// Month and year are strings, so no range check applies.
        /// </summary>
        public string ParsedExpireDateMonth { get; set; }
        public string ParsedExpireDateYear { get; set; }
    }
}
