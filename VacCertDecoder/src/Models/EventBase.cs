using System;
using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// Common part of the vaccination, test and recovery events
    /// </summary>
    public abstract record EventBase
    {
        /// <summary>
        /// Unique certificate identifier
        /// </summary>
        [JsonProperty("ci")]
        public string Uid { get; set; } = string.Empty;

        /// <summary>
        /// Date of the event, so we can sort and select by date
        /// </summary>
        public abstract DateTime EventDate { get; }
    }
}
