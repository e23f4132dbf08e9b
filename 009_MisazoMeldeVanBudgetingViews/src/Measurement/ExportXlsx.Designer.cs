using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Controls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement;

partial class ExportXlsx
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ExportXlsx));
		this.chkPeriod = new DevExpress.XtraEditors.CheckEdit();
		this.dateTo = new DevExpress.XtraEditors.DateEdit();
		this.dateFrom = new DevExpress.XtraEditors.DateEdit();
		this.radioPosts = new DevExpress.XtraEditors.RadioGroup();
		((System.ComponentModel.ISupportInitialize)(this.chkPeriod.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.CalendarTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.CalendarTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radioPosts.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// chkPeriod
		// 
		resources.ApplyResources(this.chkPeriod, "chkPeriod");
		this.chkPeriod.Name = "chkPeriod";
		this.chkPeriod.Properties.Caption = resources.GetString("chkPeriod.Properties.Caption");
		this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkPeriod_CheckedChanged);
		// 
		// dateTo
		// 
		resources.ApplyResources(this.dateTo, "dateTo");
		this.dateTo.Name = "dateTo";
		this.dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateTo.Properties.Buttons")))),
		});
		// 
		// dateFrom
		// 
		resources.ApplyResources(this.dateFrom, "dateFrom");
		this.dateFrom.Name = "dateFrom";
		this.dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateFrom.Properties.Buttons")))),
		});
		// 
		// radioPosts
		// 
		resources.ApplyResources(this.radioPosts, "radioPosts");
		this.radioPosts.Name = "radioPosts";
		this.radioPosts.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioPosts.Properties.Appearance.BackColor")));
		this.radioPosts.Properties.Appearance.Options.UseBackColor = true;
		this.radioPosts.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.radioPosts.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
		new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioPosts.Properties.Items"), resources.GetString("radioPosts.Properties.Items1")),
		new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioPosts.Properties.Items2"), resources.GetString("radioPosts.Properties.Items3"))});
		// 
		// $this
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.radioPosts);
		this.Controls.Add(this.chkPeriod);
		this.Controls.Add(this.dateTo);
		this.Controls.Add(this.dateFrom);
		this.Name = "ExportXlsx";
		((System.ComponentModel.ISupportInitialize)(this.chkPeriod.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.CalendarTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.CalendarTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radioPosts.Properties)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion

	private CheckEdit chkPeriod;
	private DateEdit dateTo;
	private DateEdit dateFrom;
	private RadioGroup radioPosts;
}
