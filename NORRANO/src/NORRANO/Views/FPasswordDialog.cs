/*
 * A modal password prompt that returns OK only for an exact match with AdminPassword from the
 * settings.
 */
using NORRANO.Properties;

namespace NORRANO.Views;

/// <summary>
/// Asks for the admin password; OK only when it equals the one in the settings.
/// </summary>
internal class FPasswordDialog : Form
{
    private readonly IWritableOptions<AppConfig> _config;

    private readonly TextBox _passwordTextBox = new() { UseSystemPasswordChar = true, Location = new Point(12, 12), Width = 260 };

    public FPasswordDialog(IWritableOptions<AppConfig> config)
    {
        _config = config;
        var okButton = new Button { Text = "OK", Location = new Point(197, 42) };
        okButton.Click += OnOkClick;
        Controls.Add(_passwordTextBox);
        Controls.Add(okButton);
        AcceptButton = okButton;
        ClientSize = new System.Drawing.Size(284, 77);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Icon = Resources.Img_Icon;
        Text = "Passwort";
    }

    private void OnOkClick(object? sender, EventArgs e)
    {
        var password = _config.Value.AdminPassword;
        // With no password set, every entry is refused; a wrong entry clears the box and keeps the
        // dialog open for another try.
        if (string.IsNullOrEmpty(password) || _passwordTextBox.Text != password)
        {
            MessageBox.Show(Resources.Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            _passwordTextBox.Clear();
            return;
        }

        // OK is set only on a match; closing the window any other way leaves the result at Cancel.
        DialogResult = DialogResult.OK;
        Close();
    }
}
