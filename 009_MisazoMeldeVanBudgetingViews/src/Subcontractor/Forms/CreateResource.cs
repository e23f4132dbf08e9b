/*
 * Dialog that collects options for creating a resource from a subcontractor: a markup percentage,
 * whether to include risk post cost, whether to keep calculations, and whether to keep or
 * regenerate the order number. The constructor hides the rows that do not apply and shrinks the
 * form to fit. Callers read the choices through the public properties after the dialog closes.
 */
namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Forms;

using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Domain.Entities;
using Localization;
using Properties;

[Localization("5a010b44-a840-4860-a4f8-f6f2e0aa395e")]
public class CreateResource : MeldeVanDialog
{
    private IContainer components;
    private TextEdit editMarkupPercent;
    private CheckEdit chkRisk;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private RadioGroup radioOrderNr;
    private LayoutControlItem layoutControlItem3;
    private CheckEdit chkKeep;
    private LayoutControlItem itemKeep;

    /// <summary>
    /// Empty or unparseable text yields zero rather than failing.
    /// </summary>
    public decimal MarkupPercent => decimal.TryParse(editMarkupPercent.Text, out var markup) ? markup : decimal.Zero;

    /// <summary>
    /// Index 1 is the generate-new item. When the choice row is hidden because there is no existing
    /// order number, a new number is always generated.
    /// </summary>
    public bool GenerateOrderNr => layoutControlItem3.Visibility == LayoutVisibility.Never || radioOrderNr.SelectedIndex == 1;

    /// <summary>
    /// A disabled box (no risk) reads as false even if it is checked.
    /// </summary>
    public bool IncludeRiskPostCost => chkRisk.Checked && chkRisk.Enabled;

    public bool KeepCalculations => chkKeep.Checked && chkKeep.Enabled;

    public CreateResource(Subcontractor subcontractor, string newOrderNr, bool showKeepCalculation, bool hasRisk)
    {
        InitializeComponent();

        Caption = Resources.CreateResource;
        CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel }, null);

        // The keep/generate choice is offered only when an order number already exists, and each
        // option's label shows the number it would use.
        if (!string.IsNullOrEmpty(subcontractor.OrderNr))
        {
            layoutControlItem3.Visibility = LayoutVisibility.Always;
            radioOrderNr.Properties.Items[0].Description = $"{Resources.KeepExistingOrderNr} {subcontractor.OrderNr}";
            radioOrderNr.Properties.Items[1].Description = $"{Resources.GenerateNewOrderNr} {newOrderNr}";
        }
        else
        {
            layoutControlItem3.Visibility = LayoutVisibility.Never;
            // Each hidden row reduces the dialog height so no blank gap is left.
            Height -= 57;
        }

        if (!hasRisk)
        {
            chkRisk.Enabled = false;
            layoutControlItem1.Visibility = LayoutVisibility.Never;
            Height -= 20;
        }

        if (!showKeepCalculation)
        {
            chkKeep.Enabled = false;
            itemKeep.Visibility = LayoutVisibility.Never;
            Height -= 20;
        }
    }

    protected override Task ViewReadyAsync()
    {
        // Selecting all on enter and click lets typing replace the current value outright.
        editMarkupPercent.Enter += (_, _) => editMarkupPercent.SelectAll();
        editMarkupPercent.Click += (_, _) => editMarkupPercent.SelectAll();

        return Task.CompletedTask;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and layout. The markup editor uses an n2 numeric mask with at most six
    /// characters, such as 100.00, and each layout item sits at a fixed vertical offset.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new LocalizedComponentResourceManager(typeof(CreateResource));

        this.editMarkupPercent = new TextEdit();
        this.layoutControl1 = new LayoutControl();
        this.chkKeep = new CheckEdit();
        this.radioOrderNr = new RadioGroup();
        this.chkRisk = new CheckEdit();
        this.layoutControlGroup1 = new LayoutControlGroup();
        this.layoutControlItem1 = new LayoutControlItem();
        this.layoutControlItem2 = new LayoutControlItem();
        this.layoutControlItem3 = new LayoutControlItem();
        this.itemKeep = new LayoutControlItem();

        ((ISupportInitialize)(this.editMarkupPercent.Properties)).BeginInit();
        ((ISupportInitialize)(this.layoutControl1)).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((ISupportInitialize)(this.chkKeep.Properties)).BeginInit();
        ((ISupportInitialize)(this.radioOrderNr.Properties)).BeginInit();
        ((ISupportInitialize)(this.chkRisk.Properties)).BeginInit();
        ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
        ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
        ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
        ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
        ((ISupportInitialize)(this.itemKeep)).BeginInit();
        this.SuspendLayout();

        // editMarkupPercent
        resources.ApplyResources(this.editMarkupPercent, "editMarkupPercent");
        this.editMarkupPercent.Name = "editMarkupPercent";
        this.editMarkupPercent.Properties.DisplayFormat.FormatString = "n2";
        this.editMarkupPercent.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.editMarkupPercent.Properties.EditFormat.FormatString = "n2";
        this.editMarkupPercent.Properties.EditFormat.FormatType = FormatType.Numeric;
        this.editMarkupPercent.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
        this.editMarkupPercent.Properties.MaskSettings.Set("mask", "n2");
        this.editMarkupPercent.Properties.MaxLength = 6;
        this.editMarkupPercent.StyleController = this.layoutControl1;

        // layoutControl1
        this.layoutControl1.Controls.Add(this.chkKeep);
        this.layoutControl1.Controls.Add(this.radioOrderNr);
        this.layoutControl1.Controls.Add(this.editMarkupPercent);
        this.layoutControl1.Controls.Add(this.chkRisk);
        resources.ApplyResources(this.layoutControl1, "layoutControl1");
        this.layoutControl1.Name = "layoutControl1";
        this.layoutControl1.Root = this.layoutControlGroup1;

        // chkKeep
        resources.ApplyResources(this.chkKeep, "chkKeep");
        this.chkKeep.Name = "chkKeep";
        this.chkKeep.Properties.Caption = resources.GetString("chkKeep.Properties.Caption");
        this.chkKeep.StyleController = this.layoutControl1;

        // radioOrderNr
        resources.ApplyResources(this.radioOrderNr, "radioOrderNr");
        this.radioOrderNr.Name = "radioOrderNr";
        this.radioOrderNr.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioOrderNr.Properties.Appearance.BackColor")));
        this.radioOrderNr.Properties.Appearance.Options.UseBackColor = true;
        this.radioOrderNr.Properties.BorderStyle = BorderStyles.Default;
        this.radioOrderNr.Properties.Columns = 1;
        this.radioOrderNr.Properties.Items.AddRange(new RadioGroupItem[] {
        new RadioGroupItem(resources.GetObject("radioOrderNr.Properties.Items"), resources.GetString("radioOrderNr.Properties.Items1")),
        new RadioGroupItem(resources.GetObject("radioOrderNr.Properties.Items2"), resources.GetString("radioOrderNr.Properties.Items3"))});
        this.radioOrderNr.StyleController = this.layoutControl1;

        // chkRisk
        resources.ApplyResources(this.chkRisk, "chkRisk");
        this.chkRisk.Name = "chkRisk";
        this.chkRisk.Properties.Caption = resources.GetString("chkRisk.Properties.Caption");
        this.chkRisk.StyleController = this.layoutControl1;

        // layoutControlGroup1
        this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
        this.layoutControlGroup1.GroupBordersVisible = false;
        this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem3,
        this.itemKeep});
        this.layoutControlGroup1.Name = "layoutControlGroup1";
        this.layoutControlGroup1.Size = new System.Drawing.Size(400, 160);
        this.layoutControlGroup1.TextVisible = false;

        // layoutControlItem1
        this.layoutControlItem1.Control = this.chkRisk;
        this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem1.Size = new System.Drawing.Size(380, 26);
        resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
        this.layoutControlItem1.TextSize = new System.Drawing.Size(49, 13);

        // layoutControlItem2
        this.layoutControlItem2.Control = this.editMarkupPercent;
        this.layoutControlItem2.Location = new System.Drawing.Point(0, 50);
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem2.Size = new System.Drawing.Size(380, 26);
        resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
        this.layoutControlItem2.TextSize = new System.Drawing.Size(49, 13);

        // layoutControlItem3
        this.layoutControlItem3.Control = this.radioOrderNr;
        this.layoutControlItem3.Location = new System.Drawing.Point(0, 76);
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.layoutControlItem3.Size = new System.Drawing.Size(380, 64);
        resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
        this.layoutControlItem3.TextSize = new System.Drawing.Size(49, 13);

        // itemKeep
        this.itemKeep.Control = this.chkKeep;
        this.itemKeep.Location = new System.Drawing.Point(0, 26);
        this.itemKeep.Name = "itemKeep";
        this.itemKeep.Size = new System.Drawing.Size(380, 24);
        resources.ApplyResources(this.itemKeep, "itemKeep");
        this.itemKeep.TextSize = new System.Drawing.Size(49, 13);

        // CreateResource
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.layoutControl1);
        this.DoubleBuffered = true;
        this.Name = "CreateResource";

        ((ISupportInitialize)(this.editMarkupPercent.Properties)).EndInit();
        ((ISupportInitialize)(this.layoutControl1)).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)(this.chkKeep.Properties)).EndInit();
        ((ISupportInitialize)(this.radioOrderNr.Properties)).EndInit();
        ((ISupportInitialize)(this.chkRisk.Properties)).EndInit();
        ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
        ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
        ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
        ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
        ((ISupportInitialize)(this.itemKeep)).EndInit();
        this.ResumeLayout(false);
    }
}
