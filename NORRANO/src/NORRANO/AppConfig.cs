namespace NORRANO;

/// <summary>
/// The program's settings (section AppConfig of appsettings.json).
/// </summary>
public class AppConfig
{
    /// <summary>
    /// Issuer printed on the certificate, at most three lines.
    /// </summary>
    public string Issuer { get; set; } = string.Empty;

    public bool UseLatinNames { get; set; }

    public bool ShowPreview { get; set; }

    public bool AutoPrint { get; set; }

    /// <summary>
    /// Folder of the InPhoto session that captures the portrait.
    /// </summary>
    public string InPhotoLocation { get; set; } = string.Empty;

    /// <summary>
    /// Serial port of the barcode reader.
    /// </summary>
    public string ComPort { get; set; } = string.Empty;

    public bool MinimizeToTray { get; set; }

    public bool ShowNotifications { get; set; }

    public bool UseChildLayout { get; set; }

    /// <summary>
    /// Oldest age, in years, printed on the child layout (1 to 18).
    /// </summary>
    public int ChildMaxAge { get; set; } = 12;

    public bool PrintTwice { get; set; }

    public string Printer { get; set; } = string.Empty;

    /// <summary>
    /// Password of the admin dialog (Ctrl+F2); while it is empty the dialog stays closed.
    /// </summary>
    public string AdminPassword { get; set; } = string.Empty;

    /// <summary>
    /// Path of the remote help program.
    /// </summary>
    public string RemoteHelpPath { get; set; } = string.Empty;

    /// <summary>
    /// Address that serves the newest version ("version") and its installers.
    /// </summary>
    public string UpdateUrl { get; set; } = string.Empty;

    public AppConfig Clone() => (AppConfig)MemberwiseClone();

    /// <summary>
    /// Copies every setting of source onto target.
    /// </summary>
    public static void Map(AppConfig source, AppConfig target)
    {
        foreach (var property in typeof(AppConfig).GetProperties())
        {
            property.SetValue(target, property.GetValue(source));
        }
    }
}
