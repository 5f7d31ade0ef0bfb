/*
 * Starts the Windows Forms program: it builds a host whose services come from appsettings.json
 * beside the executable, then checks the licence before showing the main form. When the licence is
 * not valid, the licence dialog opens once; if the licence is still invalid after it closes, Main
 * returns without opening any window. CreateHost also points the global Serilog logger at a daily
 * log file and registers that same logger as a service, so every service writes to it.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using NORRANO;
using NORRANO.Views;
using Serilog;

namespace App.CertificatePrinting;

internal static class Program
{
    /// <summary>
    /// The program's services; MainForm resolves its dialogs from it.
    /// </summary>
    public static IHost Host { get; private set; } = null!;

    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Host = CreateHost();

        var license = Host.Services.GetRequiredService<LicenseValidator>();
        if (!license.IsValid)
        {
            using var dialog = Host.Services.GetRequiredService<AdminDialog>();
            dialog.ShowDialog();
            // The licence is checked again because the dialog may have saved and validated new
            // entries; otherwise the program ends here.
            if (!license.IsValid)
            {
                return;
            }
        }

        Application.Run(Host.Services.GetRequiredService<MainForm>());
    }

    /// <summary>
    /// Builds the services from appsettings.json beside the program.
    /// </summary>
    internal static IHost CreateHost()
    {
        var folder = AppDomain.CurrentDomain.BaseDirectory;
        // Serilog adds the date to the file name and starts a new file each day in the logs
        // folder.
        Log.Logger = new LoggerConfiguration()
            .WriteTo.File(Path.Combine(folder, "logs", "norrano-.log"), rollingInterval: RollingInterval.Day)
            .CreateLogger();

        // With optional set to false, building the host throws when appsettings.json is missing.
        return new HostBuilder()
            .ConfigureAppConfiguration(builder => builder.SetBasePath(folder).AddJsonFile("appsettings.json", optional: false, reloadOnChange: false))
            .ConfigureServices((context, services) =>
            {
                var settings = new AppSettingsHolder();
                // The layouts are read once at startup; a missing Layouts section gives an empty
                // collection rather than null.
                settings.SetLayouts(context.Configuration.GetSection("Layouts").Get<LayoutCollection>() ?? new LayoutCollection());

                // The configuration is registered as IConfigurationRoot, the type WritableOptions
                // takes to find and reload the JSON file.
                services.AddSingleton((IConfigurationRoot)context.Configuration);
                services.ConfigureWritable<AppConfig>(context.Configuration.GetSection(nameof(AppConfig)));
                services.ConfigureWritable<LicenseInfo>(context.Configuration.GetSection(nameof(LicenseInfo)));
                services.AddSingleton(settings.GetLayouts());
                services.AddSingleton(Log.Logger);
                services.AddSingleton<LicenseValidator>();
                services.AddSingleton<CertificateReportFiller>();
                services.AddSingleton<CertificateStore>();
                services.AddSingleton<InPhotoLauncher>();
                services.AddSingleton<UpdateChecker>();
                services.AddSingleton<AssistService>();
                // Forms are transient, so each resolve gives a fresh window that can be disposed
                // after use, while the singletons above keep state shared between them.
                services.AddTransient<MainForm>();
                services.AddTransient<SettingsForm>();
                services.AddTransient<FPasswordDialog>();
                services.AddTransient<AdminDialog>();
            })
            .Build();
    }
}
