/*
 * Integration tests that run CertificateStore inside the application host built by
 * Program.CreateHost. They feed it a real serial line through socat pseudo-terminals, choose
 * layouts by event and child age, print on a layout for several certificates while a timer answers
 * the scan dialog and reads the preview, and print to a PDF printer, checking the result with
 * pdftotext. Several tests change the shared configuration through IWritableOptions before acting,
 * and they depend on the external tools socat and pdftotext.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using App.CertificatePrinting;
using FastReport.Preview;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using VacCertDecoder;

namespace NORRANO.Tests;

public class CertificateStoreTests
{
    [Fact]
    public void LineFromTheReader_BecomesTheCurrentCertificateAndRaisesTheEvent()
    {
        // A unique path keeps concurrent runs from sharing the pseudo-terminal links.
        var port = Path.Combine(Path.GetTempPath(), "norrano-test-scanner-" + Guid.NewGuid().ToString("N"));
        // socat joins two pseudo-terminals, so bytes written to the "-input" link arrive at the
        // port as if a scanner had sent them.
        using var scanner = Process.Start("socat", $"pty,raw,echo=0,link={port} pty,raw,echo=0,link={port}-input")!;
        try
        {
            // Waits at most 50 × 100 ms = 5 s for socat to create both links.
            for (var i = 0; i < 50 && !(File.Exists(port) && File.Exists(port + "-input")); i++)
            {
                Thread.Sleep(100);
            }

            using var host = Program.CreateHost();
            var store = host.Services.GetRequiredService<CertificateStore>();
            using var scanned = new BlockingCollection<string>();
            // The event is raised from the reader's side, so a BlockingCollection lets the test
            // thread wait for it.
            store.ScanSuccessfulEvent += (_, line) => scanned.Add(line);

            store.OpenReader(port, true);
            Assert.True(store.IsOpen());
            using (var scannerInput = new StreamWriter(new FileStream(port + "-input", FileMode.Open, FileAccess.Write)))
            {
                // The payload is sent with a carriage return as its line ending.
                scannerInput.Write(CertificateFields.CertificatePayload + "\r");
            }

            Assert.True(scanned.TryTake(out var line, TimeSpan.FromSeconds(10)));
            Assert.Equal(CertificateFields.CertificatePayload, line);
            Assert.Equal("Mustermann", store.CurrentCertificateDto!.HealthCertificate.Name.LastName);
        }
        finally
        {
            // Runs in finally, so socat does not outlive a failing test.
            scanner.Kill();
        }
    }

    [Fact]
    public void LineThatIsNoCertificate_ChangesNothing()
    {
        using var host = Program.CreateHost();
        var store = host.Services.GetRequiredService<CertificateStore>();
        // A valid certificate is loaded first, so Assert.Same can prove that the invalid line
        // leaves it in place.
        store.OnLine(TestCertificates.Recovery);
        var current = store.CurrentCertificateDto;
        var raised = false;
        store.ScanSuccessfulEvent += (_, _) => raised = true;

        store.OnLine("hello");

        Assert.False(raised);
        Assert.Same(current, store.CurrentCertificateDto);
    }

    [Fact]
    public void FindLayout_ChoosesByEventAndByTheChildAgeBound()
    {
        using var host = Program.CreateHost();
        var store = host.Services.GetRequiredService<CertificateStore>();
        var config = host.Services.GetRequiredService<IWritableOptions<AppConfig>>();
        var child = CertificateDecoder.Decode<CertificateDto>(TestCertificates.Child);
        var born = child.HealthCertificate.DateOfBirth;
        // Gives the age in completed years, one less if this year's birthday is still ahead: for
        // someone born 2015-09-01, on 2024-06-01 this gives 9 minus 1, which is 8.
        var age = DateTime.Today.Year - born.Year - (born.AddYears(DateTime.Today.Year - born.Year) > DateTime.Today ? 1 : 0);

        // With ChildMaxAge equal to the child's exact age, the child layout is still chosen, so
        // the bound counts as inclusive; at age-1 below, it no longer is.
        config.Update(c => (c.UseChildLayout, c.ChildMaxAge) = (true, age));
        Assert.Equal("Impfung Kind", store.FindLayout(child)!.Name);
        Assert.Equal("Impfung", store.FindLayout(CertificateDecoder.Decode<CertificateDto>(CertificateFields.CertificatePayload))!.Name);
        Assert.Equal("Genesung", store.FindLayout(CertificateDecoder.Decode<CertificateDto>(TestCertificates.Recovery))!.Name);
        Assert.Equal("Test", store.FindLayout(CertificateDecoder.Decode<CertificateDto>(TestCertificates.Test))!.Name);

        config.Update(c => c.ChildMaxAge = age - 1);
        Assert.Equal("Impfung", store.FindLayout(child)!.Name);

        // Once UseChildLayout is off, even a bound of 18 does not select the child layout.
        config.Update(c => (c.UseChildLayout, c.ChildMaxAge) = (false, 18));
        Assert.Equal("Impfung", store.FindLayout(child)!.Name);
    }

    [Fact]
    public void LayoutForSeveralCertificates_AddsTheHoldersNextCertificatesAndRefusesOthers()
    {
        var printed = PrintOnSeveralCertificatesLayout(TestCertificates.Booster, TestCertificates.OtherHolder, CertificateFields.NextMarker);

        Assert.NotNull(printed);
        Assert.Contains("Dosis: 3 von 3, geimpft am 01.12.2021", printed);
        Assert.Contains("Dosis: 2 von 2, geimpft am 01.04.2021", printed);
        Assert.DoesNotContain("15.06.2021", printed);
        Assert.Contains("Name: Erika Mustermann", printed);
        // The texts are joined in page order, so the booster scanned in the dialog must appear
        // before the sample certificate's second dose.
        Assert.True(printed!.IndexOf("3 von 3", StringComparison.Ordinal) < printed.IndexOf("2 von 2", StringComparison.Ordinal));
    }

    [Fact]
    public void LayoutForSeveralCertificates_AbortPrintsNothing()
    {
        Assert.Null(PrintOnSeveralCertificatesLayout(TestCertificates.Booster, CertificateFields.AbortMarker));
    }

    [Fact]
    public void SampleCertificate_IsPrintedAsPdfOnTheChosenPrinter()
    {
        using var host = Program.CreateHost();
        var config = host.Services.GetRequiredService<IWritableOptions<AppConfig>>();
        // With preview, second copy and child layout all off, a single PDF is expected.
        config.Update(c => (c.ShowPreview, c.PrintTwice, c.UseChildLayout) = (false, false, false));
        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        // One second earlier, so a file stamped within the same second still counts.
        var started = DateTime.Now.AddSeconds(-1);

        host.Services.GetRequiredService<CertificateStore>().PrintCertificate("PDF", true);

        string? pdf = null;
        // Polls every 100 ms for up to 30 s.
        for (var i = 0; i < 300 && pdf == null; i++)
        {
            Thread.Sleep(100);
            pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= started) : null;
        }

        Assert.NotNull(pdf);
        Thread.Sleep(500);
        // The "-" argument makes pdftotext write the text to standard output.
        using var text = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true })!;
        var printed = text.StandardOutput.ReadToEnd();
        Assert.Contains("Erika Mustermann", printed);
        Assert.Contains("12.08.1964", printed);
        Assert.Contains("Dosis: 2 von 2", printed);
        Assert.Contains("Spikevax", printed);
    }

    /// <summary>
    /// Prints the sample certificate on a layout for three certificates with the preview on, while
    /// the scan dialog gets the lines; answers the preview's text, or null when none was shown.
    /// </summary>
    private static string? PrintOnSeveralCertificatesLayout(params string[] linesInScanDialog)
    {
        using var host = Program.CreateHost();
        var config = host.Services.GetRequiredService<IWritableOptions<AppConfig>>();
        config.Update(c => (c.ShowPreview, c.UseChildLayout) = (true, false));
        // A single layout for three vaccination certificates replaces the configured ones for this
        // store.
        var layouts = new LayoutCollection { new() { Name = "Impfungen", File = "Layouts/VaccinationMultiple.frx", Event = "Vaccination", Certificates = 3 } };
        var store = new CertificateStore(config, new CertificateReportFiller(config, layouts), Log.Logger);
        store.OnLine(CertificateFields.CertificatePayload);
        string? printed = null;
        var fed = false;
        // The Tick comes from the message loop, so it runs while PrintCertificate's dialogs are
        // open. The first tick feeds the scan dialog's lines, and later ticks look for the
        // preview.
        using var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (_, _) =>
        {
            if (!fed)
            {
                fed = true;
                Array.ForEach(linesInScanDialog, store.OnLine);
                return;
            }

            var preview = Application.OpenForms.OfType<ReportPreviewForm>().FirstOrDefault();
            if (preview != null)
            {
                var report = preview.Controls.OfType<PreviewControl>().Single().Report!;
                // Only the texts of the first prepared page are read.
                printed = string.Join("\n", report.PreparedPages[0].Texts.Select(t => t.Text));
                preview.Close();
            }
        };
        timer.Start();

        store.PrintCertificate(null, null);

        // Stays null if no preview form appeared before PrintCertificate returned.
        return printed;
    }
}
