/*
 * Runs the remote help program from the configured path, or shows an error box naming that path
 * when no file is there.
 */
using System.Diagnostics;
using NORRANO.Properties;

namespace NORRANO;

/// <summary>
/// Starts the remote help program.
/// </summary>
internal class AssistService
{
    private readonly IWritableOptions<AppConfig> _config;

    public AssistService(IWritableOptions<AppConfig> config)
    {
        _config = config;
    }

    public void OpenAnyDesk()
    {
        var path = _config.Value.RemoteHelpPath;
        // File.Exists is false for an empty path, so an unset setting also ends in the error box.
        if (!File.Exists(path))
        {
            MessageBox.Show($"{Resources.RemoteHelp}: \"{path}\" nicht gefunden.", Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        Process.Start(path);
    }
}
