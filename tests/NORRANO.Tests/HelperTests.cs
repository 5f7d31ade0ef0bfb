/*
 * Exercises three helpers of the app against local files, processes and a loopback HTTP listener.
 * Each test prepares its input on disk or in settings, runs the helper once, and checks what it
 * leaves behind: a rewritten config, a returned version or a new log line.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using App.CertificatePrinting;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Serilog;

namespace NORRANO.Tests;

public class HelperTests
{
    /// <summary>
    /// Computed once, when the class is first used; every stub path is built from it.
    /// </summary>
    private static readonly string RepositoryRoot = FindRepositoryRoot(AppDomain.CurrentDomain.BaseDirectory);

    /// <summary>
    /// A session config that matches the launcher's portrait folder and prefix is kept; any other is
    /// regenerated. Either way the stand-in camera program writes the portrait.
    /// </summary>
    [Theory]
    [InlineData(@"C:\ProgramData\NORRANO\temp\", "portrait", 7)]
    [InlineData(@"D:\Fotos\", "portrait", 1)]
    [InlineData(@"C:\ProgramData\NORRANO\temp\", "bild", 1)]
    public void ExportPortrait_KeepsAMatchingSessionConfigAndRegeneratesAnother(string imageFolder, string imagePrefix, int imageCounterAfter)
    {
        var session = Path.Combine(RepositoryRoot, "stubs", "inphoto", "session", "NORRANO");
        var data = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        var configFolder = Path.Combine(data, @"Biometrika\InPhoto\NORRANO");
        // The nested initializer fills the Core object that InPhotoConfig already holds. Every row
        // starts at counter 7, so a kept config stays at 7 and a regenerated one restarts at 1.
        var config = JsonConvert.SerializeObject(new InPhotoConfig { Core = { ImageFolder = imageFolder, ImagePrefix = imagePrefix, ImageCounter = 7 } });
        Directory.CreateDirectory(configFolder);
        // Where the launcher reads the config and where it writes it: one file on Windows, two here.
        File.WriteAllText(Path.Combine(data, @"Biometrika\InPhoto\NORRANO\Config.json"), config);
        File.WriteAllText(Path.Combine(configFolder, "Config.json"), config);

        Assert.True(new InPhotoLauncher(Log.Logger).ExportPortrait(session));

        var written = JsonConvert.DeserializeObject<InPhotoConfig>(File.ReadAllText(Path.Combine(configFolder, "Config.json")))!;
        Assert.Equal(imageCounterAfter, written.Core.ImageCounter);
        Assert.Equal("portrait", written.Core.ImagePrefix);
    }

    [Fact]
    public async Task IsUpdateAvailable_AnswersTheServedVersionAndNullWhenNothingServes()
    {
        using var host = Program.CreateHost();
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        // Binding port 0 lets the OS pick a free port; the probe is stopped so the HttpListener
        // can take it.
        var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        host.Services.GetRequiredService<IWritableOptions<AppConfig>>().Update(config => config.UpdateUrl = url);
        var checker = host.Services.GetRequiredService<UpdateChecker>();
        var server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        // Answers exactly one request. /version gets the version with a trailing newline, which
        // the checker must strip to match; any other path gets an empty body.
        var serving = Task.Run(() =>
        {
            var context = server.GetContext();
            var body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/version" ? "99.0.0.0\n" : string.Empty);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        });

        Assert.Equal("99.0.0.0", await checker.IsUpdateAvailable(false));
        // Awaiting the task before Stop ensures the one response went out. After Stop nothing
        // listens, so the second check yields null.
        await serving;
        server.Stop();
        Assert.Null(await checker.IsUpdateAvailable(false));
    }

    [Fact]
    public void OpenAnyDesk_StartsTheRemoteHelpProgramOfTheSettings()
    {
        using var host = Program.CreateHost();
        host.Services.GetRequiredService<IWritableOptions<AppConfig>>()
            .Update(config => config.RemoteHelpPath = Path.Combine(RepositoryRoot, "stubs", "anydesk", "anydesk"));
        var log = Path.Combine(Environment.GetEnvironmentVariable("TMPDIR") ?? "/tmp", "anydesk-stand-in.log");
        var before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;

        host.Services.GetRequiredService<AssistService>().OpenAnyDesk();

        // The program runs on its own, so this polls every 100 ms for at most 50 rounds, about
        // five seconds, until the log grows past its earlier length.
        for (var i = 0; i < 50 && (File.Exists(log) ? File.ReadAllLines(log).Length : 0) == before; i++)
        {
            Thread.Sleep(100);
        }

        Assert.Equal(before + 1, File.ReadAllLines(log).Length);
    }

    /// <summary>
    /// TrimEnd is needed because GetDirectoryName of a path ending in a separator returns that same
    /// folder. If no folder up to the root holds the solution file, the walk ends in an exception.
    /// </summary>
    private static string FindRepositoryRoot(string folder)
        => File.Exists(Path.Combine(folder, "NORRANO.sln")) ? folder : FindRepositoryRoot(Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar))!);
}
