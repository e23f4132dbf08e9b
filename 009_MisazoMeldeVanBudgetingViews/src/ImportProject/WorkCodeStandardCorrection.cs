/*
 * Dialog that lets the user map each distinct Type/revision pair among invalid work codes onto a
 * known standard, then rewrites those codes. The caller sets Codes and Standards before the view
 * is ready. ViewReadyAsync builds one grid row per pair and preselects exact matches. The grid's
 * lookup edits each row's Id, and the OK click applies the choices. The IKode objects in Codes are
 * changed in place, so the caller's list holds the corrections.
 */
using System.Collections.Generic;
using System.Linq;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Shared.Extensions;
using DevExpress.XtraEditors;
using System.Threading.Tasks;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Budgeting.Views.ImportProject;

[Localization("2c02c45e-3851-41f0-9472-9ecd7cada83e")]
public class WorkCodeStandardCorrection : MeldeVanDialog
{
    public WorkCodeStandardCorrection()
    {
        InitializeComponent();
        CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel }, buttons =>
        {
            buttons[DialogResult.OK].Click += ButtonOK_Click;
            buttons[DialogResult.OK].Text = Resources.Correct;
            // OK stays disabled until ViewReadyAsync finds at least one row with a chosen
            // standard.
            buttons[DialogResult.OK].Enabled = false;
        });
        Caption = Resources.Correction;

        // Empty defaults let ViewReadyAsync and the OK handler run even when the caller sets
        // nothing.
        Codes = [];
        Standards = [];
        InvalidStandards = [];
    }

    public List<IKode> Codes { get; set; }
    public List<Standard> Standards
    {
        // The getter returns null if the binding source holds anything other than a
        // List<Standard>.
        get => bindSrcWorkCodeStandard.DataSource as List<Standard>;
        set => bindSrcWorkCodeStandard.DataSource = value;
    }
    private List<Standard> InvalidStandards
    {
        get => bindSrcInvalidWorkCodeStandard.DataSource as List<Standard>;
        set => bindSrcInvalidWorkCodeStandard.DataSource = value;
    }

    protected override Task ViewReadyAsync()
    {
        // Codes sharing Type and Revisjon collapse into one row with a count; e.g. codes (A,"2"),
        // (A,"2"), (B,null) give rows A/2 with Count 2 and B/null with Count 1.
        InvalidStandards = Codes
            .GroupBy(c => new { c.Type, c.Revisjon })
            .Select(g => new { Code = g.First(), Count = g.Count() })
            .Select(c => new Standard
            {
                Type = c.Code.Type,
                Revision = c.Code.Revisjon.ToNullableInt(),
                Count = c.Count
            })
            .ToList();

        // Take over ids of known standards matching the invalid standards
        foreach (var invalidStandard in InvalidStandards)
        {
            var duplicate = Standards.FirstOrDefault(c => c.Type == invalidStandard.Type && c.Revision == invalidStandard.Revision);
            if (duplicate != null)
            {
                // Copying the Id preselects the matching known standard in the lookup column.
                invalidStandard.Id = duplicate.Id;
            }
        }

        // Enable OK button if some invalid standards are different than Guid.Empty
        Buttons[DialogResult.OK].Enabled = InvalidStandards.Any(c => c.Id != Guid.Empty);
        // Rechecks the OK button whenever a row's chosen standard changes.
        bindSrcInvalidWorkCodeStandard.ListChanged += (_, _) =>
        {
            Buttons[DialogResult.OK].Enabled = InvalidStandards.Any(c => c.Id != Guid.Empty);
        };

        // Posting the editor on each selection writes the Id to the row at once, so ListChanged
        // fires without leaving the cell.
        repositoryItemLookUpEdit1.EditValueChanged += (_, _) => grdvKode.PostEditor();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Each code whose row has an Id present in Standards takes that standard's Type and Revision.
    /// A row left at an Id not in Standards leaves its codes unchanged.
    /// </summary>
    private void ButtonOK_Click(object sender, EventArgs e)
    {
        // Standards must have unique Ids, since ToDictionary throws on a repeated key.
        var standardDict = Standards.ToDictionary(c => c.Id);
        foreach (var code in Codes)
        {
            var invalidStandard = InvalidStandards.FirstOrDefault(c => c.Type == code.Type && c.Revision == code.Revisjon.ToNullableInt());
            if (invalidStandard != null && standardDict.TryGetValue(invalidStandard.Id, out var standard))
            {
                code.Type = standard.Type;
                // A standard without a revision sets Revisjon to null.
                code.Revisjon = standard.Revision?.ToString();
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The grid shows the invalid-standard rows with read-only Type, Revision and Count columns.
    /// Its Id column is edited through a lookup over the known standards that displays Name and
    /// stores Id.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(WorkCodeStandardCorrection));
        grdcKode = new DevExpress.XtraGrid.GridControl();
        bindSrcInvalidWorkCodeStandard = new BindingSource(components);
        grdvKode = new GridView();
        colType = new DevExpress.XtraGrid.Columns.GridColumn();
        colRevision = new DevExpress.XtraGrid.Columns.GridColumn();
        colStandard = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcWorkCodeStandard = new BindingSource(components);
        colCount = new DevExpress.XtraGrid.Columns.GridColumn();
        labelControl2 = new LabelControl();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        ((ISupportInitialize)grdcKode).BeginInit();
        ((ISupportInitialize)bindSrcInvalidWorkCodeStandard).BeginInit();
        ((ISupportInitialize)grdvKode).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
        ((ISupportInitialize)bindSrcWorkCodeStandard).BeginInit();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)Root).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        SuspendLayout();
        // 
        // grdcKode
        // 
        grdcKode.DataSource = bindSrcInvalidWorkCodeStandard;
        gridLevelNode1.RelationName = "Level1";
        grdcKode.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
        resources.ApplyResources(grdcKode, "grdcKode");
        grdcKode.MainView = grdvKode;
        grdcKode.Name = "grdcKode";
        grdcKode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit1 });
        grdcKode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvKode });
        // 
        // grdvKode
        // 
        grdvKode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colType, colRevision, colStandard, colCount });
        grdvKode.GridControl = grdcKode;
        grdvKode.Name = "grdvKode";
        grdvKode.OptionsView.ShowDetailButtons = false;
        grdvKode.OptionsView.ShowGroupPanel = false;
        // 
        // colType
        // 
        resources.ApplyResources(colType, "colType");
        colType.FieldName = "Type";
        colType.Name = "colType";
        colType.OptionsColumn.AllowEdit = false;
        // 
        // colRevision
        // 
        resources.ApplyResources(colRevision, "colRevision");
        colRevision.FieldName = "Revision";
        colRevision.Name = "colRevision";
        colRevision.OptionsColumn.AllowEdit = false;
        // 
        // colStandard
        // 
        resources.ApplyResources(colStandard, "colStandard");
        colStandard.ColumnEdit = repositoryItemLookUpEdit1;
        colStandard.FieldName = "Id";
        colStandard.Name = "colStandard";
        // 
        // repositoryItemLookUpEdit1
        // 
        resources.ApplyResources(repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
        repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit1.Buttons")) });
        repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1")) });
        repositoryItemLookUpEdit1.DataSource = bindSrcWorkCodeStandard;
        repositoryItemLookUpEdit1.DisplayMember = "Name";
        repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        repositoryItemLookUpEdit1.ShowFooter = false;
        repositoryItemLookUpEdit1.ShowHeader = false;
        repositoryItemLookUpEdit1.ShowLines = false;
        repositoryItemLookUpEdit1.ValueMember = "Id";
        // 
        // colCount
        // 
        resources.ApplyResources(colCount, "colCount");
        colCount.FieldName = "Count";
        colCount.Name = "colCount";
        colCount.OptionsColumn.AllowEdit = false;
        // 
        // labelControl2
        // 
        labelControl2.Appearance.Options.UseTextOptions = true;
        labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        resources.ApplyResources(labelControl2, "labelControl2");
        labelControl2.Name = "labelControl2";
        labelControl2.StyleController = layoutControl1;
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(grdcKode);
        layoutControl1.Controls.Add(labelControl2);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = Root;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        Root.Size = new Size(400, 300);
        Root.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = labelControl2;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
        layoutControlItem1.Size = new Size(400, 36);
        layoutControlItem1.TextSize = new Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = grdcKode;
        layoutControlItem2.Location = new Point(0, 36);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem2.Size = new Size(400, 264);
        layoutControlItem2.TextSize = new Size(0, 0);
        layoutControlItem2.TextVisible = false;
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = nameof(WorkCodeStandardCorrection);
        ((ISupportInitialize)grdcKode).EndInit();
        ((ISupportInitialize)bindSrcInvalidWorkCodeStandard).EndInit();
        ((ISupportInitialize)grdvKode).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
        ((ISupportInitialize)bindSrcWorkCodeStandard).EndInit();
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)Root).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ResumeLayout(false);
    }

    private IContainer components;
    private DevExpress.XtraGrid.GridControl grdcKode;
    private BindingSource bindSrcInvalidWorkCodeStandard;
    private BindingSource bindSrcWorkCodeStandard;
    private DevExpress.XtraGrid.Columns.GridColumn colType;
    private DevExpress.XtraGrid.Columns.GridColumn colRevision;
    private DevExpress.XtraGrid.Columns.GridColumn colStandard;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private LabelControl labelControl2;
    private DevExpress.XtraGrid.Columns.GridColumn colCount;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private GridView grdvKode;
}
