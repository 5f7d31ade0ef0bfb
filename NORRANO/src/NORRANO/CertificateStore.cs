/*
 * Receives certificates from a barcode reader on a serial port, decodes them and prints the
 * current one with a FastReport layout. A background thread reads lines and posts each one to the
 * synchronization context captured by OpenReader, where OnLine either makes the certificate
 * current or, while a scan dialog is open, adds it to the holder's set. Printing picks a layout by
 * event type and age; a layout that holds several certificates opens a ScanDialog, and the lines
 * scanned during it are routed by the _scanDialog field.
 */
using System.IO.Ports;
using App.CertificatePrinting;
using FastReport;
using VacCertDecoder;
using ILogger = Serilog.ILogger;

namespace NORRANO;

/// <summary>
/// Reads certificates from the barcode reader, keeps the current one and prints it.
/// </summary>
internal class CertificateStore
{
    private readonly IWritableOptions<AppConfig> _config;
    private readonly CertificateReportFiller _filler;
    private readonly ILogger _logger;
    /// <summary>
    /// The port opened last; replaced and closed again by the next OpenReader call.
    /// </summary>
    private SerialPort? _port;
    private SynchronizationContext? _context;
    /// <summary>
    /// Not null only while ScanNextCertificates shows its dialog; OnLine uses it to decide where a
    /// scanned line goes.
    /// </summary>
    private ScanDialog? _scanDialog;
    /// <summary>
    /// Certificates of one holder collected during a scan dialog, the first one being the
    /// certificate that started printing.
    /// </summary>
    private List<CertificateDto> _scannedCertificates = new();

    public CertificateStore(IWritableOptions<AppConfig> config, CertificateReportFiller filler, ILogger logger)
    {
        _config = config;
        _filler = filler;
        _logger = logger.ForContext<CertificateStore>();
    }

    /// <summary>
    /// Raised with the scanned line when it became the current certificate.
    /// </summary>
    public event EventHandler<string>? ScanSuccessfulEvent;

    public CertificateDto? CurrentCertificateDto { get; private set; }

    /// <summary>
    /// Opens the reader on the port, closing the one opened before. Lines are handled on the
    /// caller's synchronization context (the UI thread).
    /// </summary>
    public void OpenReader(string port, bool throwOnError)
    {
        _port?.Close();
        // Captured so that reader lines are handled on this thread; when none is current, OnLine
        // runs on the reader thread itself.
        _context = SynchronizationContext.Current;
        try
        {
            // Lines end with a carriage return; the 500 ms timeout lets the reading loop recheck
            // IsOpen instead of blocking forever.
            var reader = new SerialPort(port) { NewLine = "\r", ReadTimeout = 500 };
            // The field is set before Open, so a port that failed to open is still the one the
            // next call closes.
            _port = reader;
            reader.Open();
            new Thread(() => ReadLines(reader)) { IsBackground = true }.Start();
        }
        catch (Exception ex) when (!throwOnError)
        {
            _logger.Error(ex, "Cannot open the reader on {Port}", port);
        }
    }

    public bool IsOpen() => _port?.IsOpen == true;

    public void Clear()
    {
        CurrentCertificateDto = null;
    }

    /// <summary>
    /// Prints the current certificate, or with sample the sample certificate, on the printer
    /// (null: the configured one).
    /// </summary>
    public void PrintCertificate(string? printer, bool? sample)
    {
        // A sample print decodes a fixed payload and ignores any scanned certificate; without one
        // a missing certificate throws.
        var certificate = sample == true
            ? CertificateDecoder.Decode<CertificateDto>(CertificateFields.CertificatePayload)
            : CurrentCertificateDto ?? throw new InvalidOperationException("No certificate scanned");
        var layout = FindLayout(certificate)
            ?? throw new InvalidOperationException("No layout for " + certificate.HealthCertificate.Event!.GetType().Name);

        using var report = new Report();
        report.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, layout.File));
        if (layout.Certificates == 1)
        {
            _filler.FillCertificate(report, certificate);
        }
        else
        {
            // A sample is printed alone on a multi-certificate layout; otherwise the holder's
            // further certificates are scanned, and null means the dialog was aborted, so nothing
            // is printed.
            var certificates = sample == true ? new List<CertificateDto> { certificate } : ScanNextCertificates(certificate);
            if (certificates == null)
            {
                return;
            }

            _filler.FillCertificates(report, certificates);
        }

        report.SetParameterValue(nameof(CertificateDto.HasPortrait), certificate.HasPortrait);
        report.PrintSettings.Printer = printer ?? _config.Value.Printer;
        // PrintTwice sets the copy count to 2, otherwise 1.
        report.PrintSettings.Copies = _config.Value.PrintTwice ? 2 : 1;
        if (_config.Value.ShowPreview)
        {
            using var preview = new ReportPreviewForm(report);
            preview.ShowDialog();
        }
        else
        {
            report.Print();
        }
    }

    /// <summary>
    /// The layout for the certificate's event; the child one when the holder is at most ChildMaxAge years old.
    /// </summary>
    internal PrintLayout? FindLayout(CertificateDto certificate)
    {
        var eventName = certificate.HealthCertificate.Event!.GetType().Name;
        var birthday = certificate.HealthCertificate.DateOfBirth.Date;
        // Age in completed years: born in June, with today in March 14 years later, this gives 14
        // first and then 13, since this year's birthday has not come yet.
        var age = DateTime.Today.Year - birthday.Year;
        if (birthday > DateTime.Today.AddYears(-age))
        {
            age--;
        }

        // When the child layout is off, forChildren is false, so an adult layout of the event is
        // preferred; the second search falls back to any layout of the event, and null means none
        // exists.
        var forChildren = _config.Value.UseChildLayout && age <= _config.Value.ChildMaxAge;
        return _filler.FindLayout(layout => layout.Event == eventName && layout.ForChildren == forChildren)
            ?? _filler.FindLayout(layout => layout.Event == eventName);
    }

    /// <summary>
    /// A scanned line: a certificate becomes the current one, unless the scan dialog is open.
    /// </summary>
    internal void OnLine(string line)
    {
        if (_scanDialog != null)
        {
            // While the scan dialog is open, every line goes to it, markers included, and the
            // current certificate stays unchanged.
            OnLineWhileScanning(_scanDialog, line);
            return;
        }

        var certificate = Decode(line);
        // Lines that do not decode are logged by Decode and dropped, so the previous certificate
        // stays current.
        if (certificate == null)
        {
            return;
        }

        CurrentCertificateDto = certificate;
        ScanSuccessfulEvent?.Invoke(this, line);
    }

    /// <summary>
    /// Asks for the holder's next certificates; null when aborted.
    /// </summary>
    private List<CertificateDto>? ScanNextCertificates(CertificateDto first)
    {
        _scannedCertificates = new List<CertificateDto> { first };
        var next = false;
        // ShowDialog runs a message loop, so the lines posted by the reader thread are still
        // handled while it is open.
        using (var dialog = new ScanDialog())
        {
            dialog.NextRequested = () =>
            {
                next = true;
                dialog.CloseRequested();
            };
            dialog.AbortRequested = () => dialog.CloseRequested();
            _scanDialog = dialog;
            dialog.ShowDialog();
            _scanDialog = null;
        }

        // Only the next marker sets next; aborting or closing the window returns null.
        if (!next)
        {
            return null;
        }

        // Every vaccination in the set is marked when any scanned certificate is a recovery.
        var hasRecovery = _scannedCertificates.Any(c => c.HealthCertificate.Recovery != null);
        foreach (var vaccination in _scannedCertificates.Where(c => c.HealthCertificate.Vaccination != null))
        {
            vaccination.HasRecovery = hasRecovery;
        }

        return _scannedCertificates;
    }

    private void OnLineWhileScanning(ScanDialog dialog, string line)
    {
        switch (line)
        {
            case CertificateFields.NextMarker:
                dialog.NextRequested?.Invoke();
                return;
            case CertificateFields.AbortMarker:
                dialog.AbortRequested?.Invoke();
                return;
        }

        var certificate = Decode(line);
        if (certificate == null)
        {
            return;
        }

        // A certificate is accepted only when its name hashes like the first certificate's name;
        // others are logged and skipped.
        if (certificate.HealthCertificate.Name.ComputeNameHash() != _scannedCertificates[0].HealthCertificate.Name.ComputeNameHash())
        {
            _logger.Warning("Certificate {Uid} of another holder refused", certificate.HealthCertificate.Event?.Uid);
            return;
        }

        _scannedCertificates.Add(certificate);
    }

    private CertificateDto? Decode(string line)
    {
        // Only InvalidDataException counts as a line that is no certificate; any other exception
        // reaches the caller.
        try
        {
            return CertificateDecoder.Decode<CertificateDto>(line);
        }
        catch (InvalidDataException ex)
        {
            _logger.Warning(ex, "Scanned line is no certificate: {Line}", line);
            return null;
        }
    }

    private void ReadLines(SerialPort reader)
    {
        while (reader.IsOpen)
        {
            try
            {
                var line = reader.ReadLine();
                if (line.Length == 0)
                {
                    // A scanner sends no empty lines; a port whose other end hung up answers them at once.
                    _logger.Warning("Reader {Port} hung up", reader.PortName);
                    reader.Close();
                    return;
                }

                // Runs on the background thread started by OpenReader; the loop ends when the port
                // is closed or an unexpected exception occurs.
                line = line.Trim('\r', '\n');
                if (_context != null)
                {
                    _context.Post(_ => OnLine(line), null);
                }
                else
                {
                    OnLine(line);
                }
            }
            catch (TimeoutException)
            {
            }
            catch (Exception ex)
            {
                _logger.Warning(ex, "Reader {Port} stopped", reader.PortName);
                return;
            }
        }
    }
}
