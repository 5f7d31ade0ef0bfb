namespace VacCertDecoder.Models
{
    /// <summary>
    /// The value sets a certificate's codes are looked up in
    /// </summary>
    public enum ValueSetType
    {
        Disease,
        VacManufacturer,
        VacMedicalProduct,
        VacProphylaxis,
        TestManufacturer,
        TestType,
        TestResult,
    }
}
