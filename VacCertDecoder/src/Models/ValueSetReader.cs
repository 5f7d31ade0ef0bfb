/*
 * Maps each value set type to its JSON file name and deserializes that file from the ValueSets
 * folder beside the program, reading and parsing it anew on every call.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// Reads the value set files shipped in the ValueSets folder beside the program
    /// </summary>
    public static class ValueSetReader
    {
        public static ValueSetCollection ReadFile(ValueSetType type)
        {
            var name = type switch
            {
                ValueSetType.Disease => "disease-agent-targeted",
                ValueSetType.VacManufacturer => "vaccine-mah-manf",
                ValueSetType.VacMedicalProduct => "vaccine-medicinal-product",
                ValueSetType.VacProphylaxis => "vaccine-prophylaxis",
                ValueSetType.TestManufacturer => "test-manf",
                ValueSetType.TestType => "test-type",
                ValueSetType.TestResult => "test-result",
                _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
            };
            // The path is built from the application base directory, not the working directory. A
            // missing file makes File.ReadAllText throw.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValueSets", name + ".json");
            return JsonConvert.DeserializeObject<ValueSetCollection>(File.ReadAllText(path))!;
        }
    }
}
