using System;
using System.ComponentModel;
using System.IO;
using VacCertDecoder.Converters;
using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// Health certificate object
    /// </summary>
    public record HealthCertificate
    {
        /// <summary>
        /// Date of Birth of the person who is subject of the unique vaccination record.
        /// </summary>
        [JsonProperty("dob")]
        [Description("Date of birth")]
        public DateTime DateOfBirth { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Name of the person who is subject of the unique vaccination record.
        /// </summary>
        [JsonProperty("nam")]
        public PersonName Name { get; set; } = new PersonName();

        /// <summary>
        /// Vaccination data
        /// </summary>
        [JsonProperty("v")]
        [JsonConverter(typeof(SingleArrayJsonConverter<Vaccination>))]
        public Vaccination? Vaccination { get; set; }

        /// <summary>
        /// Test result data
        /// </summary>
        [JsonProperty("t")]
        [JsonConverter(typeof(SingleArrayJsonConverter<TestResult>))]
        public TestResult? TestResult { get; set; }

        /// <summary>
        /// Recovery data
        /// </summary>
        [JsonProperty("r")]
        [JsonConverter(typeof(SingleArrayJsonConverter<Recovery>))]
        public Recovery? Recovery { get; set; }

        /// <summary>
        /// Health event based on the cert type from the object
        /// </summary>
        public EventBase? Event => GetEvent();

        /// <summary>
        /// Version of the schema
        /// </summary>
        [JsonProperty("ver")]
        [Description("Schema version")]
        public string Version { get; set; } = string.Empty;

        /// <summary>
        /// Obtain the contained vaccine, test or recovery event data
        /// </summary>
        /// <returns>One of the three contained events</returns>
        private EventBase? GetEvent()
        {
            // Precedence is vaccination, then recovery, then test, so a certificate that carries
            // more than one event returns its vaccination.
            if (this.Vaccination is not null)
            {
                return this.Vaccination;
            }

            // Recovery is only reached when no vaccination is present.
            if (this.Recovery is not null)
            {
                return this.Recovery;
            }

            // A test result is returned only when neither of the other two events is set.
            if (this.TestResult is not null)
            {
                return this.TestResult;
            }

            // Event is typed nullable, but reading it on a certificate with no event throws here
            // and never yields null.
            throw new InvalidDataException("There is no event in the Certificate!");
        }
    }
}
