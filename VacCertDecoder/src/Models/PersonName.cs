using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// Name of the certificate holder
    /// </summary>
    public record PersonName
    {
        /// <summary>
        /// Forename(s)
        /// </summary>
        [JsonProperty("gn")]
        public string FirstName { get; set; } = string.Empty;

        /// <summary>
        /// Surname(s)
        /// </summary>
        [JsonProperty("fn")]
        public string LastName { get; set; } = string.Empty;

        /// <summary>
        /// Forename(s) transliterated (ICAO 9303)
        /// </summary>
        [JsonProperty("gnt")]
        public string FirstNameTransliterated { get; set; } = string.Empty;

        /// <summary>
        /// Surname(s) transliterated (ICAO 9303)
        /// </summary>
        [JsonProperty("fnt")]
        public string LastNameTransliterated { get; set; } = string.Empty;
    }
}
