using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement;

/// <summary>
/// Description usercontrol
/// </summary>
[Localization("fc6e77a4-4321-4137-a2b3-3a99cdc762d4")]
public partial class BudgetDescription : UserControlEx
{
	/// <summary>
	/// Description constructor
	/// </summary>
	public BudgetDescription()
		: base() {
		InitializeComponent();
	}

	/// <summary>
	/// Internal notes memo
	/// </summary>
	public MemoEdit MemoIntNotes {
		get {
			// The designer sets this memo to read-only, so callers can fill it but users cannot
			// edit it.
			return memoChat;
		}
	}

	/// <summary>
	/// Subquantities dockpanel
	/// </summary>
	public DockPanel DockSubquantities {
		get {
			return dockSubquantities;
		}
	}

	/// <summary>
    /// Sets RtfText of richDescription
    /// </summary>
	public string DescriptionRtf {
		set {
			// Write-only setter that replaces the whole document. The editor is read-only, so this
			// setter is how its content changes.
			richDescription.RtfText = value;
		}
	}
}
