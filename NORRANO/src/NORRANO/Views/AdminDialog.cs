/*
 * The licence dialog, shown by Program when the licence is invalid: it shows this machine's device
 * id read-only and takes a serial number and an activation code. Saving writes both into
 * appsettings.json, validates again, reports why the licence is invalid when it is, and closes the
 * dialog either way.
 */
using App.CertificatePrinting;
using NORRANO.Properties;

namespace NORRANO.Views;

/// <summary>
/// The licence dialog: shows this machine's device id and takes serial number and activation code.
/// </summary>
internal class AdminDialog : Form
{
    private readonly LicenseValidator _validator;
    private readonly IWritableOptions<LicenseInfo> _license;
    private readonly TextBox _serialNumberTextBox;
    private readonly TextBox _activationCodeTextBox;

    public AdminDialog(LicenseValidator validator, IWritableOptions<LicenseInfo> license)
    {
        _validator = validator;
        _license = license;
        // The rows are 30 pixels apart, starting at 12 for the boxes and 15 for the labels.
        AddRow(0, "Geräte-ID", validator.GetDeviceId).ReadOnly = true;
        _serialNumberTextBox = AddRow(1, "Seriennummer", license.Value.SerialNumber);
        _activationCodeTextBox = AddRow(2, "Aktivierungscode", license.Value.ActivationCode);
        var okButton = new Button { Text = Resources.Save, Location = new Point(297, 100), Width = 95 };
        okButton.Click += OnOkClick;
        Controls.Add(okButton);
        AcceptButton = okButton;
        ClientSize = new System.Drawing.Size(404, 135);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        Icon = Resources.Img_Icon;
        Text = "Lizenz";
    }

    private TextBox AddRow(int row, string label, string text)
    {
        var textBox = new TextBox { Location = new Point(130, 12 + row * 30), Width = 262, Text = text };
        Controls.Add(new Label { Text = label, Location = new Point(12, 15 + row * 30), Width = 115 });
        Controls.Add(textBox);
        return textBox;
    }

    /// <summary>
    /// Saves the entries and validates them; an invalid licence is told and the dialog closes.
    /// </summary>
    private void OnOkClick(object? sender, EventArgs e)
    {
        // The trimmed entries are written into appsettings.json and the configuration is reloaded
        // before Validate runs.
        _license.Update(license =>
        {
            license.SerialNumber = _serialNumberTextBox.Text.Trim();
            license.ActivationCode = _activationCodeTextBox.Text.Trim();
        });
        _validator.Validate();
        if (!_validator.IsValid)
        {
            // An empty serial number is reported first, then an empty activation code; with both
            // filled, only the general error text is shown.
            var message = string.IsNullOrWhiteSpace(_license.Value.SerialNumber) ? Resources.LC_SeriesNumberNotSet
                : string.IsNullOrWhiteSpace(_license.Value.ActivationCode) ? Resources.LC_ActivationCodeNotSet
                : Resources.Error;
            MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // The dialog closes whether or not the licence is valid, so each opening allows one
        // attempt; Program reads IsValid itself after the dialog closes.
        DialogResult = _validator.IsValid ? DialogResult.OK : DialogResult.Cancel;
        Close();
    }
}
