/*
 * A small top-most dialog offering Next and Abort as buttons beside barcode images; a click only
 * invokes NextRequested or AbortRequested, and an unassigned delegate does nothing. The dialog
 * never closes itself: the owner calls CloseRequested, which the constructor binds to Form.Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NORRANO.Properties;
using StringResources;

namespace App.CertificatePrinting;

internal class ScanDialog : Form
{
    public delegate void CloseAction();
    public delegate void NextAction();
    public delegate void AbortAction();

    public AbortAction AbortRequested;

    private IContainer components;

    private Button nextButton;

    private Label titleLabel;

    private Button abortButton;

    private PictureBox nextBarcodePicture;

    private PictureBox abortBarcodePicture;

    public NextAction NextRequested;

    public readonly CloseAction CloseRequested;

    public ScanDialog()
    {
        InitializeComponent();
        // A readonly delegate field can only be assigned in the constructor, so callers can invoke
        // it but not replace it.
        CloseRequested += base.Close;
    }

    private void OnNextClick(object sender, EventArgs e)
    {
        NextRequested?.Invoke();
    }

    private void OnAbortClick(object sender, EventArgs e)
    {
        AbortRequested?.Invoke();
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ScanDialog));
        nextButton = new Button();
        titleLabel = new Label();
        abortButton = new Button();
        nextBarcodePicture = new PictureBox();
        abortBarcodePicture = new PictureBox();
        ((ISupportInitialize)nextBarcodePicture).BeginInit();
        ((ISupportInitialize)abortBarcodePicture).BeginInit();
        SuspendLayout();
        nextButton.Location = new Point(12, 105);
        nextButton.Name = StringTable.GetString253();
        nextButton.Size = new Size(136, 23);
        nextButton.TabIndex = 0;
        nextButton.Text = Resources.Next;
        nextButton.UseVisualStyleBackColor = true;
        nextButton.Click += OnNextClick;
        titleLabel.Location = new Point(12, 9);
        titleLabel.Name = "lbTitle0";
        titleLabel.Size = new Size(325, 23);
        titleLabel.TabIndex = 1;
        titleLabel.Text = Resources.Scan_Hint;
        abortButton.Location = new Point(169, 105);
        abortButton.Name = "btnReadAbort";
        abortButton.Size = new Size(136, 23);
        abortButton.TabIndex = 2;
        abortButton.Text = Resources.Abort;
        abortButton.UseVisualStyleBackColor = true;
        abortButton.Click += OnAbortClick;
        nextBarcodePicture.Image = Resources.barcode_next;
        nextBarcodePicture.Location = new Point(12, 35);
        nextBarcodePicture.Name = "pbQRCodeAbort";
        nextBarcodePicture.Size = new Size(136, 64);
        nextBarcodePicture.SizeMode = PictureBoxSizeMode.Zoom;
        nextBarcodePicture.TabIndex = 3;
        nextBarcodePicture.TabStop = false;
        abortBarcodePicture.Image = Resources.barcode_abort;
        abortBarcodePicture.Location = new Point(169, 35);
        abortBarcodePicture.Name = "pbQRCodeNext";
        abortBarcodePicture.Size = new Size(136, 64);
        abortBarcodePicture.SizeMode = PictureBoxSizeMode.Zoom;
        abortBarcodePicture.TabIndex = 4;
        abortBarcodePicture.TabStop = false;
        resources.ApplyResources(this, "$this");
        AutoScaleDimensions = new SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(317, 140);
        Controls.Add(abortBarcodePicture);
        Controls.Add(nextBarcodePicture);
        Controls.Add(abortButton);
        Controls.Add(titleLabel);
        Controls.Add(nextButton);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Resources.Img_Icon;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Form_Qrcode";
        StartPosition = FormStartPosition.CenterParent;
        Text = Resources.Scan_Next_Certificate;
        TopMost = true;
        ((ISupportInitialize)nextBarcodePicture).EndInit();
        ((ISupportInitialize)abortBarcodePicture).EndInit();
        ResumeLayout(false);
    }
}
