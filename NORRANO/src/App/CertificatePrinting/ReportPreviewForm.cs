/*
 * Runs a FastReport report into an embedded preview that fills the form; the report is prepared in
 * the constructor, before the form appears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NORRANO.Properties;
using FastReport;
using FastReport.Preview;
using StringResources;

namespace App.CertificatePrinting;

internal class ReportPreviewForm : Form
{
	private IContainer components;

	private PreviewControl previewControl;

	public ReportPreviewForm(Report report)
	{
		InitializeComponent();
		ShowReport(report);
		Shown += OnShown;
	}

	private void OnShown(object sender, EventArgs e)
	{
		// Switching TopMost on and then off brings the window forward without keeping it on top.
		Activate();
		TopMost = true;
		Focus();
		BringToFront();
		TopMost = false;
	}

	private void ShowReport(Report report)
	{
		// Set before ShowPrepared so the pages render into this control.
		report.Preview = previewControl;
		report.Prepare();
		report.ShowPrepared();
		previewControl.ZoomWholePage();
		previewControl.PageNo = 1;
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
		previewControl = new PreviewControl();
		SuspendLayout();
		previewControl.BackColor = SystemColors.AppWorkspace;
		previewControl.Buttons = PreviewButtons.Print | PreviewButtons.Zoom | PreviewButtons.PageSetup;
		previewControl.Clouds = PreviewClouds.None;
		previewControl.Dock = DockStyle.Fill;
		previewControl.Exports = (PreviewExports)2;
		previewControl.Font = new Font(StringTable.GetString295(), 8f, FontStyle.Regular, GraphicsUnit.Point);
		previewControl.Location = new Point(0, 0);
		previewControl.Name = "previewControl";
		previewControl.PageOffset = new Point(10, 10);
		previewControl.RightToLeft = RightToLeft.No;
		previewControl.SaveInitialDirectory = null;
		previewControl.Size = new Size(800, 450);
		previewControl.TabIndex = 0;
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(800, 450);
		Controls.Add(previewControl);
		Icon = Resources.Img_Icon;
		MinimizeBox = false;
		Name = "Form_FastReport";
		StartPosition = FormStartPosition.CenterParent;
		Text = Resources.FPreview_Title;
		ResumeLayout(false);
	}
}
