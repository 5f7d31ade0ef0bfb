namespace App.CertificatePrinting;

partial class MainForm
{
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.BtnPrintPreview = new System.Windows.Forms.Button();
        this.TxtFirstName = new System.Windows.Forms.TextBox();
        this.TxtBirthday = new System.Windows.Forms.TextBox();
        this.TxtLastName = new System.Windows.Forms.TextBox();
        this.TxtCertUid = new System.Windows.Forms.TextBox();
        this.ShowBooster = new System.Windows.Forms.CheckBox();
        this.LblFirstName = new System.Windows.Forms.Label();
        this.LblLastName = new System.Windows.Forms.Label();
        this.LblBirthday = new System.Windows.Forms.Label();
        this.LblCertUid = new System.Windows.Forms.Label();
        this.GrpVaccination = new System.Windows.Forms.GroupBox();
        this.LblVaccinationDate = new System.Windows.Forms.Label();
        this.TxtVaccineDate = new System.Windows.Forms.TextBox();
        this.LblDosis = new System.Windows.Forms.Label();
        this.TxtDosis = new System.Windows.Forms.TextBox();
        this.LblVaccine = new System.Windows.Forms.Label();
        this.LblManufactur = new System.Windows.Forms.Label();
        this.TxtVaccine = new System.Windows.Forms.TextBox();
        this.TxtManu = new System.Windows.Forms.TextBox();
        this.BtnCapturePhoto = new System.Windows.Forms.Button();
        this.LblCaptureInProgress = new System.Windows.Forms.Label();
        this.PicBox = new System.Windows.Forms.PictureBox();
        this.PicBoxGroup = new System.Windows.Forms.GroupBox();
        this.BtnClearPhoto = new System.Windows.Forms.Button();
        this.GrpCert = new System.Windows.Forms.GroupBox();
        this.BtnRemoveCert = new System.Windows.Forms.Button();
        this.GrpRecovery = new System.Windows.Forms.GroupBox();
        this.LblPositive = new System.Windows.Forms.Label();
        this.TxtPositiveTestDate = new System.Windows.Forms.TextBox();
        this.LblValidUntil = new System.Windows.Forms.Label();
        this.LblValidFrom = new System.Windows.Forms.Label();
        this.TxtValidUntil = new System.Windows.Forms.TextBox();
        this.TxtValidFrom = new System.Windows.Forms.TextBox();
        this.GrpTestResult = new System.Windows.Forms.GroupBox();
        this.LblTestcenter = new System.Windows.Forms.Label();
        this.TxtTestcenter = new System.Windows.Forms.TextBox();
        this.LblTesttime = new System.Windows.Forms.Label();
        this.TxtTesttime = new System.Windows.Forms.TextBox();
        this.LblTesttype = new System.Windows.Forms.Label();
        this.LblTestresult = new System.Windows.Forms.Label();
        this.TxtTestType = new System.Windows.Forms.TextBox();
        this.TxtTestResult = new System.Windows.Forms.TextBox();
        this.LblScanHint = new System.Windows.Forms.Label();
        this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
        this.ShowPreview = new System.Windows.Forms.CheckBox();
        this.BtnAutoPrint = new System.Windows.Forms.CheckBox();
        this.statusBar = new System.Windows.Forms.StatusStrip();
        this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.statusReader = new System.Windows.Forms.ToolStripStatusLabel();
        this.MenuBar = new System.Windows.Forms.ToolStrip();
        this.DropDownMenu = new System.Windows.Forms.ToolStripDropDownButton();
        this.SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuDivider = new System.Windows.Forms.ToolStripSeparator();
        this.CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.HelpToolStripDropDown = new System.Windows.Forms.ToolStripDropDownButton();
        this.RemoteHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
        this.CheckForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.GrpVaccination.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PicBox)).BeginInit();
        this.PicBoxGroup.SuspendLayout();
        this.GrpCert.SuspendLayout();
        this.GrpRecovery.SuspendLayout();
        this.GrpTestResult.SuspendLayout();
        this.statusBar.SuspendLayout();
        this.MenuBar.SuspendLayout();
        this.SuspendLayout();
        // 
        // BtnPrintPreview
        // 
        this.BtnPrintPreview.Image = global::NORRANO.Properties.Resources.Img_Print;
        resources.ApplyResources(this.BtnPrintPreview, "BtnPrintPreview");
        this.BtnPrintPreview.Name = "BtnPrintPreview";
        this.BtnPrintPreview.UseVisualStyleBackColor = false;
        this.BtnPrintPreview.Click += new System.EventHandler(this.PrintButton_Click);
        // 
        // TxtFirstName
        // 
        resources.ApplyResources(this.TxtFirstName, "TxtFirstName");
        this.TxtFirstName.Name = "TxtFirstName";
        this.TxtFirstName.ReadOnly = true;
        // 
        // TxtBirthday
        // 
        resources.ApplyResources(this.TxtBirthday, "TxtBirthday");
        this.TxtBirthday.Name = "TxtBirthday";
        this.TxtBirthday.ReadOnly = true;
        // 
        // TxtLastName
        // 
        resources.ApplyResources(this.TxtLastName, "TxtLastName");
        this.TxtLastName.Name = "TxtLastName";
        this.TxtLastName.ReadOnly = true;
        // 
        // TxtCertUid
        // 
        resources.ApplyResources(this.TxtCertUid, "TxtCertUid");
        this.TxtCertUid.Name = "TxtCertUid";
        this.TxtCertUid.ReadOnly = true;
        // 
        // showBooster
        // 
        resources.ApplyResources(this.ShowBooster, "ShowBooster");
        this.ShowBooster.Name = "ShowBooster";
        this.ShowBooster.UseVisualStyleBackColor = true;
        // 
        // lblFirstName
        // 
        resources.ApplyResources(this.LblFirstName, "LblFirstName");
        this.LblFirstName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblFirstName.Name = "LblFirstName";
        // 
        // lblLastName
        // 
        resources.ApplyResources(this.LblLastName, "LblLastName");
        this.LblLastName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblLastName.Name = "LblLastName";
        // 
        // lblBirthday
        // 
        resources.ApplyResources(this.LblBirthday, "LblBirthday");
        this.LblBirthday.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblBirthday.Name = "LblBirthday";
        // 
        // lblCertUid
        // 
        resources.ApplyResources(this.LblCertUid, "LblCertUid");
        this.LblCertUid.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblCertUid.Name = "LblCertUid";
        // 
        // Purginfo
        // 
        this.GrpVaccination.Controls.Add(this.LblVaccinationDate);
        this.GrpVaccination.Controls.Add(this.TxtVaccineDate);
        this.GrpVaccination.Controls.Add(this.LblDosis);
        this.GrpVaccination.Controls.Add(this.TxtDosis);
        this.GrpVaccination.Controls.Add(this.LblVaccine);
        this.GrpVaccination.Controls.Add(this.LblManufactur);
        this.GrpVaccination.Controls.Add(this.TxtVaccine);
        this.GrpVaccination.Controls.Add(this.TxtManu);
        this.GrpVaccination.Controls.Add(this.ShowBooster);
        resources.ApplyResources(this.GrpVaccination, "Purginfo");
        this.GrpVaccination.Name = "Purginfo";
        this.GrpVaccination.TabStop = false;
        // 
        // lblVaccinationDate
        // 
        resources.ApplyResources(this.LblVaccinationDate, "LblVaccinationDate");
        this.LblVaccinationDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblVaccinationDate.Name = "LblVaccinationDate";
        // 
        // txtVaccineDate
        // 
        resources.ApplyResources(this.TxtVaccineDate, "TxtVaccineDate");
        this.TxtVaccineDate.Name = "TxtVaccineDate";
        this.TxtVaccineDate.ReadOnly = true;
        // 
        // lblDosis
        // 
        resources.ApplyResources(this.LblDosis, "LblDosis");
        this.LblDosis.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblDosis.Name = "LblDosis";
        // 
        // txtDosis
        // 
        resources.ApplyResources(this.TxtDosis, "TxtDosis");
        this.TxtDosis.Name = "TxtDosis";
        this.TxtDosis.ReadOnly = true;
        // 
        // lblVaccine
        // 
        resources.ApplyResources(this.LblVaccine, "LblVaccine");
        this.LblVaccine.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblVaccine.Name = "LblVaccine";
        // 
        // lblManufactur
        // 
        resources.ApplyResources(this.LblManufactur, "LblManufactur");
        this.LblManufactur.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblManufactur.Name = "LblManufactur";
        // 
        // txtVaccine
        // 
        resources.ApplyResources(this.TxtVaccine, "TxtVaccine");
        this.TxtVaccine.Name = "TxtVaccine";
        this.TxtVaccine.ReadOnly = true;
        // 
        // txtManu
        // 
        resources.ApplyResources(this.TxtManu, "TxtManu");
        this.TxtManu.Name = "TxtManu";
        this.TxtManu.ReadOnly = true;
        // 
        // btnCapturePhoto
        // 
        this.BtnCapturePhoto.Image = global::NORRANO.Properties.Resources.camera;
        resources.ApplyResources(this.BtnCapturePhoto, "BtnCapturePhoto");
        this.BtnCapturePhoto.Name = "BtnCapturePhoto";
        this.ToolTips.SetToolTip(this.BtnCapturePhoto, resources.GetString("BtnCapturePhoto.ToolTip"));
        this.BtnCapturePhoto.UseVisualStyleBackColor = true;
        this.BtnCapturePhoto.Click += new System.EventHandler(this.BtnCapturePhoto_Click);
        // 
        // lblCaptureInProgress
        // 
        this.LblCaptureInProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.LblCaptureInProgress.ForeColor = System.Drawing.Color.Firebrick;
        resources.ApplyResources(this.LblCaptureInProgress, "LblCaptureInProgress");
        this.LblCaptureInProgress.Name = "LblCaptureInProgress";
        // 
        // pictureBox1
        // 
        this.PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        resources.ApplyResources(this.PicBox, "pictureBox1");
        this.PicBox.Name = "pictureBox1";
        this.PicBox.TabStop = false;
        // 
        // groupBox2
        // 
        this.PicBoxGroup.Controls.Add(this.BtnClearPhoto);
        this.PicBoxGroup.Controls.Add(this.BtnCapturePhoto);
        this.PicBoxGroup.Controls.Add(this.LblCaptureInProgress);
        this.PicBoxGroup.Controls.Add(this.PicBox);
        resources.ApplyResources(this.PicBoxGroup, "groupBox2");
        this.PicBoxGroup.Name = "groupBox2";
        this.PicBoxGroup.TabStop = false;
        // 
        // btnClearPhoto
        // 
        this.BtnClearPhoto.Image = global::NORRANO.Properties.Resources.cancel;
        resources.ApplyResources(this.BtnClearPhoto, "BtnClearPhoto");
        this.BtnClearPhoto.Name = "BtnClearPhoto";
        this.ToolTips.SetToolTip(this.BtnClearPhoto, resources.GetString("BtnClearPhoto.ToolTip"));
        this.BtnClearPhoto.UseVisualStyleBackColor = true;
        this.BtnClearPhoto.Click += new System.EventHandler(this.BtnClearPhoto_Click);
        // 
        // groupBox3
        // 
        this.GrpCert.Controls.Add(this.GrpVaccination);
        this.GrpCert.Controls.Add(this.BtnRemoveCert);
        this.GrpCert.Controls.Add(this.LblLastName);
        this.GrpCert.Controls.Add(this.LblFirstName);
        this.GrpCert.Controls.Add(this.TxtFirstName);
        this.GrpCert.Controls.Add(this.LblBirthday);
        this.GrpCert.Controls.Add(this.TxtCertUid);
        this.GrpCert.Controls.Add(this.TxtBirthday);
        this.GrpCert.Controls.Add(this.LblCertUid);
        this.GrpCert.Controls.Add(this.TxtLastName);
        this.GrpCert.Controls.Add(this.GrpRecovery);
        this.GrpCert.Controls.Add(this.GrpTestResult);
        this.GrpCert.Controls.Add(this.LblScanHint);
        resources.ApplyResources(this.GrpCert, "groupBox3");
        this.GrpCert.Name = "groupBox3";
        this.GrpCert.TabStop = false;
        // 
        // btnRemoveCert
        // 
        this.BtnRemoveCert.Image = global::NORRANO.Properties.Resources.cancel;
        resources.ApplyResources(this.BtnRemoveCert, "BtnRemoveCert");
        this.BtnRemoveCert.Name = "BtnRemoveCert";
        this.ToolTips.SetToolTip(this.BtnRemoveCert, resources.GetString("BtnRemoveCert.ToolTip"));
        this.BtnRemoveCert.UseVisualStyleBackColor = true;
        this.BtnRemoveCert.Click += new System.EventHandler(this.BtnRemoveCert_Click);
        // 
        // BindingPurginfo
        // 
        this.GrpRecovery.Controls.Add(this.LblPositive);
        this.GrpRecovery.Controls.Add(this.TxtPositiveTestDate);
        this.GrpRecovery.Controls.Add(this.LblValidUntil);
        this.GrpRecovery.Controls.Add(this.LblValidFrom);
        this.GrpRecovery.Controls.Add(this.TxtValidUntil);
        this.GrpRecovery.Controls.Add(this.TxtValidFrom);
        resources.ApplyResources(this.GrpRecovery, "BindingPurginfo");
        this.GrpRecovery.Name = "BindingPurginfo";
        this.GrpRecovery.TabStop = false;
        // 
        // LblPositive
        // 
        resources.ApplyResources(this.LblPositive, "LblPositive");
        this.LblPositive.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblPositive.Name = "LblPositive";
        // 
        // TxtPositiveTestDate
        // 
        resources.ApplyResources(this.TxtPositiveTestDate, "TxtPositiveTestDate");
        this.TxtPositiveTestDate.Name = "TxtPositiveTestDate";
        this.TxtPositiveTestDate.ReadOnly = true;
        // 
        // LblValidUntil
        // 
        resources.ApplyResources(this.LblValidUntil, "LblValidUntil");
        this.LblValidUntil.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblValidUntil.Name = "LblValidUntil";
        // 
        // LblValidFrom
        // 
        resources.ApplyResources(this.LblValidFrom, "LblValidFrom");
        this.LblValidFrom.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblValidFrom.Name = "LblValidFrom";
        // 
        // txtValidUntil14DAfterBooster
        // 
        resources.ApplyResources(this.TxtValidUntil, "txtValidUntil14DAfterBooster");
        this.TxtValidUntil.Name = "txtValidUntil14DAfterBooster";
        this.TxtValidUntil.ReadOnly = true;
        // 
        // txtValidFrom14DAfterBosster
        // 
        resources.ApplyResources(this.TxtValidFrom, "txtValidFrom14DAfterBosster");
        this.TxtValidFrom.Name = "txtValidFrom14DAfterBosster";
        this.TxtValidFrom.ReadOnly = true;
        // 
        // testPurginfo
        // 
        this.GrpTestResult.Controls.Add(this.LblTestcenter);
        this.GrpTestResult.Controls.Add(this.TxtTestcenter);
        this.GrpTestResult.Controls.Add(this.LblTesttime);
        this.GrpTestResult.Controls.Add(this.TxtTesttime);
        this.GrpTestResult.Controls.Add(this.LblTesttype);
        this.GrpTestResult.Controls.Add(this.LblTestresult);
        this.GrpTestResult.Controls.Add(this.TxtTestType);
        this.GrpTestResult.Controls.Add(this.TxtTestResult);
        resources.ApplyResources(this.GrpTestResult, "TestPurginfo");
        this.GrpTestResult.Name = "TestPurginfo";
        this.GrpTestResult.TabStop = false;
        // 
        // lblTestcenter
        // 
        resources.ApplyResources(this.LblTestcenter, "LblTestcenter");
        this.LblTestcenter.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblTestcenter.Name = "LblTestcenter";
        // 
        // txtTestcenter
        // 
        resources.ApplyResources(this.TxtTestcenter, "TxtTestcenter");
        this.TxtTestcenter.Name = "TxtTestcenter";
        this.TxtTestcenter.ReadOnly = true;
        // 
        // lblTesttime
        // 
        resources.ApplyResources(this.LblTesttime, "LblTesttime");
        this.LblTesttime.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblTesttime.Name = "LblTesttime";
        // 
        // txtTesttime
        // 
        resources.ApplyResources(this.TxtTesttime, "TxtTesttime");
        this.TxtTesttime.Name = "TxtTesttime";
        this.TxtTesttime.ReadOnly = true;
        // 
        // lblTesttype
        // 
        resources.ApplyResources(this.LblTesttype, "LblTesttype");
        this.LblTesttype.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblTesttype.Name = "LblTesttype";
        // 
        // lblTestresult
        // 
        resources.ApplyResources(this.LblTestresult, "LblTestresult");
        this.LblTestresult.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.LblTestresult.Name = "LblTestresult";
        // 
        // txtTestType
        // 
        resources.ApplyResources(this.TxtTestType, "TxtTestType");
        this.TxtTestType.Name = "TxtTestType";
        this.TxtTestType.ReadOnly = true;
        // 
        // txtTestResult
        // 
        resources.ApplyResources(this.TxtTestResult, "TxtTestResult");
        this.TxtTestResult.Name = "TxtTestResult";
        this.TxtTestResult.ReadOnly = true;
        // 
        // lblScanHint
        // 
        this.LblScanHint.ForeColor = System.Drawing.Color.Firebrick;
        resources.ApplyResources(this.LblScanHint, "LblScanHint");
        this.LblScanHint.Name = "LblScanHint";
        // 
        // showPreview
        // 
        resources.ApplyResources(this.ShowPreview, "showPreview");
        this.ShowPreview.Name = "showPreview";
        this.ShowPreview.Text = global::NORRANO.Properties.Resources.Preview;
        this.ToolTips.SetToolTip(this.ShowPreview, global::NORRANO.Properties.Resources.Show_Preview);
        this.ShowPreview.UseVisualStyleBackColor = true;
        this.ShowPreview.CheckedChanged += new System.EventHandler(this.ShowPreview_CheckedChanged);
        // 
        // autoPrint
        // 
        resources.ApplyResources(this.BtnAutoPrint, "autoPrint");
        this.BtnAutoPrint.Name = "autoPrint";
        this.ToolTips.SetToolTip(this.BtnAutoPrint, global::NORRANO.Properties.Resources.Show_Preview);
        this.BtnAutoPrint.UseVisualStyleBackColor = true;
        this.BtnAutoPrint.CheckedChanged += new System.EventHandler(this.ShowPreview_CheckedChanged);
        // 
        // statusBar
        // 
        this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.statusReader});
        resources.ApplyResources(this.statusBar, "statusBar");
        this.statusBar.Name = "statusBar";
        this.statusBar.SizingGrip = false;
        // 
        // statusLabel
        // 
        this.statusLabel.Name = "statusLabel";
        resources.ApplyResources(this.statusLabel, "statusLabel");
        this.statusLabel.Spring = true;
        // 
        // statusReader
        // 
        this.statusReader.AutoToolTip = true;
        this.statusReader.Image = global::NORRANO.Properties.Resources.Img_StatusNotStarted;
        this.statusReader.Name = "statusReader";
        resources.ApplyResources(this.statusReader, "statusReader");
        this.statusReader.Text = global::NORRANO.Properties.Resources.Reader_Connection;
        // 
        // MenuBar
        // 
        this.MenuBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DropDownMenu,
            this.HelpToolStripDropDown});
        resources.ApplyResources(this.MenuBar, "MenuBar");
        this.MenuBar.Name = "MenuBar";
        // 
        // DropDownMenu
        // 
        this.DropDownMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SettingsToolStripMenuItem,
            this.menuDivider,
            this.CloseToolStripMenuItem});
        this.DropDownMenu.Image = global::NORRANO.Properties.Resources.Img_Vcard;
        this.DropDownMenu.Name = "DropDownMenu";
        resources.ApplyResources(this.DropDownMenu, "DropDownMenu");
        // 
        // SettingsToolStripMenuItem
        // 
        this.SettingsToolStripMenuItem.Image = global::NORRANO.Properties.Resources.Img_Settings;
        this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
        resources.ApplyResources(this.SettingsToolStripMenuItem, "SettingsToolStripMenuItem");
        this.SettingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsToolStripMenuItem_Click);
        // 
        // menuDivider
        // 
        this.menuDivider.Name = "menuDivider";
        resources.ApplyResources(this.menuDivider, "menuDivider");
        // 
        // CloseToolStripMenuItem
        // 
        this.CloseToolStripMenuItem.Image = global::NORRANO.Properties.Resources.cancel;
        this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
        resources.ApplyResources(this.CloseToolStripMenuItem, "CloseToolStripMenuItem");
        this.CloseToolStripMenuItem.Click += new System.EventHandler(this.CloseToolStripMenuItem_Click);
        // 
        // HelpToolStripDropDown
        // 
        this.HelpToolStripDropDown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.HelpToolStripDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.HelpToolStripDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RemoteHelpToolStripMenuItem,
            this.CheckForUpdatesToolStripMenuItem});
        this.HelpToolStripDropDown.Image = global::NORRANO.Properties.Resources.Img_Help;
        resources.ApplyResources(this.HelpToolStripDropDown, "HelpToolStripDropDown");
        this.HelpToolStripDropDown.Name = "HelpToolStripDropDown";
        // 
        // RemoteHelpToolStripMenuItem
        // 
        this.RemoteHelpToolStripMenuItem.Name = "RemoteHelpToolStripMenuItem";
        resources.ApplyResources(this.RemoteHelpToolStripMenuItem, "RemoteHelpToolStripMenuItem");
        this.RemoteHelpToolStripMenuItem.Click += new System.EventHandler(this.RemoteHelpToolStripMenuItem_Click);
        // 
        // notifyIcon
        // 
        this.notifyIcon.Icon = global::NORRANO.Properties.Resources.Img_Icon;
        resources.ApplyResources(this.notifyIcon, "notifyIcon");
        // 
        // CheckForUpdatesToolStripMenuItem
        // 
        this.CheckForUpdatesToolStripMenuItem.Name = "CheckForUpdatesToolStripMenuItem";
        resources.ApplyResources(this.CheckForUpdatesToolStripMenuItem, "CheckForUpdatesToolStripMenuItem");
        this.CheckForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.CheckForUpdatesToolStripMenuItem_Click);
        // 
        // MainForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.BtnAutoPrint);
        this.Controls.Add(this.MenuBar);
        this.Controls.Add(this.statusBar);
        this.Controls.Add(this.ShowPreview);
        this.Controls.Add(this.GrpCert);
        this.Controls.Add(this.PicBoxGroup);
        this.Controls.Add(this.BtnPrintPreview);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = global::NORRANO.Properties.Resources.Img_Icon;
        this.MaximizeBox = false;
        this.Name = "FMain";
        this.GrpVaccination.ResumeLayout(false);
        this.GrpVaccination.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PicBox)).EndInit();
        this.PicBoxGroup.ResumeLayout(false);
        this.GrpCert.ResumeLayout(false);
        this.GrpCert.PerformLayout();
        this.GrpRecovery.ResumeLayout(false);
        this.GrpRecovery.PerformLayout();
        this.GrpTestResult.ResumeLayout(false);
        this.GrpTestResult.PerformLayout();
        this.statusBar.ResumeLayout(false);
        this.statusBar.PerformLayout();
        this.MenuBar.ResumeLayout(false);
        this.MenuBar.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button BtnPrintPreview;

    private System.Windows.Forms.TextBox TxtFirstName;

    private System.Windows.Forms.TextBox TxtBirthday;

    private System.Windows.Forms.TextBox TxtLastName;

    private System.Windows.Forms.TextBox TxtCertUid;

    private System.Windows.Forms.TextBox TxtTestResult;

    private System.Windows.Forms.TextBox TxtTestType;

    private System.Windows.Forms.TextBox TxtTesttime;

    private System.Windows.Forms.TextBox TxtTestcenter;

    private System.Windows.Forms.TextBox TxtValidFrom;

    private System.Windows.Forms.CheckBox ShowBooster;

    private System.Windows.Forms.Label LblFirstName;

    private System.Windows.Forms.Label LblLastName;

    private System.Windows.Forms.Label LblBirthday;

    private System.Windows.Forms.Label LblCertUid;

    private System.Windows.Forms.GroupBox GrpVaccination;

    private System.Windows.Forms.Label LblDosis;

    private System.Windows.Forms.TextBox TxtDosis;

    private System.Windows.Forms.Label LblVaccine;

    private System.Windows.Forms.Label LblManufactur;

    private System.Windows.Forms.TextBox TxtVaccine;

    private System.Windows.Forms.TextBox TxtManu;

    private System.Windows.Forms.Button BtnCapturePhoto;

    private System.Windows.Forms.Label LblCaptureInProgress;

    private System.Windows.Forms.PictureBox PicBox;

    private System.Windows.Forms.GroupBox PicBoxGroup;

    private System.Windows.Forms.ToolTip ToolTips;

    private System.Windows.Forms.CheckBox ShowPreview;

    private System.Windows.Forms.StatusStrip statusBar;

    private System.Windows.Forms.ToolStripStatusLabel statusLabel;

    private System.Windows.Forms.ToolStripStatusLabel statusReader;

    private System.Windows.Forms.Button BtnClearPhoto;

    private System.Windows.Forms.GroupBox GrpCert;

    private System.Windows.Forms.ToolStrip MenuBar;

    private System.Windows.Forms.ToolStripDropDownButton DropDownMenu;

    private System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;

    private System.Windows.Forms.GroupBox GrpRecovery;

    private System.Windows.Forms.Label LblValidFrom;

    private System.Windows.Forms.Label LblValidUntil;

    private System.Windows.Forms.Label LblPositive;

    private System.Windows.Forms.TextBox TxtValidUntil;

    private System.Windows.Forms.TextBox TxtPositiveTestDate;

    private System.Windows.Forms.Button BtnRemoveCert;

    private System.Windows.Forms.GroupBox GrpTestResult;

    private System.Windows.Forms.Label LblTestcenter;

    private System.Windows.Forms.Label LblTesttime;

    private System.Windows.Forms.Label LblTesttype;

    private System.Windows.Forms.Label LblTestresult;

    private System.Windows.Forms.Label LblVaccinationDate;

    private System.Windows.Forms.Label LblScanHint;

    private System.Windows.Forms.TextBox TxtVaccineDate;
    private System.Windows.Forms.ToolStripSeparator menuDivider;
    private System.Windows.Forms.ToolStripMenuItem CloseToolStripMenuItem;
    private System.Windows.Forms.ToolStripDropDownButton HelpToolStripDropDown;
    private System.Windows.Forms.ToolStripMenuItem RemoteHelpToolStripMenuItem;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.CheckBox BtnAutoPrint;
    private System.Windows.Forms.ToolStripMenuItem CheckForUpdatesToolStripMenuItem;
}
