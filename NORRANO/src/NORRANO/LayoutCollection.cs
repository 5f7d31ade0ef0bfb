namespace NORRANO;

/// <summary>
/// The print layouts, in the order of the Layouts section of appsettings.json: the first that fits is used.
/// </summary>
public class LayoutCollection : List<PrintLayout>
{
    public PrintLayout? GetLayout(Func<PrintLayout, bool> predicate) => this.FirstOrDefault(predicate);

    public IEnumerable<PrintLayout> GetLayouts() => this;
}
