using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// Set of common values - vaccines, diseases, prophylaxis, manufacturers and test materials
    /// </summary>
    public record ValueSet
    {
        /// <summary>
        /// Code for valueset
        /// Ignore from serialization since we can't get it from the certificate
        /// </summary>
        [JsonIgnore]
        public string Id { get; set; } = string.Empty;

        /// <summary>
        /// Display name - text
        /// </summary>
        public string Display { get; set; } = string.Empty;

        /// <summary>
        /// Language Code
        /// </summary>
        [JsonProperty("lang")]
        public string Language { get; set; } = string.Empty;

        /// <summary>
        /// Is valid?
        /// </summary>
        [JsonProperty("active")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Uri for the generator of the valueset
        /// </summary>
        public string System { get; set; } = string.Empty;

        /// <summary>
        /// Version of the valueset
        /// </summary>
        public string Version { get; set; } = string.Empty;
    }
}
