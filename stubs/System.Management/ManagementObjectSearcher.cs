// Stand-in for System.Management (WMI), which Mono does not implement. It answers the two queries
// LicenseValidator makes from this machine: the processor id from /proc/cpuinfo and the board
// serial from /sys/class/dmi/id/board_serial (null where unreadable).
namespace System.Management;

public class ObjectQuery
{
    public string QueryString { get; set; } = string.Empty;
}

public class ManagementObject
{
    private readonly Dictionary<string, object?> _properties;

    public ManagementObject(Dictionary<string, object?> properties) => _properties = properties;

    public object? this[string propertyName] => _properties[propertyName];
}

public class ManagementObjectSearcher : IDisposable
{
    public ObjectQuery Query { get; } = new ObjectQuery();

    /// <summary>
    /// Runs "SELECT property FROM class" for Win32_Processor and Win32_BaseBoard; other classes have no rows.
    /// </summary>
    public IEnumerable<ManagementObject> Get()
    {
        var words = Query.QueryString.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
        var property = words[1];
        var className = words[Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase)) + 1];
        object? value = className switch
        {
            "Win32_Processor" => ReadProcessorId(),
            "Win32_BaseBoard" => ReadFile("/sys/class/dmi/id/board_serial"),
            _ => null,
        };
        return className is "Win32_Processor" or "Win32_BaseBoard"
            ? new[] { new ManagementObject(new Dictionary<string, object?> { [property] = value }) }
            : Array.Empty<ManagementObject>();
    }

    /// <summary>
    /// The first processor's vendor, family, model and stepping.
    /// </summary>
    private static string? ReadProcessorId()
    {
        var cpuInfo = ReadFile("/proc/cpuinfo");
        if (cpuInfo == null)
        {
            return null;
        }

        var fields = cpuInfo.Split('\n').TakeWhile(line => line.Trim().Length > 0)
            .Select(line => line.Split(':'))
            .Where(parts => parts.Length == 2)
            .ToDictionary(parts => parts[0].Trim(), parts => parts[1].Trim());
        return string.Join("-", new[] { "vendor_id", "cpu family", "model", "stepping" }
            .Select(key => fields.TryGetValue(key, out var value) ? value : string.Empty));
    }

    private static string? ReadFile(string path)
    {
        try
        {
            return File.ReadAllText(path).Trim();
        }
        catch (Exception)
        {
            return null;
        }
    }

    public void Dispose()
    {
        Query.QueryString = string.Empty;
    }
}
