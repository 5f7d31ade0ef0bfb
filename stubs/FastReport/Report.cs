// Stand-in for FastReport (a report designer and renderer, not served by any registry here; it is
// not rebuilt). It reads a layout's text objects from the .frx file, replaces each [Name] in their
// text with the parameter's value, shows the page in a PreviewControl and prints it through
// System.Drawing.Printing.
using System.Drawing.Printing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FastReport.Preview;

namespace FastReport;

public class PrintSettings
{
    /// <summary>
    /// Printer name; empty prints on the default printer.
    /// </summary>
    public string Printer { get; set; } = string.Empty;

    public int Copies { get; set; } = 1;
}

/// <summary>
/// A text object of a page: its top left corner in 1/96 inch, its font and its text.
/// </summary>
internal sealed record ReportText
{
    public PointF Location { get; set; }

    public string FontName { get; set; } = "Arial";

    public float FontSize { get; set; } = 10;

    public string Text { get; set; } = string.Empty;
}

/// <summary>
/// A page: its paper size in 1/96 inch and its text objects.
/// </summary>
internal sealed record ReportPageData
{
    public SizeF Paper { get; set; }

    public List<ReportText> Texts { get; set; } = new();
}

public class Report : IDisposable
{
    private const float UnitsPerMillimetre = 96f / 25.4f;

    private static readonly Regex ParameterPattern = new(@"\[([^\[\]]+)\]");

    private readonly Dictionary<string, object?> _parameters = new();

    private List<ReportPageData> _pages = new();

    public PreviewControl? Preview { get; set; }

    public PrintSettings PrintSettings { get; } = new PrintSettings();

    /// <summary>
    /// The prepared pages, each text with its parameters replaced.
    /// </summary>
    internal List<ReportPageData> PreparedPages { get; private set; } = new();

    public void Load(string fileName)
    {
        var layout = XDocument.Load(fileName);
        _pages = layout.Descendants("ReportPage").Select(page => new ReportPageData
        {
            Paper = new SizeF(Number(page, "PaperWidth", 210) * UnitsPerMillimetre, Number(page, "PaperHeight", 297) * UnitsPerMillimetre),
            Texts = page.Descendants("TextObject").Select(text =>
            {
                var font = ((string?)text.Attribute("Font") ?? "Arial, 10pt").Split(',');
                return new ReportText
                {
                    Location = new PointF(Number(text, "Left", 0), Number(text, "Top", 0)),
                    FontName = font[0].Trim(),
                    FontSize = float.Parse(font[1].Trim().Replace("pt", string.Empty), CultureInfo.InvariantCulture),
                    Text = (string?)text.Attribute("Text") ?? string.Empty,
                };
            }).ToList(),
        }).ToList();
        PreparedPages = new List<ReportPageData>();
    }

    public void SetParameterValue(string complexName, object? value)
    {
        _parameters[complexName] = value;
    }

    /// <summary>
    /// Replaces each [Name] by its parameter's value; a name with no value set becomes empty.
    /// </summary>
    public bool Prepare()
    {
        PreparedPages = _pages.Select(page => page with
        {
            Texts = page.Texts.Select(text => text with
            {
                Text = ParameterPattern.Replace(text.Text, match =>
                    _parameters.TryGetValue(match.Groups[1].Value, out var value) ? Format(value) : string.Empty),
            }).ToList(),
        }).ToList();
        return PreparedPages.Count > 0;
    }

    public void ShowPrepared()
    {
        Preview?.ShowReport(this);
    }

    /// <summary>
    /// Prints the prepared pages on PrintSettings.Printer, Copies times, without a dialog.
    /// </summary>
    public void Print()
    {
        if (PreparedPages.Count == 0)
        {
            Prepare();
        }

        for (var copy = 0; copy < PrintSettings.Copies; copy++)
        {
            using var document = new PrintDocument { PrintController = new StandardPrintController() };
            if (!string.IsNullOrEmpty(PrintSettings.Printer))
            {
                document.PrinterSettings.PrinterName = PrintSettings.Printer;
            }

            var pageIndex = 0;
            document.PrintPage += (_, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Document;
                e.Graphics.PageScale = 300f / 96f;
                DrawPage(e.Graphics, pageIndex++);
                e.HasMorePages = pageIndex < PreparedPages.Count;
            };
            document.Print();
        }
    }

    /// <summary>
    /// Draws a prepared page in units of 1/96 inch.
    /// </summary>
    internal void DrawPage(Graphics graphics, int pageIndex)
    {
        foreach (var text in PreparedPages[pageIndex].Texts)
        {
            using var font = new Font(text.FontName, text.FontSize);
            graphics.DrawString(text.Text, font, Brushes.Black, text.Location);
        }
    }

    public void Dispose()
    {
        _parameters.Clear();
        PreparedPages.Clear();
    }

    private static float Number(XElement element, string attribute, float fallback)
        => element.Attribute(attribute) is { } value ? float.Parse(value.Value, CultureInfo.InvariantCulture) : fallback;

    private static string Format(object? value)
        => value is DateTime date ? date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
}
