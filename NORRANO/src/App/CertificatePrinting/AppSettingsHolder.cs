/*
 * Holds the current config, layout collection and license info, each starting as a fresh default
 * instance; getters return the stored reference and setters replace it with no check, so null can
 * be stored.
 */
namespace App.CertificatePrinting;

internal class AppSettingsHolder
{
    private NORRANO.AppConfig config = new NORRANO.AppConfig();
    private NORRANO.LayoutCollection layouts = new NORRANO.LayoutCollection();
    private NORRANO.LicenseInfo license = new NORRANO.LicenseInfo();

    public NORRANO.AppConfig GetConfig() { return config; }

    public void SetConfig(NORRANO.AppConfig value) { config = value; }

    public NORRANO.LayoutCollection GetLayouts() { return layouts; }

    public void SetLayouts(NORRANO.LayoutCollection value) { layouts = value; }

    public NORRANO.LicenseInfo GetLicense() { return license; }

    public void SetLicense(NORRANO.LicenseInfo value) { license = value; }
}
