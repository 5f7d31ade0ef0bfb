using System;
using System.ComponentModel;
using VacCertDecoder.Converters;
using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// Vaccination information
    /// </summary>
    public record Vaccination : EventBase
    {
        /// <summary>
        /// Number in a series of doses
        /// </summary>
        [JsonProperty("dn")]
        [Description("Number in a series of doses")]
        public int DoseNumber { get; set; }

        /// <summary>
        /// The overall number of doses in the series
        /// </summary>
        [JsonProperty("sd")]
        [Description("The overall number of doses in the series")]
        public int TotalDoses { get; set; }

        /// <summary>
        /// Date of vaccination
        /// </summary>
        [JsonProperty("dt")]
        [Description("Date of vaccination")]
        public DateTime VaccinationDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Medicinal product used for vaccination
        /// </summary>
        [JsonProperty("mp")]
        [Description("Medical product")]
        [JsonConverter(typeof(ValueSetJsonConverter), ValueSetType.VacMedicalProduct)]
        public ValueSet MedicalProduct { get; set; } = new ValueSet();

        /// <summary>
        /// Vaccine or prophylaxis
        /// </summary>
        [JsonProperty("vp")]
        [Description("Vaccine type")]
        [JsonConverter(typeof(ValueSetJsonConverter), ValueSetType.VacProphylaxis)]
        public ValueSet VaccineProphylaxis { get; set; } = new ValueSet();

        /// <summary>
        /// Marketing Authorization Holder (MAH) or manufacturer
        /// </summary>
        [JsonProperty("ma")]
        [Description("Vaccine marketing authorisation holder or manufacturer")]
        [JsonConverter(typeof(ValueSetJsonConverter), ValueSetType.VacManufacturer)]
        public ValueSet VaccineManufacturer { get; set; } = new ValueSet();

        /// <summary>
        /// Override, so we can sort and select by date
        /// </summary>
        public override DateTime EventDate => VaccinationDate;
    }
}
