/*
 * Fills a FastReport report's parameters from decoded health certificates, either one certificate
 * under plain parameter names or many under numbered names. FillCertificates sorts certificates
 * newest event first and gives each one two 1-based numbers: one counted within its event kind and
 * one shared across all kinds. The instance Print writes holder and certificate fields and then
 * hands the event to the overload for vaccination, recovery or test. SetParameterValue adds the
 * number to the parameter name, or leaves the name plain when the number is 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NORRANO;
using FastReport;
using VacCertDecoder.Models;

namespace App.CertificatePrinting;

/// <summary>
/// Holds the writable app config, read for issuer and name settings on every Print, and the layout
/// collection that the layout lookups pass through to.
/// </summary>
internal sealed class CertificateReportFiller
{
    private readonly IWritableOptions<AppConfig> _config;
    private readonly LayoutCollection _layouts;

    public CertificateReportFiller(IWritableOptions<AppConfig> config, LayoutCollection layouts)
    {
        _config = config;
        _layouts = layouts;
    }
    
    public PrintLayout? FindLayout(Func<PrintLayout, bool> predicate) 
        => _layouts.GetLayout(predicate);

    public IEnumerable<PrintLayout> GetLayouts()
        => _layouts.GetLayouts();

    /// <summary>
    /// Certificates whose event is not a Vaccination, Recovery or TestResult match no case and are
    /// skipped, and no counter moves for them. For example, with events sorted as vaccination,
    /// vaccination, recovery, the first two get offsets 1 and 2 ("VaccinationDate1",
    /// "VaccinationDate2"), the recovery gets 1 ("ValidFrom1"), and the common offsets run 1 to 3
    /// ("IssueDate1" to "IssueDate3").
    /// </summary>
    public void FillCertificates(Report report, IEnumerable<CertificateDto> certificates)
    {
        var vaccinationOffset = 1;
        var recoveryOffset = 1;
        var testResultOffset = 1;

        var commonOffset = 1;
        
        // Descending event date puts the most recent certificate at suffix 1 of its kind and of
        // the common sequence.
        foreach (var cert in certificates.OrderByDescending(c => c.HealthCertificate.Event.EventDate))
        {
            switch (cert.HealthCertificate.Event)
            {
                case Vaccination:
                {
                    // Post-increment passes the current value and then advances it, so the first
                    // certificate of each kind gets suffix 1.
                    Print(report, cert, vaccinationOffset++, commonOffset++);
                    
                    break;
                }

                case Recovery:
                {
                    Print(report, cert, recoveryOffset++, commonOffset++);
                    break;
                }

                case TestResult:
                {
                    Print(report, cert, testResultOffset++, commonOffset++);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Offset 0 makes SetParameterValue use the plain parameter names without a numeric suffix.
    /// </summary>
    public void FillCertificate(Report report, CertificateDto certificate)
        => Print(report, certificate, 0, 0);

    /// <summary>
    /// Issuer, UseLatinNames, the names and DateOfBirth are always set without a suffix, so when
    /// several certificates are filled the last one processed leaves its values in them. The event
    /// branch is picked from which of the HealthCertificate properties is non-null, checked in the
    /// order vaccination, recovery, test result.
    /// </summary>
    private void Print(Report report, CertificateDto certificate, int offset, int commonOffset)
    {
        report.SetParameterValue("Issuer", _config.Value.Issuer);
        report.SetParameterValue("UseLatinNames", _config.Value.UseLatinNames);
        
        report.SetParameterValue("FirstName", certificate.HealthCertificate.Name.FirstName);
        report.SetParameterValue("LastName", certificate.HealthCertificate.Name.LastName);
        
        report.SetParameterValue("FirstNameTransliterated", certificate.HealthCertificate.Name.FirstNameTransliterated);
        report.SetParameterValue("LastNameTransliterated", certificate.HealthCertificate.Name.LastNameTransliterated);
        
        report.SetParameterValue("DateOfBirth", certificate.HealthCertificate.DateOfBirth);
        SetParameterValue(report, "CertificateString", certificate.CertificateString, commonOffset);
        SetParameterValue(report, "IssueDate", certificate.IssueDate, commonOffset); 
        SetParameterValue(report, "IssueCountry", certificate.IssueCountry, commonOffset); 
        SetParameterValue(report, "ValidityDate", certificate.ValidityDate, commonOffset); 

        if (certificate.HealthCertificate.Vaccination is not null)
        {
            Print(report, certificate.HealthCertificate.Vaccination, offset);
            
            // IsBooster and HasRecovery are numbered by the vaccination offset and are written
            // only for vaccination certificates.
            SetParameterValue(report, "IsBooster", certificate.IsBooster, offset);
            
            SetParameterValue(report, "HasRecovery", certificate.HasRecovery, offset);
        
            return;
        }

        if (certificate.HealthCertificate.Recovery is not null)
        {
            Print(report, certificate.HealthCertificate.Recovery, offset);
            
            return;
        }

        if (certificate.HealthCertificate.TestResult is not null)
        {
            Print(report, certificate.HealthCertificate.TestResult, offset);

            return;
        }

        // Reached only when all three event properties are null.
        throw new InvalidDataException("Unsupported type of health certificate");
    }

    private static void Print(Report report, TestResult testResult, int offset)
    {
        SetParameterValue(report, "EventUid", testResult.Uid, offset);
        SetParameterValue(report, "TestDate", testResult.TestDate, offset);
        SetParameterValue(report, "TestName", testResult.TestName, offset);
        SetParameterValue(report, "TestType", testResult.TestType.Display, offset);
        SetParameterValue(report, "TestCentre", testResult.TestCentre, offset);
        SetParameterValue(report, "TestDeviceId", testResult.TestDeviceId.Display, offset);
        SetParameterValue(report, "TestResult", testResult.Result.Display, offset);
    }
    
    private static void Print(Report report, Recovery recovery, int offset)
    {
        SetParameterValue(report, "EventUid", recovery.Uid, offset);
        SetParameterValue(report, "FirstPositiveDate", recovery.FirstPositiveDate, offset);
        SetParameterValue(report, "ValidFrom", recovery.ValidFrom, offset);
        SetParameterValue(report, "ValidUntil", recovery.ValidUntil, offset);
    }

    private static void Print(Report report, Vaccination vaccination, int offset)
    {
        SetParameterValue(report, "EventUid", vaccination.Uid, offset);
        SetParameterValue(report, "MedicalProduct", vaccination.MedicalProduct.Display, offset);
        SetParameterValue(report, "VaccineProphylaxis", vaccination.VaccineProphylaxis.Display, offset);
        SetParameterValue(report, "VaccineManufacturer", vaccination.VaccineManufacturer.Display, offset);
        SetParameterValue(report, "VaccinationDate", vaccination.VaccinationDate, offset);
        SetParameterValue(report, "DoseNumber", vaccination.DoseNumber, offset);
        SetParameterValue(report, "TotalDoses", vaccination.TotalDoses, offset);
    }

    /// <summary>
    /// With parameter "TestDate" and offset 3, the name written is "TestDate3". With offset 0, it
    /// is just "TestDate".
    /// </summary>
    private static void SetParameterValue(Report report, string parameter, object value, int offset)
    {
        if (offset == 0)
        {
            report.SetParameterValue(parameter, value);

            return;
        }

        report.SetParameterValue(parameter + offset, value);
    }
}
