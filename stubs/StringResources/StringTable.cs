// Stand-in for the obfuscator's string table (StringResources), which is not part of the sources.
// The real strings stay hidden: every GetStringN answers string.Empty.
namespace StringResources;

internal static class StringTable
{
    public static string GetString8() => string.Empty;
    public static string GetString10() => string.Empty;
    public static string GetString11() => string.Empty;
    public static string GetString183() => string.Empty;
    public static string GetString191() => string.Empty;
    public static string GetString253() => string.Empty;
    public static string GetString259() => string.Empty;
    public static string GetString268() => string.Empty;
    public static string GetString270() => string.Empty;
    public static string GetString295() => string.Empty;
    public static string GetString415() => string.Empty;
}

/// <summary>
/// Obfuscator marker carried by generated classes.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
internal sealed class ByteFlagAttribute : Attribute
{
    public ByteFlagAttribute(int value) => Value = value;

    public int Value { get; }
}

/// <summary>
/// Obfuscator marker carried by generated classes.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
internal sealed class ByteDataAttribute : Attribute
{
    public ByteDataAttribute(int value) => Value = value;

    public int Value { get; }
}
