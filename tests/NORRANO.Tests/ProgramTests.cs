/*
 * Builds the real host and checks that it composes the main form, persists writable settings and
 * rejects an unusable license. The assembly attribute turns off parallel runs for the whole test
 * assembly, so tests sharing the settings file run one at a time.
 */
using System.Reflection;
using App.CertificatePrinting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORRANO.Tests;

public class ProgramTests
{
    [Fact]
    public void Host_ResolvesMainForm_WhichShowsTheProgramVersion()
    {
        using var host = Program.CreateHost();
        using var form = host.Services.GetRequiredService<MainForm>();

        var statusLabel = form.Controls.OfType<StatusStrip>().Single().Items["statusLabel"];
        // The status label must begin with the assembly version.
        Assert.StartsWith(typeof(MainForm).Assembly.GetName().Version!.ToString(), statusLabel.Text);
    }

    [Fact]
    public void WritableOptions_Update_WritesTheSettingsFileAndValue()
    {
        using var host = Program.CreateHost();
        var options = host.Services.GetRequiredService<IWritableOptions<AppConfig>>();
        // A fresh Guid makes the value unique, so text left in the file by an earlier run cannot
        // satisfy the file check.
        var issuer = "Impfzentrum " + Guid.NewGuid();

        options.Update(config => config.Issuer = issuer);

        Assert.Equal(issuer, options.Value.Issuer);
        Assert.Equal(issuer, host.Services.GetRequiredService<IWritableOptions<AppConfig>>().Value.Issuer);
        Assert.Contains(issuer, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.json")));
    }

    [Fact]
    public void LicenseValidator_RefusesMissingAndForgedActivationCodes()
    {
        using var host = Program.CreateHost();
        var license = host.Services.GetRequiredService<IWritableOptions<LicenseInfo>>();
        var validator = host.Services.GetRequiredService<LicenseValidator>();
        try
        {
            Assert.False(validator.IsValid);
            Assert.NotEmpty(validator.GetDeviceId);

            license.Update(info =>
            {
                info.SerialNumber = "NOR-0001";
                info.ActivationCode = Convert.ToBase64String(new byte[132]);
            });
            // Validate runs after the update, so the check sees the new serial and code.
            validator.Validate();

            Assert.False(validator.IsValid);
        }
        finally
        {
            // Clearing both fields in finally leaves the settings unlicensed for later tests, even
            // when an assertion fails.
            license.Update(info =>
            {
                info.SerialNumber = string.Empty;
                info.ActivationCode = string.Empty;
            });
        }
    }
}
