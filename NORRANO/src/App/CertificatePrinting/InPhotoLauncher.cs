/*
 * Runs the external InPhoto program to capture a portrait into a fixed temp folder and reports
 * whether the image file appeared. At construction it reads the InPhoto session names from the
 * local-machine registry, and any session found marks the tool as installed. Before each launch,
 * ExportPortrait makes sure the session's Config.json under the common application data folder
 * names the same image folder and prefix that this class expects. It then deletes any old
 * portrait, starts inphoto.exe from the session folder, blocks until it exits, and checks for the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NORRANO;
using Microsoft.Win32;
using Newtonsoft.Json;
using ILogger = Serilog.ILogger;

namespace App.CertificatePrinting;

internal class InPhotoLauncher
{
    private const string DefaultImageFolder = @"C:\ProgramData\NORRANO\temp\";

    private const string DefaultImagePrefix = "portrait";

    private const string ImageFormat = ".jpg";

    /// <summary>
    /// Resolves to "portrait.jpg". Combined with DefaultImageFolder, it gives the file that
    /// ExportPortrait waits for, built from the same prefix and folder written into InPhoto's
    /// config.
    /// </summary>
    private const string PortraitFilename = $"{DefaultImagePrefix}{ImageFormat}";

    private const string InPhotoExecutable = "inphoto.exe";
    
    private readonly ILogger _logger;
    
    private readonly string _portraitFilepath;

    private readonly ICollection<string> _sessions;

    private readonly bool _canUseInPhotoService;

    private readonly InPhotoConfig _config = new()
    {
        Core =
        {
            ImagePrefix = DefaultImagePrefix,
            ImageFolder = DefaultImageFolder,
        },
    };

    /// <summary>
    /// The cast succeeds because GetSessions always returns a List&lt;string&gt;.
    /// </summary>
    public IReadOnlyCollection<string> GetInstalledKeys() => (IReadOnlyCollection<string>) _sessions;

    public bool IsInstalled() => _canUseInPhotoService;

    public InPhotoLauncher(ILogger logger)
    {
        _logger = logger.ForContext<InPhotoLauncher>();
        _portraitFilepath = Path.Combine(DefaultImageFolder, PortraitFilename);
        _sessions = GetSessions();
        _canUseInPhotoService = _sessions.Any();
    }

    private ICollection<string> GetSessions()
    {
        // A missing key yields null rather than an exception, and leads to an empty list and
        // IsInstalled returning false.
        using var regKey = Registry.LocalMachine.OpenSubKey(@"Software\Biometrika\InPhoto\Sessions");

        var list = new List<string>();
        if (regKey == null)
        {
            _logger.Warning("InPhoto haven't any sessions");
            return list;
        }

        // Any subkey whose name contains "DefaultSession" is excluded, so it never counts toward
        // being installed.
        list.AddRange(regKey.GetSubKeyNames().Where(s => !s.Contains("DefaultSession")));
        return list;
    }

    public bool ExportPortrait(string session)
    {
        var sessionKey = GetSessionKey(session);
        if (!HasConfig(sessionKey))
        {
            GenerateConfig(sessionKey);
        }
        
        // Removing a leftover image makes the existence check after the process exits show only a
        // file written by this run.
        if (File.Exists(_portraitFilepath))
        {
            _logger.Warning("Image on path {Path} exists, trying delete", _portraitFilepath);
            File.Delete(_portraitFilepath);
        }
        
        var startInfo = new ProcessStartInfo();
        startInfo.FileName = Path.Combine(session, InPhotoExecutable);
        
        _logger.Debug("Starting InPhoto session {Session}", session);
        
        using var process = Process.Start(startInfo) 
            ?? throw new InvalidOperationException("Cannot open InPhoto");
        
        // Blocks the calling thread with no timeout until InPhoto closes.
        process.WaitForExit();
        
        _logger.Debug("InPhoto session exited");

        if (!File.Exists(_portraitFilepath))
        {
            _logger.Warning("Image on path {Path} wasn't created", _portraitFilepath);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Takes the last non-empty segment of the session path. For example, @"C:\InPhoto\Desk1\"
    /// splits into "C:", "InPhoto", "Desk1" and an empty part, which is dropped, giving "Desk1". A
    /// path with neither separator comes back whole, and an empty or blank one makes Last throw.
    /// </summary>
    private string GetSessionKey(string session)
    {
        var separator = session.Contains(Path.DirectorySeparatorChar)
            ? Path.DirectorySeparatorChar
            : Path.AltDirectorySeparatorChar;

        return session.Split(separator).Select(part => part.Trim()).Where(part => part.Length > 0).Last();
    }

    private bool HasConfig(string sessionKey)
    {
        var configFilepath = Path.Combine(Environment
            .GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @$"Biometrika\InPhoto\{sessionKey}\Config.json");

        if (!File.Exists(configFilepath))
        {
            return false;
        }
        
        // A file that deserializes to null counts as absent, so the caller regenerates the config.
        var config = JsonConvert.DeserializeObject<InPhotoConfig>(File.ReadAllText(configFilepath));
        return config != null && IsMatches(_config, config);
    }

    /// <summary>
    /// Only ImageFolder and ImagePrefix are compared, and any other settings in the file have no
    /// effect on whether it is rewritten.
    /// </summary>
    private bool IsMatches(InPhotoConfig config, InPhotoConfig anotherConfig)
    {
        if (anotherConfig.Core.ImageFolder != config.Core.ImageFolder)
            return false;

        if (anotherConfig.Core.ImagePrefix != config.Core.ImagePrefix)
            return false;

        return true;
    }

    private void GenerateConfig(string sessionKey)
    {
        var rootPath = Path.Combine(Environment
                .GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @$"Biometrika\InPhoto\{sessionKey}");

        if (!Directory.Exists(rootPath))
        {
            Directory.CreateDirectory(rootPath);
        }

        var configFilepath = Path.Combine(rootPath, "Config.json");

        // File.Create truncates an existing Config.json, so a mismatched config is replaced
        // entirely by the serialized defaults held in _config.
        using var file = File.Create(configFilepath);
        using var writer = new StreamWriter(file);

        writer.Write(JsonConvert.SerializeObject(_config, Formatting.Indented));

        writer.Close();
        file.Close();
    }
}
