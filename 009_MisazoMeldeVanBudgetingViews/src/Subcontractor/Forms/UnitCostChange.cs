/*
 * Asks for a percentage and for the set of offers it applies to. The caller fills the three offer
 * lists before the view is ready, ViewReadyAsync enables the radio choices from their counts, and
 * the caller reads Selected and Percent afterwards. Percent is 0 when the text is not a number.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Forms;

/// <summary>
/// Asks for a percentage to change the offered unit costs by, and which offers it applies to:
/// Selected is 1 for the selected rows, 2 for the current chapter and 0 for all offers.
/// </summary>
[Localization("e1d7c3b5-9a24-4f68-8b0e-5c3a7d9f1e26")]
public class UnitCostChange : MeldeVanDialog
{
    private IContainer components;
    private RadioGroup radioSelection;
    private TextEdit editPercent;
    private LabelControl labelPercent;

    public UnitCostChange()
    {
        InitializeComponent();
        Caption = Resources.UnitCostChange;
        CreateButtons([DialogResult.OK, DialogResult.Cancel]);
        // Selecting all the text on entry means typing replaces the default "0".
        editPercent.Enter += (_, _) => editPercent.SelectAll();
    }

    public List<Offer> SelectedOffers { get; set; } = [];
    public List<Offer> OffersInChapter { get; set; } = [];
    public List<Offer> Offers { get; set; } = [];

    /// <summary>
    /// Anything other than an int, for example null, counts as 0.
    /// </summary>
    public int Selected => radioSelection.EditValue is int selected ? selected : 0;

    /// <summary>
    /// Parses with the current culture, so "abc" gives 0 and "5" gives 5.
    /// </summary>
    public decimal Percent => decimal.TryParse(editPercent.Text, out var percent) ? percent : decimal.Zero;

    protected override Task ViewReadyAsync()
    {
        // A choice without offers cannot be picked; the first one that has offers is preselected.
        radioSelection.Properties.Items[0].Enabled = SelectedOffers.Count > 0;
        radioSelection.Properties.Items[1].Enabled = OffersInChapter.Count > 0;
        // With no selected offers but some offers in the chapter this picks 2; the all-offers item
        // is never disabled, so it stays the last resort.
        radioSelection.EditValue = SelectedOffers.Count > 0 ? 1 : OffersInChapter.Count > 0 ? 2 : 0;
        return Task.CompletedTask;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        radioSelection = new RadioGroup();
        editPercent = new TextEdit();
        labelPercent = new LabelControl();
        ((ISupportInitialize)(radioSelection.Properties)).BeginInit();
        ((ISupportInitialize)(editPercent.Properties)).BeginInit();
        SuspendLayout();
        // 
        // radioSelection
        // 
        radioSelection.Dock = DockStyle.Top;
        radioSelection.Name = "radioSelection";
        radioSelection.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(1, Resources.SelectedRows),
            new RadioGroupItem(2, Resources.CurrentChapter),
            new RadioGroupItem(0, Resources.ShowAll)});
        radioSelection.Size = new Size(300, 80);
        // 
        // labelPercent
        // 
        labelPercent.Dock = DockStyle.Top;
        labelPercent.Name = "labelPercent";
        labelPercent.Text = Resources.ChangePercent;
        // 
        // editPercent
        // 
        editPercent.Dock = DockStyle.Top;
        editPercent.EditValue = "0";
        editPercent.Name = "editPercent";
        // 
        // UnitCostChange
        // 
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(editPercent);
        Controls.Add(labelPercent);
        Controls.Add(radioSelection);
        Name = nameof(UnitCostChange);
        Size = new Size(320, 150);
        ((ISupportInitialize)(radioSelection.Properties)).EndInit();
        ((ISupportInitialize)(editPercent.Properties)).EndInit();
        ResumeLayout(false);
    }
}
