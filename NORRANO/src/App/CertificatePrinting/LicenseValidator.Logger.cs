using Serilog;

namespace App.CertificatePrinting;

internal sealed partial class LicenseValidator
{
    private static ILogger Logger => Log.ForContext<LicenseValidator>();

    /// <summary>
    /// Device id of the licences issued before the fingerprint was hashed: the processor id
    /// followed by the board serial.
    /// </summary>
    private static string GetDeviceIdOldVersion() => HardwareIdentity.ReadUnhashed();
}
