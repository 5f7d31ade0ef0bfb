/*
 * Edits a cloned copy of the app configuration through data bindings and writes it back only on
 * Save, via IWritableOptions.Update; Abort just closes and drops the copy. The printer and reader
 * lists are filled when the form is shown, and the bindings are then reset so the combo boxes
 * select the stored values. Print Sample and Remote Help hand off to CertificateStore and
 * AssistService.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using NORRANO;
using NORRANO.Properties;
using StringResources;

namespace App.CertificatePrinting;

internal class SettingsForm : Form
{
	private readonly IWritableOptions<AppConfig> options;

	private IContainer components;

	private Button saveButton;

	private Button abortButton;

	private Button printSampleButton;

	private ToolTip toolTip;

	private Button remoteHelpButton;

	private CheckBox minimizeToTrayCheckBox;

	/// <summary>
	/// Holds the single config clone that every control binding reads and writes.
	/// </summary>
	private readonly BindingSource bindingSource = new BindingSource();

	/// <summary>
	/// Data source of readerComboBox; LoadReaders refills it in place so the combo box follows the
	/// list.
	/// </summary>
	private readonly BindingList<BarcodeReader> readers = new BindingList<BarcodeReader>();

	/// <summary>
	/// Working copy: edits land here, not in options.Value, until Save maps them over.
	/// </summary>
	private readonly AppConfig config;

	private readonly AssistService assistService;

	private readonly CertificateStore certificateStore;

	private TabPage readerTabPage;

	private Button readerRefreshButton;

	private Label readerConfigHintLabel;

	private PictureBox readerConfigPicture;

	private Label readerLabel;

	private ComboBox readerComboBox;

	private TabPage printTabPage;

	private CheckBox autoprintCheckBox;

	private Label printerLabel;

	private NumericUpDown childAgeNumeric;

	private ComboBox printerComboBox;

	private CheckBox doublePrintCheckBox;

	private CheckBox useChildLayoutCheckBox;

	private CheckBox useLatinCheckBox;

	private Label issuerLabel;

	private TextBox issuerTextBox;

	private CheckBox showPreviewCheckBox;

	private TabControl settingsTabControl;

	private GroupBox childLayoutGroupBox;

	private Label childMaxAgeLabel;

	private Label readerConnectionHintLabel;

	public SettingsForm(IWritableOptions<AppConfig> options, CertificateStore certificateStore, AssistService assistService)
	{
		config = options.Value.Clone();
		this.options = options;
		this.certificateStore = certificateStore;
		this.assistService = assistService;
		bindingSource.DataSource = typeof(AppConfig);
		bindingSource.Add(config);
		InitializeComponent();
		readerComboBox.DisplayMember = "Name";
		readerComboBox.ValueMember = StringTable.GetString259();
		readerComboBox.DataSource = readers;
		ApplyTexts();
		BindControls();
		Shown += OnShown;
	}

	private void OnShown(object sender, EventArgs e)
	{
		// ResetBindings(true) re-pushes the config values after the lists are filled, so the
		// printer and reader combo boxes can select entries that did not exist when the bindings
		// were made.
		LoadPrinters();
		LoadReaders();
		bindingSource.ResetBindings(true);
	}

	private void LoadPrinters()
	{
		printerComboBox.Items.Clear();
		// The fixed first entry stays ahead of the installed printers, which follow in the order
		// the system lists them.
		printerComboBox.Items.Add(StringTable.GetString8());
		foreach (string printer in PrinterSettings.InstalledPrinters)
		{
			printerComboBox.Items.Add(printer);
		}
	}

	private void LoadReaders()
	{
		// Cleared in place rather than replaced, so readerComboBox keeps the same data source.
		readers.Clear();
		foreach (BarcodeReader item in BarcodeReaders.GetAll())
		{
			readers.Add(item);
		}
	}

	private void ApplyTexts()
	{
		printTabPage.Text = Resources.Print;
		readerTabPage.Text = Resources.Reader;
		Text = Resources.Settings;
		showPreviewCheckBox.Text = Resources.Preview;
		useChildLayoutCheckBox.Text = Resources.Active;
		doublePrintCheckBox.Text = Resources.Double_Print;
		useLatinCheckBox.Text = Resources.Use_Latin_Names;
		minimizeToTrayCheckBox.Text = Resources.Minimize_To_Tray;
		autoprintCheckBox.Text = Resources.Autoprint;
		childLayoutGroupBox.Text = Resources.ChildLayout;
		childMaxAgeLabel.Text = Resources.ChildLayoutMaxAge;
		issuerLabel.Text = Resources.Issuer_Label;
		printerLabel.Text = Resources.Printer_Label;
		readerLabel.Text = Resources.Reader_Label;
		abortButton.Text = Resources.Abort;
		saveButton.Text = Resources.Save;
		printSampleButton.Text = Resources.Print_Sample;
		remoteHelpButton.Text = Resources.RemoteHelp;
		readerConfigHintLabel.Text = Resources.ReaderConfigHint;
		readerConnectionHintLabel.Text = Resources.ReaderConnectionHint;
	}

	private void BindControls()
	{
		showPreviewCheckBox.DataBindings.Add("Checked", bindingSource, "ShowPreview");
		useChildLayoutCheckBox.DataBindings.Add("Checked", bindingSource, "UseChildLayout");
		doublePrintCheckBox.DataBindings.Add("Checked", bindingSource, "PrintTwice");
		useLatinCheckBox.DataBindings.Add("Checked", bindingSource, "UseLatinNames");
		minimizeToTrayCheckBox.DataBindings.Add("Checked", bindingSource, "MinimizeToTray");
		autoprintCheckBox.DataBindings.Add("Checked", bindingSource, "AutoPrint");
		// Enabled follows UseChildLayout, so the age field is editable only while the child layout
		// is on.
		childAgeNumeric.DataBindings.Add("Enabled", bindingSource, "UseChildLayout");
		childAgeNumeric.DataBindings.Add("Value", bindingSource, "ChildMaxAge");
		issuerTextBox.DataBindings.Add("Text", bindingSource, "Issuer");
		printerComboBox.DataBindings.Add(StringTable.GetString268(), bindingSource, "Printer");
		readerComboBox.DataBindings.Add(StringTable.GetString270(), bindingSource, StringTable.GetString259());
	}

	private void OnSaveClick(object sender, EventArgs e)
	{
		// Update receives the stored target, and Map copies the clone's values onto it before the
		// dialog closes with OK.
		options.Update(delegate(AppConfig target)
		{
			AppConfig.Map(config, target);
		});
		DialogResult = DialogResult.OK;
		Close();
	}

	private void OnAbortClick(object sender, EventArgs e)
	{
		// The Abort result tells the caller nothing was saved; the clone is discarded.
		DialogResult = DialogResult.Abort;
		Close();
	}

	private void OnPrintSampleClick(object sender, EventArgs e)
	{
		try
		{
			// Uses the printer chosen in this form even if it is not yet saved; any failure is
			// shown in an error box instead of propagating.
			certificateStore.PrintCertificate(config.Printer, true);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	private void OnRemoteHelpClick(object sender, EventArgs e)
	{
		assistService.OpenAnyDesk();
	}

	private void OnIssuerKeyDown(object sender, KeyEventArgs e)
	{
		// Enter is swallowed once the text already holds two line feeds. For example,
		// "A\r\nB\r\nC" has two, so Enter is blocked, while "A\r\nB" has one, so Enter adds a
		// line.
		if (e.KeyCode != Keys.Enter || issuerTextBox.Text.Count(c => c == '\n') < 2)
		{
			return;
		}
		e.SuppressKeyPress = true;
		e.Handled = true;
	}

	private void OnReaderRefreshClick(object sender, EventArgs e)
	{
		LoadReaders();
		// Reselects the configured reader in the refreshed list.
		bindingSource.ResetBindings(true);
	}

	private void OnUseChildLayoutCheckedChanged(object sender, EventArgs e)
	{
		// Applied at once because the bound config value only changes when the check box is
		// validated.
		childAgeNumeric.Enabled = useChildLayoutCheckBox.Checked;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
		saveButton = new Button();
		abortButton = new Button();
		printSampleButton = new Button();
		toolTip = new ToolTip(components);
		childAgeNumeric = new NumericUpDown();
		remoteHelpButton = new Button();
		minimizeToTrayCheckBox = new CheckBox();
		readerTabPage = new TabPage();
		readerConnectionHintLabel = new Label();
		readerRefreshButton = new Button();
		readerConfigHintLabel = new Label();
		readerConfigPicture = new PictureBox();
		readerLabel = new Label();
		readerComboBox = new ComboBox();
		printTabPage = new TabPage();
		childLayoutGroupBox = new GroupBox();
		childMaxAgeLabel = new Label();
		useChildLayoutCheckBox = new CheckBox();
		autoprintCheckBox = new CheckBox();
		printerLabel = new Label();
		printerComboBox = new ComboBox();
		doublePrintCheckBox = new CheckBox();
		useLatinCheckBox = new CheckBox();
		issuerLabel = new Label();
		issuerTextBox = new TextBox();
		showPreviewCheckBox = new CheckBox();
		settingsTabControl = new TabControl();
		((ISupportInitialize)childAgeNumeric).BeginInit();
		readerTabPage.SuspendLayout();
		((ISupportInitialize)readerConfigPicture).BeginInit();
		printTabPage.SuspendLayout();
		childLayoutGroupBox.SuspendLayout();
		settingsTabControl.SuspendLayout();
		SuspendLayout();
		resources.ApplyResources(saveButton, "btnSave");
		saveButton.Name = "btnSave";
		saveButton.Text = Resources.Save;
		saveButton.UseVisualStyleBackColor = true;
		saveButton.Click += new EventHandler(OnSaveClick);
		resources.ApplyResources(abortButton, "btnAbort");
		abortButton.Name = "btnAbort";
		abortButton.Text = Resources.Abort;
		abortButton.UseVisualStyleBackColor = true;
		abortButton.Click += new EventHandler(OnAbortClick);
		resources.ApplyResources(printSampleButton, "btnPrintRef");
		printSampleButton.Image = Resources.Img_Vcard;
		printSampleButton.Name = "btnPrintRef";
		printSampleButton.Text = Resources.Print_Sample;
		printSampleButton.UseVisualStyleBackColor = true;
		printSampleButton.Click += new EventHandler(OnPrintSampleClick);
		resources.ApplyResources(childAgeNumeric, "numChildAge");
		childAgeNumeric.Maximum = new decimal(new int[4] { 18, 0, 0, 0 });
		childAgeNumeric.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
		childAgeNumeric.Name = "numChildAge";
		toolTip.SetToolTip(childAgeNumeric, Resources.Tooltip_Max_Child_Age);
		childAgeNumeric.Value = new decimal(new int[4] { 1, 0, 0, 0 });
		resources.ApplyResources(remoteHelpButton, "btnRemoteHelp");
		remoteHelpButton.Image = Resources.Img_Help;
		remoteHelpButton.Name = "btnRemoteHelp";
		remoteHelpButton.Text = Resources.RemoteHelp;
		remoteHelpButton.UseVisualStyleBackColor = true;
		remoteHelpButton.Click += new EventHandler(OnRemoteHelpClick);
		resources.ApplyResources(minimizeToTrayCheckBox, "cbMinimizeToTray");
		minimizeToTrayCheckBox.Name = "cbMinimizeToTray";
		minimizeToTrayCheckBox.UseVisualStyleBackColor = true;
		readerTabPage.Controls.Add(readerConnectionHintLabel);
		readerTabPage.Controls.Add(readerRefreshButton);
		readerTabPage.Controls.Add(readerConfigHintLabel);
		readerTabPage.Controls.Add(readerConfigPicture);
		readerTabPage.Controls.Add(readerLabel);
		readerTabPage.Controls.Add(readerComboBox);
		resources.ApplyResources(readerTabPage, "TabPageReader");
		readerTabPage.Name = "TabPageReader";
		readerTabPage.UseVisualStyleBackColor = true;
		resources.ApplyResources(readerConnectionHintLabel, "lbReaderConnectionHint");
		readerConnectionHintLabel.ForeColor = SystemColors.ControlDarkDark;
		readerConnectionHintLabel.Name = "lbReaderConnectionHint";
		readerRefreshButton.Image = Resources.Img_Refresh;
		resources.ApplyResources(readerRefreshButton, "btnReaderRefresh");
		readerRefreshButton.Name = "btnReaderRefresh";
		readerRefreshButton.UseVisualStyleBackColor = true;
		readerRefreshButton.Click += new EventHandler(OnReaderRefreshClick);
		resources.ApplyResources(readerConfigHintLabel, "lbReaderConfigHint");
		readerConfigHintLabel.Name = "lbReaderConfigHint";
		readerConfigPicture.Image = Resources.reader_config;
		resources.ApplyResources(readerConfigPicture, "pbQRCodeAbort");
		readerConfigPicture.Name = "pbQRCodeAbort";
		readerConfigPicture.TabStop = false;
		resources.ApplyResources(readerLabel, "lbReader");
		readerLabel.Name = "lbReader";
		readerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		readerComboBox.DropDownWidth = 300;
		readerComboBox.FormattingEnabled = true;
		resources.ApplyResources(readerComboBox, "cbReader");
		readerComboBox.Name = "cbReader";
		printTabPage.Controls.Add(childLayoutGroupBox);
		printTabPage.Controls.Add(autoprintCheckBox);
		printTabPage.Controls.Add(printerLabel);
		printTabPage.Controls.Add(printerComboBox);
		printTabPage.Controls.Add(doublePrintCheckBox);
		printTabPage.Controls.Add(useLatinCheckBox);
		printTabPage.Controls.Add(issuerLabel);
		printTabPage.Controls.Add(issuerTextBox);
		printTabPage.Controls.Add(showPreviewCheckBox);
		resources.ApplyResources(printTabPage, "TabPagePrint");
		printTabPage.Name = "TabPagePrint";
		printTabPage.UseVisualStyleBackColor = true;
		childLayoutGroupBox.Controls.Add(childMaxAgeLabel);
		childLayoutGroupBox.Controls.Add(useChildLayoutCheckBox);
		childLayoutGroupBox.Controls.Add(childAgeNumeric);
		resources.ApplyResources(childLayoutGroupBox, "groupBox3");
		childLayoutGroupBox.Name = "groupBox3";
		childLayoutGroupBox.TabStop = false;
		resources.ApplyResources(childMaxAgeLabel, "lbUseChildLayoutMaxAge");
		childMaxAgeLabel.Name = "lbUseChildLayoutMaxAge";
		resources.ApplyResources(useChildLayoutCheckBox, "cbUseChildLayout");
		useChildLayoutCheckBox.Name = "cbUseChildLayout";
		useChildLayoutCheckBox.Text = Resources.Use_Child_Layout;
		useChildLayoutCheckBox.UseVisualStyleBackColor = true;
		useChildLayoutCheckBox.CheckedChanged += new EventHandler(OnUseChildLayoutCheckedChanged);
		resources.ApplyResources(autoprintCheckBox, "cbAutoprint");
		autoprintCheckBox.Name = "cbAutoprint";
		autoprintCheckBox.UseVisualStyleBackColor = true;
		resources.ApplyResources(printerLabel, "lbPrinter");
		printerLabel.Name = "lbPrinter";
		printerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		printerComboBox.DropDownWidth = 300;
		printerComboBox.FormattingEnabled = true;
		resources.ApplyResources(printerComboBox, "cbPrinter");
		printerComboBox.Name = "cbPrinter";
		resources.ApplyResources(doublePrintCheckBox, "cbDoublePrint");
		doublePrintCheckBox.Name = "cbDoublePrint";
		doublePrintCheckBox.Text = Resources.Double_Print;
		doublePrintCheckBox.UseVisualStyleBackColor = true;
		resources.ApplyResources(useLatinCheckBox, "cbUseLatin");
		useLatinCheckBox.Name = "cbUseLatin";
		useLatinCheckBox.Text = Resources.Use_Latin_Names;
		useLatinCheckBox.UseVisualStyleBackColor = true;
		resources.ApplyResources(issuerLabel, "lbIssuer");
		issuerLabel.Name = "lbIssuer";
		resources.ApplyResources(issuerTextBox, "inputIssuer");
		issuerTextBox.Name = "inputIssuer";
		issuerTextBox.KeyDown += new KeyEventHandler(OnIssuerKeyDown);
		resources.ApplyResources(showPreviewCheckBox, "cbShowPreview");
		showPreviewCheckBox.Name = "cbShowPreview";
		showPreviewCheckBox.Text = Resources.Show_Preview;
		showPreviewCheckBox.UseVisualStyleBackColor = true;
		settingsTabControl.Controls.Add(printTabPage);
		settingsTabControl.Controls.Add(readerTabPage);
		resources.ApplyResources(settingsTabControl, "tabControlSettings");
		settingsTabControl.Name = "tabControlSettings";
		settingsTabControl.SelectedIndex = 0;
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(minimizeToTrayCheckBox);
		Controls.Add(settingsTabControl);
		Controls.Add(remoteHelpButton);
		Controls.Add(printSampleButton);
		Controls.Add(abortButton);
		Controls.Add(saveButton);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = Resources.Img_Icon;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "Settings";
		((ISupportInitialize)childAgeNumeric).EndInit();
		readerTabPage.ResumeLayout(false);
		((ISupportInitialize)readerConfigPicture).EndInit();
		printTabPage.ResumeLayout(false);
		printTabPage.PerformLayout();
		childLayoutGroupBox.ResumeLayout(false);
		childLayoutGroupBox.PerformLayout();
		settingsTabControl.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
