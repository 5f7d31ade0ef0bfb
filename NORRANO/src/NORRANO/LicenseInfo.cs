namespace NORRANO;

/// <summary>
/// The licence (section LicenseInfo of appsettings.json).
/// </summary>
public class LicenseInfo
{
    public string SerialNumber { get; set; } = string.Empty;

    public string ActivationCode { get; set; } = string.Empty;
}
