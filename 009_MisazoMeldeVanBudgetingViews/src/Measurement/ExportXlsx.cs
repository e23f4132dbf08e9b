using System;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement;

/// <summary>
/// Export xlsx
/// </summary>
[Localization("6fdf8575-fa33-4621-ae04-31732eee508d")]
public partial class ExportXlsx : MeldeVanDialog
{
	/// <summary>
	/// Export xlsx constructor
	/// </summary>
	/// <param name="from">Date from</param>
	/// <param name="to">Date to</param>
	public ExportXlsx(DateTime? from, DateTime? to)
		: base() {
		InitializeComponent();

		CreateButtons(new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.Cancel }, null);

		dateFrom.EditValue = from;
		dateTo.EditValue = to;

		// The period starts checked when either bound is given. With both null, it starts
		// unchecked and the date editors are disabled.
		dateFrom.Enabled = dateTo.Enabled = chkPeriod.Checked = from.HasValue || to.HasValue;
	}

	/// <summary>
	/// Date from
	/// </summary>
	public DateTime? DateFrom {
		get {
			// A disabled editor yields null even when it still shows a date. A value that is not a
			// DateTime also yields null.
			return !dateFrom.Enabled ? null : dateFrom.EditValue as DateTime?;
		}
	}

	/// <summary>
	/// Date to
	/// </summary>
	public DateTime? DateTo {
		get {
			return !dateTo.Enabled ? null : dateTo.EditValue as DateTime?;
		}
	}

	/// <summary>
	/// Period or posts?
	/// </summary>
	public bool SelectedPost {
		get {
			// Only the second item counts as posts. Index 0, or -1 when nothing is selected, means
			// period.
			return radioPosts.SelectedIndex == 1;
		}
	}

	/// <summary>
	/// Enables/disables the date range control according to the checked status of the period checkbox control
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void chkPeriod_CheckedChanged(object sender, EventArgs e) {
		// The dates are not cleared, so unchecking and checking again brings back the earlier
		// values.
		dateFrom.Enabled = dateTo.Enabled = chkPeriod.Checked;
	}
}
