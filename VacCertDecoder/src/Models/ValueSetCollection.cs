using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// A value set file: its id and its entries, each with the code as Id
    /// </summary>
    public record ValueSetCollection
    {
        [JsonProperty("valueSetId")]
        public string Id { get; set; } = string.Empty;

        [JsonIgnore]
        public List<ValueSet> Values { get; private set; } = new List<ValueSet>();

        [JsonProperty("valueSetValues")]
        private Dictionary<string, ValueSet> Entries
        {
            set => Values = value.Select(entry => entry.Value with { Id = entry.Key }).ToList();
        }
    }
}
