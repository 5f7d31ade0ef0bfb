using System.Management;
using Serilog;

namespace App.CertificatePrinting;

internal sealed partial class LicenseValidator
{
    private static ILogger Logger => Log.ForContext<LicenseValidator>();

    /// <summary>
    /// Device id of the licences issued before the fingerprint was hashed: the processor id
    /// followed by the board serial.
    /// </summary>
    private static string GetDeviceIdOldVersion()
    {
        using var searcher = new ManagementObjectSearcher();
        return string.Concat(new[] { ("Win32_Processor", "ProcessorId"), ("Win32_BaseBoard", "SerialNumber") }.Select(query =>
        {
            searcher.Query.QueryString = $"SELECT {query.Item2} FROM {query.Item1}";
            return (string?)searcher.Get().OfType<ManagementObject>().First()[query.Item2];
        }));
    }
}
