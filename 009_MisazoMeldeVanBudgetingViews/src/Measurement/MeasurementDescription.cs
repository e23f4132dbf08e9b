using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Documents.Measurement;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement;

/// <summary>
/// Description usercontrol of the current measurement item: its text, documents and pictures in
/// tabs, the measured summary of the post, and the internal notes panel.
/// </summary>
[Localization("7f3b9a61-0c2d-4e58-b1a4-6d2e8f9c0a13")]
public partial class MeasurementDescription : UserControlEx
{
	public MeasurementDescription()
		: base() {
		InitializeComponent();
	}

	/// <summary>
	/// Editor of the measurement item's description
	/// </summary>
	public RichEditControlEx ItemRichEdit => richItemDescription;

	/// <summary>
	/// Internal notes dockpanel
	/// </summary>
	public DockPanel DockIntNotes => dockIntNotes;

	/// <summary>
	/// Puts the documents view in its tab.
	/// </summary>
	public void AddDocumentView(IMeasurementDocView view) => tabDocuments.Controls.Add((Control)view);

	/// <summary>
	/// Puts the pictures view in its tab.
	/// </summary>
	public void AddGalleryView(IMeasurementItemGalleryView view) => tabPictures.Controls.Add((Control)view);

	/// <summary>
	/// Shows the post's quantity against what its measurement items add up to, one line per
	/// measurement status; a null post clears the summary.
	/// </summary>
	public void CalcSummary(Budget budget) {
		if (budget is null) {
			memoSummary.Text = string.Empty;
			return;
		}

		var measured = budget.MeasurementItem.Where(p => !p.IsDeleted).ToList();
		var lines = new List<string>
		{
			$"{Properties.Resources.Budget}: {budget.Quantity:N2}",
			$"{Properties.Resources.MeasurementList}: {measured.Sum(p => p.Quantity):N2}",
		};
		lines.AddRange(measured
			.GroupBy(p => p.MeasurementStatus)
			.OrderBy(g => g.Key)
			.Select(g => $"{g.Key}: {g.Sum(p => p.Quantity):N2} ({g.Count()})"));
		memoSummary.Text = string.Join(Environment.NewLine, lines);
	}
}
