using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// COVID-19 recovery event
    /// </summary>
    public record Recovery : EventBase
    {
        /// <summary>
        /// Date of First Positive Result
        /// </summary>
        [JsonProperty("fr")]
        [Description("Date of the holder’s first positive NAAT test result")]
        public DateTime FirstPositiveDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Valid from date
        /// </summary>
        [JsonProperty("df")]
        [Description("Certificate valid from")]
        public DateTime ValidFrom { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Valid until date
        /// </summary>
        [JsonProperty("du")]
        [Description("Certificate valid until")]
        public DateTime ValidUntil { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Override, so we can sort and select by date
        /// </summary>
        public override DateTime EventDate => ValidFrom;
    }
}
