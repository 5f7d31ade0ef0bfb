// Stand-in for FastReport's preview control (see Report.cs): shows a prepared page, whole or
// zoomed, with a print button.
namespace FastReport.Preview;

[Flags]
public enum PreviewButtons
{
    None = 0,
    Print = 1,
    Zoom = 2,
    PageSetup = 4,
}

public enum PreviewClouds
{
    None,
}

[Flags]
public enum PreviewExports
{
    None = 0,
}

public class PreviewControl : UserControl
{
    private readonly ToolStrip _toolStrip = new() { Dock = DockStyle.Top };

    private readonly Panel _pagePanel = new() { Dock = DockStyle.Fill, AutoScroll = true };

    private PreviewButtons _buttons;

    private int _pageNo = 1;

    private float _zoom = 1f;

    /// <summary>
    /// The report shown and printed.
    /// </summary>
    internal Report? Report { get; private set; }

    public PreviewControl()
    {
        Controls.Add(_pagePanel);
        Controls.Add(_toolStrip);
        _pagePanel.Paint += PaintPage;
    }

    /// <summary>
    /// The stand-in offers the print button; the other buttons are not rebuilt.
    /// </summary>
    public PreviewButtons Buttons
    {
        get => _buttons;
        set
        {
            _buttons = value;
            _toolStrip.Items.Clear();
            if (value.HasFlag(PreviewButtons.Print))
            {
                _toolStrip.Items.Add(new ToolStripButton("Drucken", null, (_, _) => Report?.Print()) { Name = "PrintButton" });
            }
        }
    }

    /// <summary>
    /// Clouds, Exports and SaveInitialDirectory are only stored in this stub. FastReport's preview
    /// uses them for its export menu and save dialog.
    /// </summary>
    public PreviewClouds Clouds { get; set; }

    public PreviewExports Exports { get; set; }

    public Point PageOffset { get; set; }

    public string? SaveInitialDirectory { get; set; }

    /// <summary>
    /// The page shown, from 1.
    /// </summary>
    public int PageNo
    {
        get => _pageNo;
        set
        {
            _pageNo = value;
            _pagePanel.Invalidate();
        }
    }

    internal void ShowReport(Report report)
    {
        Report = report;
        _pagePanel.Invalidate();
    }

    public void ZoomWholePage()
    {
        if (Report is not { PreparedPages.Count: > 0 })
        {
            return;
        }

        var paper = Report.PreparedPages[0].Paper;
        _zoom = Math.Min((_pagePanel.ClientSize.Width - 2f * PageOffset.X) / paper.Width, (_pagePanel.ClientSize.Height - 2f * PageOffset.Y) / paper.Height);
        _pagePanel.Invalidate();
    }

    private void PaintPage(object? sender, PaintEventArgs e)
    {
        if (Report == null || _pageNo < 1 || _pageNo > Report.PreparedPages.Count)
        {
            return;
        }

        var paper = Report.PreparedPages[_pageNo - 1].Paper;
        e.Graphics.TranslateTransform(PageOffset.X, PageOffset.Y);
        e.Graphics.ScaleTransform(_zoom, _zoom);
        e.Graphics.FillRectangle(Brushes.White, 0, 0, paper.Width, paper.Height);
        Report.DrawPage(e.Graphics, _pageNo - 1);
    }
}
