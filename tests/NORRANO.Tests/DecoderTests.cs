/*
 * Unit tests for CertificateDecoder. They decode the sample and test certificates and check the
 * holder, the event fields resolved through the value sets, and the envelope claims. They also
 * check that strings which are not certificates fail with InvalidDataException.
 */
using App.CertificatePrinting;
using VacCertDecoder;
using VacCertDecoder.Models;

namespace NORRANO.Tests;

public class DecoderTests
{
    [Fact]
    public void SampleCertificate_DecodesHolderVaccinationAndClaims()
    {
        var certificate = CertificateDecoder.Decode<Certificate>(CertificateFields.CertificatePayload);

        var health = certificate.HealthCertificate;
        Assert.Equal("Erika", health.Name.FirstName);
        Assert.Equal("Mustermann", health.Name.LastName);
        Assert.Equal("MUSTERMANN", health.Name.LastNameTransliterated);
        Assert.Equal(new DateTime(1964, 8, 12), health.DateOfBirth);
        Assert.Equal(2, health.Vaccination!.DoseNumber);
        Assert.Equal(2, health.Vaccination.TotalDoses);
        // Id keeps the code carried in the certificate, while Display comes from the value set
        // files, so these assertions also depend on those files being present.
        Assert.Equal("EU/1/20/1507", health.Vaccination.MedicalProduct.Id);
        Assert.Equal("Spikevax", health.Vaccination.MedicalProduct.Display);
        Assert.Equal("Moderna Biotech Spain S.L.", health.Vaccination.VaccineManufacturer.Display);
        Assert.Equal("DE", certificate.IssueCountry);
        // The decoder yields UTC DateTimes, and DateTime equality ignores Kind, so plain DateTime
        // values match.
        Assert.Equal(new DateTime(2021, 6, 14, 12, 32, 13), certificate.IssueDate);
        Assert.Equal(new DateTime(2022, 6, 14, 12, 32, 13), certificate.ValidityDate);
        Assert.Equal(CertificateFields.CertificatePayload, certificate.CertificateString);
    }

    [Fact]
    public void RecoveryAndTestCertificates_DecodeTheirEvents()
    {
        var recovery = CertificateDecoder.Decode<Certificate>(TestCertificates.Recovery).HealthCertificate;
        var test = CertificateDecoder.Decode<Certificate>(TestCertificates.Test).HealthCertificate;

        // Event must be the very object of whichever event the certificate holds.
        Assert.Same(recovery.Recovery, recovery.Event);
        Assert.Equal(new DateTime(2021, 10, 1), recovery.Recovery!.FirstPositiveDate);
        Assert.Equal(new DateTime(2022, 4, 1), recovery.Recovery.ValidUntil);
        Assert.Same(test.TestResult, test.Event);
        Assert.Equal("Not detected", test.TestResult!.Result.Display);
        Assert.Equal("Abbott Rapid Diagnostics, Panbio COVID-19 Ag Rapid Test", test.TestResult.TestDeviceId.Display);
        Assert.Equal("Rapid immunoassay", test.TestResult.TestType.Display);

        var pcrTest = CertificateDecoder.Decode<Certificate>(TestCertificates.PcrTest).HealthCertificate.TestResult!;
        Assert.Equal("Roche LightCycler qPCR", pcrTest.TestName);
        Assert.Equal("Nucleic acid amplification with probe detection", pcrTest.TestType.Display);
    }

    /// <summary>
    /// "hello" lacks the prefix, "~" is not a Base45 character, and "HC1:" leaves no bytes for CBOR
    /// to decode. Every case must come out as the same InvalidDataException.
    /// </summary>
    [Theory]
    [InlineData("hello")]
    [InlineData("HC1:NCF~KNB8")]
    [InlineData("HC1:6BFOXN")]
    [InlineData("HC1:")]
    public void StringThatIsNoCertificate_FailsWithInvalidDataException(string scanned)
    {
        Assert.Throws<InvalidDataException>(() => CertificateDecoder.Decode<Certificate>(scanned));
    }
}
