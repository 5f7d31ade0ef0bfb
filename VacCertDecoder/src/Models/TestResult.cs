using System;
using System.ComponentModel;
using VacCertDecoder.Converters;
using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// COVID-19 test result event
    /// </summary>
    public record TestResult : EventBase
    {
        /// <summary>
        /// Test Type
        /// </summary>
        [JsonProperty("tt")]
        [Description("The type of test")]
        [JsonConverter(typeof(ValueSetJsonConverter), ValueSetType.TestType)]
        public ValueSet TestType { get; set; } = new ValueSet();

        /// <summary>
        /// Test name
        /// </summary>
        [JsonProperty("nm")]
        [Description("Test name (nucleic acid amplification tests only)")]
        public string TestName { get; set; } = string.Empty;

        /// <summary>
        /// Test device identifier
        /// </summary>
        [JsonProperty("ma")]
        [Description("Test device identifier (rapid antigen tests only)")]
        [JsonConverter(typeof(ValueSetJsonConverter), ValueSetType.TestManufacturer)]
        public ValueSet TestDeviceId { get; set; } = new ValueSet();

        /// <summary>
        /// Test sample collection date and time
        /// </summary>
        [JsonProperty("sc")]
        [Description("Date and time of the test sample collection")]
        public DateTime TestDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Test result
        /// </summary>
        [JsonProperty("tr")]
        [Description("Result of the test")]
        [JsonConverter(typeof(ValueSetJsonConverter), ValueSetType.TestResult)]
        public ValueSet Result { get; set; } = new ValueSet();

        /// <summary>
        /// Health center name
        /// </summary>
        [JsonProperty("tc")]
        [Description("Testing centre or facility")]
        public string TestCentre { get; set; } = string.Empty;

        /// <summary>
        /// Override, so we can sort and select by date
        /// </summary>
        public override DateTime EventDate => TestDate;
    }
}
