using System;
using System.Linq;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// Value collection
    /// </summary>
    public static class ValueCollection
    {
        #region Collections

        /// <summary>
        /// Vaccine product code - valueset
        /// </summary>
        private static ValueSetCollection? _vacMedicalProducts;
        /// <summary>
        /// Vaccine producer code - valueset
        /// </summary>
        private static ValueSetCollection? _vacManufacturers;
        /// <summary>
        /// Disease code - valueset
        /// </summary>
        private static ValueSetCollection? _vacDiseases;
        /// <summary>
        /// Prophylaxis code - valueset
        /// </summary>
        private static ValueSetCollection? _vacProphylaxis;

        /// <summary>
        /// Test Manufacturer Code - valueset
        /// </summary>
        private static ValueSetCollection? _tstManufacturers;
        /// <summary>
        /// Test Types Code - valueset
        /// </summary>
        private static ValueSetCollection? _tstTypes;
        /// <summary>
        /// Test Result Code - valueset
        /// </summary>
        private static ValueSetCollection? _tstResults;

        #endregion

        #region Helpers

        /// <summary>
        /// Get the name of a valueset entry
        /// </summary>
        /// <param name="type">Valueset type</param>
        /// <param name="key">Value key</param>
        /// <returns>The display name belonging to the key in the valueset</returns>
        public static string GetName(
            ValueSetType type,
            string key)
        {
            // This is the same lookup as GetValueSet, reduced to the display text. Both switches
            // map each ValueSetType to its own collection, so a new type must be added to both or
            // it throws here.
            return (type switch
            {
                ValueSetType.Disease => GetValueSetInternal(_vacDiseases, type, key),
                ValueSetType.VacManufacturer => GetValueSetInternal(_vacManufacturers, type, key),
                ValueSetType.VacMedicalProduct => GetValueSetInternal(_vacMedicalProducts, type, key),
                ValueSetType.VacProphylaxis => GetValueSetInternal(_vacProphylaxis, type, key),
                ValueSetType.TestManufacturer => GetValueSetInternal(_tstManufacturers, type, key),
                ValueSetType.TestType => GetValueSetInternal(_tstTypes, type, key),
                ValueSetType.TestResult => GetValueSetInternal(_tstResults, type, key),
                _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
            }).Display;
        }

        /// <summary>
        /// Get the value set belonging to the key
        /// </summary>
        /// <param name="type">Value set type</param>
        /// <param name="key">Value key</param>
        /// <returns>The value set that belongs to the key</returns>
        public static ValueSet GetValueSet(
            ValueSetType type,
            string key)
        {
            // The key must equal an entry's Id exactly, using case-sensitive string comparison. A
            // key missing from the set makes First throw InvalidOperationException rather than
            // return an empty ValueSet. A type without a case throws ArgumentOutOfRangeException.
            // When the collection passed in is null, its value set is read through ValueSetReader
            // for that type before the search.
            return type switch
            {
                ValueSetType.Disease => GetValueSetInternal(_vacDiseases, type, key),
                ValueSetType.VacManufacturer => GetValueSetInternal(_vacManufacturers, type, key),
                ValueSetType.VacMedicalProduct => GetValueSetInternal(_vacMedicalProducts, type, key),
                ValueSetType.VacProphylaxis => GetValueSetInternal(_vacProphylaxis, type, key),
                ValueSetType.TestManufacturer => GetValueSetInternal(_tstManufacturers, type, key),
                ValueSetType.TestType => GetValueSetInternal(_tstTypes, type, key),
                ValueSetType.TestResult => GetValueSetInternal(_tstResults, type, key),
                _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
            };
        }

        /// <summary>
        /// Common helper for value set collections
        /// </summary>
        /// <param name="collection">Value set collection, read from file when not present</param>
        /// <param name="type">Type of the collection</param>
        /// <param name="key">Search key</param>
        /// <returns>Found value set</returns>
        private static ValueSet GetValueSetInternal(
            ValueSetCollection? collection,
            ValueSetType type,
            string key)
        {
            // Test the value so we won't dereference a null pointer
            if (collection == null)
            {
                // Read its value if needed
                collection = ValueSetReader.ReadFile(type);
            }

            // Return with the value found with the id
            return collection.Values.First(p => p.Id == key);
        }

        #endregion
    }
}
