namespace NORRANO;

/// <summary>
/// A print layout (an entry of the Layouts section of appsettings.json).
/// </summary>
public class PrintLayout
{
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Layout file, relative to the program's folder.
    /// </summary>
    public string File { get; set; } = string.Empty;

    /// <summary>
    /// The event it prints: Vaccination, Recovery or TestResult.
    /// </summary>
    public string Event { get; set; } = string.Empty;

    public bool ForChildren { get; set; }

    /// <summary>
    /// How many certificates of one holder the layout holds.
    /// </summary>
    public int Certificates { get; set; } = 1;
}
