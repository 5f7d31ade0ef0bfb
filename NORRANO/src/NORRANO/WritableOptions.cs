using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NORRANO;

/// <summary>
/// Options whose changes are written back into the JSON file the configuration was read from.
/// </summary>
public class WritableOptions<T> : IWritableOptions<T> where T : class, new()
{
    private readonly IOptionsMonitor<T> _options;
    private readonly IConfigurationRoot _configuration;
    private readonly string _section;

    public WritableOptions(IOptionsMonitor<T> options, IConfigurationRoot configuration, string section)
    {
        _options = options;
        _configuration = configuration;
        _section = section;
    }

    public T Value => _options.CurrentValue;

    /// <summary>
    /// Applies the changes, writes the section into the file and reloads, so Value shows them at once.
    /// </summary>
    public void Update(Action<T> applyChanges)
    {
        var source = _configuration.Providers.OfType<JsonConfigurationProvider>().First().Source;
        var path = source.FileProvider!.GetFileInfo(source.Path!).PhysicalPath!;
        var settings = JObject.Parse(File.ReadAllText(path));
        var value = Value;
        applyChanges(value);
        settings[_section] = JObject.FromObject(value);
        File.WriteAllText(path, settings.ToString(Formatting.Indented));
        _configuration.Reload();
    }
}
