/*
 * Main window of the certificate printing app, which shows a scanned health certificate and prints
 * it. CertificateStore raises ScanSuccessfulEvent, and the handler fills the read-only fields
 * through ShowCertInfos, optionally prints, and restarts a one-minute one-shot timer. When the
 * timer runs out, ResetCertificate clears the store, the portrait file and the UI. Print and photo
 * capture wrap their work in LockUi(false)/LockUi(true), so buttons and settings are disabled
 * while they run. The two settings checkboxes are data-bound to AppConfig and write back through
 * IWritableOptions, and update checks run when the window is first shown or from the Help menu.
 */
using System.Linq;
using System.Reflection;
using System.Timers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using NORRANO;
using NORRANO.Properties;
using NORRANO.Views;
using StringResources;
using VacCertDecoder.Models;
using Color = System.Drawing.Color;

namespace App.CertificatePrinting;

internal partial class MainForm : Form
{
    /// <summary>
    /// Milliseconds a balloon tip shows.
    /// </summary>
    private const int BalloonTipTimeout = 1000;

    private const string Copyrights = "© Sample Vendor Ltd.";

    private readonly InPhotoLauncher _inPhotoLauncher;

    private readonly IWritableOptions<AppConfig> _config;

    private readonly CertificateStore _certificateStore;

    private readonly UpdateChecker _updateCheck;

    private readonly AssistService _assistService;

    /// <summary>
    /// Set only in the constructor, and only when a photo location was already configured and
    /// exists as a directory; ShowCertInfos needs it to enable photo capture.
    /// </summary>
    private readonly bool _hasPhotoLocationFound;

    /// <summary>
    /// Holds the single current AppConfig instance that the ShowPreview and AutoPrint checkboxes
    /// bind to; it is rebuilt after the settings dialog closes with OK.
    /// </summary>
    private readonly BindingSource _configDataSource = new();

    /// <summary>
    /// Holds either nothing or the store's current CertificateDto; the ShowBooster checkbox binds
    /// to it.
    /// </summary>
    private readonly BindingSource _certificateDtoSource = new();

    /// <summary>
    /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread.
    /// </summary>
    private System.Timers.Timer _timer = new();

    public MainForm(InPhotoLauncher inPhotoLauncher, IWritableOptions<AppConfig> config, CertificateStore certificateStore, UpdateChecker updateCheck, AssistService assistService)
    {
        _inPhotoLauncher = inPhotoLauncher;
        _config = config;
        _certificateStore = certificateStore;
        _updateCheck = updateCheck;
        _assistService = assistService;

        // The timer is one-shot. It fires once, 60000 ms after each Start, and runs ResetCertificate.
        _timer.AutoReset = false;
        _timer.Interval = TimeSpan.FromMinutes(1).TotalMilliseconds;
        _timer.Elapsed += Timer_Elapsed;

        InitializeComponent();
        ApplyStrings();

        BtnPrintPreview.BackColor = Color.Transparent;

        BtnPrintPreview.Enabled = false;
        BtnCapturePhoto.Enabled = false;
        BtnClearPhoto.Enabled = false;
        BtnRemoveCert.Enabled = false;
        GrpVaccination.Visible = false;
        GrpRecovery.Visible = false;
        GrpTestResult.Visible = false;

        _certificateStore.ScanSuccessfulEvent += ScanSuccessful;
        Shown += ApplicationReady;
        Resize += ChangeToTray;

        if (string.IsNullOrWhiteSpace(config.Value.InPhotoLocation))
        {
            // With no configured location, the first installed key is saved, or an empty string if
            // there is none. In this branch _hasPhotoLocationFound keeps its default of false for
            // this run.
            var installedKeys = inPhotoLauncher.GetInstalledKeys();
            config.Update(opt =>
            {
                opt.InPhotoLocation = installedKeys
                    .FirstOrDefault() ?? string.Empty;
            });
        }
        else
            _hasPhotoLocationFound = Directory.Exists(_config.Value.InPhotoLocation);

        string? version = Assembly.GetAssembly(typeof(MainForm))?.GetName().Version?.ToString();
        // If the assembly or its version cannot be read, a fixed German fallback text is shown
        // instead.
        statusLabel.Text = version != null ? version + StringTable.GetString183() : "Versionsnummer nicht gefunden.";

        // Setting the type before adding the instance lets the bindings below resolve the
        // AppConfig property names.
        _configDataSource.DataSource = typeof(AppConfig);
        _configDataSource.Add(_config.Value);

        ShowPreview.DataBindings.Add(nameof(System.Windows.Forms.CheckBox.Checked), _configDataSource, nameof(AppConfig.ShowPreview));
        BtnAutoPrint.DataBindings.Add(nameof(System.Windows.Forms.CheckBox.Checked), _configDataSource, nameof(AppConfig.AutoPrint));

        // Giving the type first lets the ShowBooster binding resolve IsBooster while no certificate
        // is loaded yet.
        _certificateDtoSource.DataSource = typeof(CertificateDto);
        ShowBooster.DataBindings.Add(nameof(System.Windows.Forms.CheckBox.Checked), _certificateDtoSource, nameof(CertificateDto.IsBooster));
    }

    private void Timer_Elapsed(object? sender, ElapsedEventArgs e)
    {
        // Elapsed runs off the UI thread, so the reset is posted to the form's thread before it
        // touches controls.
        BeginInvoke(ResetCertificate);
    }

    private void ApplyStrings()
    {
        Text = Resources.Main_Title;
        LblBirthday.Text = Resources.Birthday;
        LblCertUid.Text = Resources.CertUid;
        LblFirstName.Text = Resources.FirstName;
        LblLastName.Text = Resources.LastName;
        LblCaptureInProgress.Text = Resources.ImageCaptureInProgress;
        LblScanHint.Text = Resources.ScanHint;
        LblVaccine.Text = Resources.VaccineName;
        LblManufactur.Text = Resources.VaccineManufacturer;
        LblVaccinationDate.Text = Resources.VaccinationDate;
        SettingsToolStripMenuItem.Text = Resources.Settings;

        BtnPrintPreview.Text = Resources.ButtonPrint;
        ShowBooster.Text = Resources.Booster;
        PicBoxGroup.Text = Resources.Picture;
        GrpCert.Text = Resources.Certificate;
        GrpRecovery.Text = Resources.Recovery;
        GrpVaccination.Text = Resources.Vaccination;
        GrpTestResult.Text = Resources.TestResult;

        DropDownMenu.Text = Resources.Menu;
        CloseToolStripMenuItem.Text = Resources.Close;
        LblDosis.Text = Resources.Dosis;
        LblTestresult.Text = Resources.TestResult;
        LblTestcenter.Text = Resources.TestCenter;
        LblTesttime.Text =Resources.TestDate;
        LblTesttype.Text =Resources.TestName;
        LblValidFrom.Text = Resources.ValidFrom;
        LblValidUntil.Text = Resources.ValidUntil;
        LblPositive.Text = Resources.FirstPositiveDate;
        RemoteHelpToolStripMenuItem.Text = Resources.RemoteHelp;
        HelpToolStripDropDown.Text = Resources.Help;
        BtnAutoPrint.Text = Resources.Autoprint;
        CheckForUpdatesToolStripMenuItem.Text = Resources.CheckForUpdate;

        ToolTips.SetToolTip(BtnCapturePhoto, Resources.CapturePhoto);
        ToolTips.SetToolTip(BtnRemoveCert, Resources.RemoveCert);
        ToolTips.SetToolTip(BtnAutoPrint, Resources.Autoprint_ToolTip);
    }

    private void ApplicationReady(object? sender, EventArgs e)
    {
        // Runs the automatic check without the "no update" message. The continuation runs on the
        // UI synchronization context so that MessageBox and the update start run on the form's
        // thread. OpenReader runs right away and does not wait for the check.
        _updateCheck.IsUpdateAvailable(false).ContinueWith(result =>
        {
            CheckForUpdate(result.Result);
        }, TaskScheduler.FromCurrentSynchronizationContext());
        OpenReader();
    }

    private void ChangeToTray(object? sender, EventArgs e)
    {
        // Each minimize with MinimizeToTray subscribes the double-click handler once, and the next
        // return to Normal removes it, so the two stay paired.
        if (WindowState == FormWindowState.Minimized)
        {
            if (_config.Value.MinimizeToTray)
            {
                notifyIcon.Visible = true;
                notifyIcon.BalloonTipText = Resources.Running_In_Background;
                notifyIcon.ShowBalloonTip(BalloonTipTimeout);
                Hide();

                notifyIcon.DoubleClick += NotifyIcon_DoubleClick;
            }
        }
        else if (WindowState == FormWindowState.Normal)
        {
            notifyIcon.Visible = false;
            notifyIcon.DoubleClick -= NotifyIcon_DoubleClick;
        }
    }

    private void OpenReader()
    {
        // With no COM port configured, the reader is not opened and the status icon keeps its
        // current image.
        if (string.IsNullOrWhiteSpace(_config.Value.ComPort))
            return;

        _certificateStore.OpenReader(_config.Value.ComPort, false);
        statusReader.Image = _certificateStore.IsOpen() ? Resources.Img_StatusOK : Resources.Img_StatusNotStarted;
    }

    private void CheckForUpdate(string? version, bool showMessageNoUpdate = false)
    {
        if (string.IsNullOrWhiteSpace(version))
            return;

        try
        {
            var currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
            if (Version.Parse(version) <= currentVersion)
            {
                if (showMessageNoUpdate)
                    MessageBox.Show(Resources.No_Update_Message, StringTable.GetString8(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        catch (Exception)
        {
            return;
        }

        if (MessageBox.Show(string.Format(Resources.Update_Message, version), Resources.Update_Available, MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            _updateCheck.StartUpdate(version);
        }
    }

    private void NotifyIcon_DoubleClick(object? sender, EventArgs e)
    {
        Show();
        WindowState = FormWindowState.Normal;
        // Setting TopMost to true and then back to false raises the restored window above other
        // windows without leaving it pinned there.
        TopMost = true;
        Focus();
        BringToFront();
        TopMost = false;
    }

    /// <summary>
    /// Handler for the store's scan event. The call to ShowCertInfos marshals itself to the UI
    /// thread if needed.
    /// </summary>
    private void ScanSuccessful(object? sender, string data)
    {
        // The balloon is shown only while the form is hidden, which is the tray case.
        if (!Visible && _config.Value.ShowNotifications)
            ShowPrintQueueBallonTip(_certificateStore.CurrentCertificateDto!, BalloonTipTimeout);

        ShowCertInfos();

        // Stopping and restarting the timer makes the automatic reset happen one minute after the
        // last scan rather than after the first one.
        _timer.Stop();
        // While the form is hidden, a scan always prints, because nobody can press the print
        // button.
        if (_config.Value.AutoPrint || !Visible)
            Print();
        _timer.Start();
    }

    private void Print()
    {
        // Buttons and settings stay disabled while the store prints; LockUi(true) afterwards turns
        // them back on and highlights the print button.
        LockUi(false);
        _certificateStore.PrintCertificate(null, null);
        LockUi(true);
    }

    private void ShowPrintQueueBallonTip(CertificateDto certDto, int timeout)
    {
        // The certificate kind is taken from the first non-null part, checked in the order
        // vaccination, recovery, test. The value stays at the StringTable default when none is
        // set.
        var certType = StringTable.GetString8();
        if (certDto.HealthCertificate.Vaccination != null)
            certType = Resources.VaccinationCertificate;
        else if (certDto.HealthCertificate.Recovery != null)
            certType = Resources.RecoveryCertificate;
        else if (certDto.HealthCertificate.TestResult != null)
            certType = Resources.TestCertificate;

        notifyIcon.BalloonTipText = string.Format(Resources.Printjob_Queued, certType, certDto.HealthCertificate.Name.FirstName + ' ' + certDto.HealthCertificate.Name.LastName);
        notifyIcon.ShowBalloonTip(timeout);
    }

    private void PrintButton_Click(object? sender, EventArgs e)
    {
        _timer.Stop();
        Print();
        _timer.Start();
    }

    /// <summary>
    /// With no current certificate, every field gets null text, all three groups are hidden and the
    /// buttons are disabled; this is how ResetCertificate clears the view.
    /// </summary>
    private void ShowCertInfos()
    {
        if (InvokeRequired)
        {
            BeginInvoke(ShowCertInfos);
            return;
        }

        try
        {
            HealthCertificate? certificateInfo = _certificateStore.CurrentCertificateDto?.HealthCertificate;

            TxtBirthday.Text = certificateInfo?.DateOfBirth.ToString("dd.MM.yyyy");
            TxtFirstName.Text = certificateInfo?.Name.FirstName;
            TxtLastName.Text = certificateInfo?.Name.LastName;
            TxtCertUid.Text = certificateInfo?.Event.Uid;

            GrpVaccination.Enabled = certificateInfo?.Vaccination != null;
            GrpVaccination.Visible = certificateInfo?.Vaccination != null;
            // Builds text such as "2 von 3" for dose 2 of 3. Without a vaccination it becomes "
            // von ", but the group is hidden in that case.
            TxtDosis.Text = $"{certificateInfo?.Vaccination?.DoseNumber} von {certificateInfo?.Vaccination?.TotalDoses}";
            TxtManu.Text = certificateInfo?.Vaccination?.VaccineManufacturer.Display;
            TxtVaccine.Text = certificateInfo?.Vaccination?.MedicalProduct.Display;
            TxtVaccineDate.Text = certificateInfo?.Vaccination?.VaccinationDate.ToString("dd.MM.yyyy");

            GrpRecovery.Enabled = certificateInfo?.Recovery != null;
            GrpRecovery.Visible = certificateInfo?.Recovery != null;
            TxtPositiveTestDate.Text = certificateInfo?.Recovery?.FirstPositiveDate.ToString("dd.MM.yyyy");
            TxtValidFrom.Text = certificateInfo?.Recovery?.ValidFrom.ToString("dd.MM.yyyy");
            TxtValidUntil.Text = certificateInfo?.Recovery?.ValidUntil.ToString("dd.MM.yyyy");

            GrpTestResult.Enabled = certificateInfo?.TestResult != null;
            GrpTestResult.Visible = certificateInfo?.TestResult != null;
            TxtTestResult.Text = certificateInfo?.TestResult?.Result.Display;
            TxtTestcenter.Text = certificateInfo?.TestResult?.TestCentre;
            TxtTestType.Text = certificateInfo?.TestResult?.TestType.Display;
            TxtTesttime.Text = certificateInfo?.TestResult?.TestDate.ToString("dd.MM.yyyy");

            BtnPrintPreview.Enabled = certificateInfo != null;
            // Capture needs both a loaded certificate and the photo directory found at startup.
            BtnCapturePhoto.Enabled = certificateInfo != null && _hasPhotoLocationFound;
            BtnRemoveCert.Enabled = certificateInfo != null;
            BtnPrintPreview.BackColor = certificateInfo != null ? Color.LightBlue : Color.Transparent;
        }
        catch (InvalidDataException)
        {
            /* Ignore Error */
        }

        _certificateDtoSource.Clear();

        if (_certificateStore.CurrentCertificateDto != null)
            _certificateDtoSource.Add(_certificateStore.CurrentCertificateDto);

        // metadataChanged: true makes the ShowBooster binding re-read IsBooster after the list
        // went from empty to one item or the other way round.
        _certificateDtoSource.ResetBindings(metadataChanged: true);
    }

    private void LockUi(bool restoreImageAndCardScanning)
    {
        if (InvokeRequired)
        {
            BeginInvoke(LockUi, restoreImageAndCardScanning);
            return;
        }

        // Here capture depends on whether the photo tool is installed, not on
        // _hasPhotoLocationFound as in ShowCertInfos.
        BtnCapturePhoto.Enabled = restoreImageAndCardScanning && _inPhotoLauncher.IsInstalled();
        BtnPrintPreview.Enabled = restoreImageAndCardScanning;
        SettingsToolStripMenuItem.Enabled = restoreImageAndCardScanning;
        BtnRemoveCert.Enabled = restoreImageAndCardScanning;
        BtnPrintPreview.BackColor = restoreImageAndCardScanning ? Color.LightBlue : Color.Transparent;
    }

    private void BtnCapturePhoto_Click(object? sender, EventArgs e)
    {
        _timer.Stop();
        LockUi(false);
        LblCaptureInProgress.Visible = true;
        BtnClearPhoto.Enabled = false;
        // ExportPortrait below blocks the UI thread, so Refresh forces the progress label and the
        // disabled buttons to paint first.
        Refresh();

        if (_certificateStore.CurrentCertificateDto != null)
        {
            _certificateStore.CurrentCertificateDto.HasPortrait = _inPhotoLauncher.ExportPortrait(_config.Value.InPhotoLocation);

            // The image location is chosen from StringTable depending on whether the export
            // succeeded.
            PicBox.ImageLocation = _certificateStore.CurrentCertificateDto.HasPortrait ? StringTable.GetString191() : StringTable.GetString8();
        }

        LockUi(true);
        // Clearing is offered only if a file actually exists at the chosen location.
        BtnClearPhoto.Enabled = File.Exists(PicBox.ImageLocation);
        LblCaptureInProgress.Visible = false;
        Refresh();
        _timer.Start();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == (Keys.Control | Keys.F2))
        {
            // Ctrl+F2 opens the admin dialog only after the password dialog returns OK. Both
            // dialogs come from the host's service provider.
            if (Program.Host.Services.GetRequiredService<FPasswordDialog>().ShowDialog() == DialogResult.OK)
            {
                var dialog = Program.Host.Services.GetRequiredService<AdminDialog>();
                dialog.ShowDialog();
            }

            // Returning true consumes the key combination whether or not the password was
            // accepted.
            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Setzt die angezeigten PicBox Image auf dem Standart zurück und löscht das zwischengesicherte Image
    /// </summary>
    private void BtnClearPhoto_Click(object sender, EventArgs e)
    {
        if (File.Exists(PicBox.ImageLocation))
            File.Delete(PicBox.ImageLocation);

        PicBox.ImageLocation = StringTable.GetString8();
        BtnClearPhoto.Enabled = false;

        // The button is enabled only after a capture and disabled by ResetCertificate, so a
        // current certificate is expected here.
        _certificateStore.CurrentCertificateDto!.HasPortrait = false;
    }

    /// <summary>
    /// Setzt das Programm auf dem Ausgangszustand zurück
    /// </summary>
    private void BtnRemoveCert_Click(object sender, EventArgs e)
    {
        ResetCertificate();
    }

    /// <summary>
    /// Reached from the remove button or, through BeginInvoke, from the timer, so it always runs on
    /// the UI thread.
    /// </summary>
    private void ResetCertificate()
    {
        _timer.Stop();

        _certificateStore.Clear();
        if (File.Exists(PicBox.ImageLocation))
            File.Delete(PicBox.ImageLocation);

        PicBox.ImageLocation = StringTable.GetString8();
        BtnClearPhoto.Enabled = false;
        // With the store cleared, ShowCertInfos takes its null path and blanks every field and
        // group.
        ShowCertInfos();
        LockUi(false);

        // LockUi(false) also disables Settings, so it is re-enabled here to allow configuration
        // while no certificate is loaded.
        SettingsToolStripMenuItem.Enabled = true;
    }

    private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
    {
        Application.Exit();
    }

    private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The dialog is resolved from the service provider and disposed by the using block after
        // it closes.
        using (var dialog = Program.Host.Services.GetRequiredService<SettingsForm>())
        {
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Replacing the bound item refreshes both checkboxes with the values saved by the
                // dialog.
                var newConfig = _config.Value;
                _configDataSource.Clear();
                _configDataSource.Add(newConfig);
            }

            // Runs after every close of the dialog, so a changed COM port takes effect at once.
            OpenReader();
        }
    }

    private void RemoteHelpToolStripMenuItem_Click(object sender, EventArgs e)
    {
        _assistService.OpenAnyDesk();
    }

    private void ShowPreview_CheckedChanged(object sender, EventArgs e)
    {
        // Both checkboxes share this handler and are told apart by the Name strings set in the
        // designer, so renaming either control there stops it from saving. Data binding can also
        // raise this event when it sets Checked.
        if(sender is not CheckBox senderCheck) return;

        if (senderCheck.Name == "showPreview")
        {
            _config.Update(opt =>
            {
               opt.ShowPreview = senderCheck.Checked;
            });
        }
        if (senderCheck.Name == "autoPrint")
        {
            _config.Update(opt =>
            {
                opt.AutoPrint = senderCheck.Checked;
            });
        }
    }

    private void CheckForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Passes true to IsUpdateAvailable, unlike the startup check, and shows a message even
        // when no update exists.
        _updateCheck.IsUpdateAvailable(true).ContinueWith(t =>
        {
            CheckForUpdate(t.Result, showMessageNoUpdate: true);
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }
}
