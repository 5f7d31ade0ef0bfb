/*
 * Extends the decoded certificate record with booster, recovery and portrait flags.
 */
namespace NORRANO;

internal record CertificateDto : VacCertDecoder.Models.Certificate
{
    public bool IsBooster { get; set; }
    public bool HasRecovery { get; set; }
    public bool HasPortrait { get; set; }
}
