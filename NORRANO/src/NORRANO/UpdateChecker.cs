using System.Diagnostics;
using System.Net;
using NORRANO.Properties;
using ILogger = Serilog.ILogger;

namespace NORRANO;

/// <summary>
/// Asks the update address for the newest version and installs it.
/// </summary>
internal class UpdateChecker
{
    private readonly IWritableOptions<AppConfig> _config;
    private readonly ILogger _logger;

    public UpdateChecker(IWritableOptions<AppConfig> config, ILogger logger)
    {
        _config = config;
        _logger = logger.ForContext<UpdateChecker>();
    }

    /// <summary>
    /// The newest version the update address names; null when none can be read.
    /// </summary>
    public async Task<string?> IsUpdateAvailable(bool userAsked)
    {
        try
        {
            using var client = new WebClient();
            return (await client.DownloadStringTaskAsync(new Uri(new Uri(_config.Value.UpdateUrl), "version"))).Trim();
        }
        catch (Exception ex)
        {
            _logger.Warning(ex, "Update check at {Url} failed", _config.Value.UpdateUrl);
            if (userAsked)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return null;
        }
    }

    /// <summary>
    /// Downloads the version's installer, starts it and closes the program.
    /// </summary>
    public void StartUpdate(string version)
    {
        var installer = $"NORRANO-Setup-{version}.exe";
        var path = Path.Combine(Path.GetTempPath(), installer);
        using (var client = new WebClient())
        {
            client.DownloadFile(new Uri(new Uri(_config.Value.UpdateUrl), installer), path);
        }

        _logger.Information("Starting installer {Path}", path);
        // A downloaded file has no execute permission on Unix, so the shell runs the installer there.
        Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("/bin/sh", $"\"{path}\"") : new ProcessStartInfo(path));
        Application.Exit();
    }
}
