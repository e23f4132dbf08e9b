/*
 * Edits invoice import templates: the upper grid lists saved templates with their import mode. The
 * lower grid lists invoice properties, grouped as mandatory or optional, each mapped to a
 * spreadsheet heading and possibly marked as an identity. Loading, saving, creating, deleting and
 * (de)serializing templates all go through the command object. Edits in either grid surface as
 * ListChanged events, merged into one stream that writes the property grid back into the current
 * template's map and saves it. Switching template or import mode rebuilds the property list from
 * the stored map. List-change events are switched off around saves, deletes and rebuilds so those
 * updates do not trigger further saves.
 */
namespace Misazo.MeldeVan.Invoicing.Views.ImportMapping;

using Common.Extensions;
using Controls;
using Controls.Excel;
using Controls.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Domain.Custom;
using Domain.Entities;
using Domain.Enums;
using Domain.Extensions;
using Localization;
using Models;
using Shared.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

[Localization("05527084-f060-4f47-ac38-0311a1c7e364")]
public partial class ImportMappingView : UserControlWithProgressBar, IImportMappingView
{
    private IImportMappingViewCommand _command;

    public ImportMappingView(IImportMappingViewCommand command)
    {
        _command = command;

        InitializeComponent();

        // Feeds the import-mode lookup; it shows each item's Text and writes its Value into the
        // template's ImportMode.
        ImportModes = InvoiceImportMode.ByName.ToListItem(true);

        grdcTemplate.OnAsyncProcessGridKey(grdcTemplate_ProcessGridKeyAsync);

        btnNew.OnAsyncItemClick(btnNew_ItemClickAsync);
    }

    public event EventHandler MappingChanged;

    public void WithCommand(IImportMappingViewCommand command) => _command = command;

    private IEnumerable<InvoiceSpreadsheetMapping> Templates
    {
        get => (bindSrcSpreadsheetMapping.DataSource as IEnumerable<InvoiceSpreadsheetMapping>);
        set => bindSrcSpreadsheetMapping.DataSource = value;
    }

    public InvoiceSpreadsheetMapping CurrentTemplate => bindSrcSpreadsheetMapping.Current as InvoiceSpreadsheetMapping;

    public IEnumerable<SpreadsheetMapping> InvoiceMappings
    {
        get => (bindSrcInvoiceMapping.DataSource as IEnumerable<SpreadsheetMapping>);
        set => bindSrcInvoiceMapping.DataSource = value;
    }

    private IEnumerable<ListItem> ImportModes 
    { 
        init => bindSrcListItem.DataSource = value;
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(async () =>
        {
            // Loads the default-mode property list before templates; UpdateMappingAsync below
            // replaces it for whichever template is current.
            InvoiceMappings = await _command.GetInvoiceMappingsAsync(InvoiceImportMode.Default);
            Templates = await _command.GetTemplatesAsync();
        }, false);

        var templateChanges = from e in Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(h => bindSrcSpreadsheetMapping.ListChanged += h, h => bindSrcSpreadsheetMapping.ListChanged -= h) select e;
        var mapChanges = from e in Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(h => bindSrcInvoiceMapping.ListChanged += h, h => bindSrcInvoiceMapping.ListChanged -= h) select e;
        // Subscribed only after the initial load, so filling the grids does not save anything.
        var handle = Observable.Merge(templateChanges, mapChanges).SubscribeTask(async c =>
        {
            if (c.EventArgs.ListChangedType == ListChangedType.ItemChanged)
            {
                // Read before the save runs, so the reload decision reflects the edit that raised
                // this event.
                var importModeChanged = CurrentTemplate.IsModified(e => e.ImportMode);
                // Without this, assigning Map and saving could raise ItemChanged again and save in
                // a loop.
                RaiseListChangedEvents(false);
                try
                {
                    // Templates without a name are never saved, though MappingChanged still fires.
                    if (!string.IsNullOrEmpty(CurrentTemplate?.TemplateName))
                    {
                        CurrentTemplate.Map = GetMap();
                        await _command.SaveTemplateAsync(CurrentTemplate);
                    }
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }

                if (importModeChanged)
                {
                    await UpdateMappingAsync();
                }                
            }

            // Raised for every kind of list change, not only item edits.
            MappingChanged?.Invoke(this, EventArgs.Empty);
        });

        // Ends the subscription when the view is disposed.
        DisposeWith(handle);

        await UpdateMappingAsync();
        // Registered after the first update, so every later change of the focused template reloads
        // the property grid.
        bindSrcSpreadsheetMapping.OnAsyncCurrentChanged((_, _) => UpdateMappingAsync());

        // Handle -1 is the first group row; with ascending IsOptional sorting that is the
        // mandatory group, and row 0 its first property.
        grdvInvoiceMapping.ExpandGroupRow(-1);
        grdvInvoiceMapping.FocusedRowHandle = 0;
    }

    private async Task grdcTemplate_ProcessGridKeyAsync(object sender, KeyEventArgs e)
    {
        var view = (GridView)((GridControl)sender).Views.First();
        if (e.KeyCode == Keys.Delete && view.FocusedRowHandle >= 0)
        {
            var mapping = (InvoiceSpreadsheetMapping)view.GetRow(view.FocusedRowHandle);
            RaiseListChangedEvents(false);
            try
            {
                // The backend delete runs first; if it throws, the row stays in the grid and the
                // exception propagates.
                await WithProgressBarAsync(async () => await _command.DeleteTemplateAsync(mapping), false);
            }
            finally
            {
                RaiseListChangedEvents(true);
            }

            view.DeleteSelectedRows();
            e.Handled = true;

            // With no template left, headings and identities are cleared since nothing supplies
            // them.
            if (!Templates.Any())
            {
                foreach (var m in InvoiceMappings)
                {
                    m.Heading = null;
                    m.IsIdentity = false;
                }
            }
            grdvTemplate.RefreshData();
            grdvInvoiceMapping.RefreshData();
        }
    }

    /// <summary>
    /// Copies the editor value into the entity while the cell is still being edited, without
    /// waiting for the edit to be committed.
    /// </summary>
    private void grdvTemplate_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        var view = (GridView)sender;
        var row = (InvoiceSpreadsheetMapping)view.GetRow(e.RowHandle);
        if (e.Column == colImportMode)
        {
            row.ImportMode = (InvoiceImportMode)e.Value;
        }
        else if (e.Column == colTemplateName)
        {
            row.TemplateName = e.Value as string;
        }
        view.RefreshData();
    }

    private void grdvInvoiceMapping_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        var view = (GridView)sender;
        var row = (SpreadsheetMapping)view.GetRow(e.RowHandle);
        if (e.Column == colHeading)
        {
            row.Heading = e.Value as string;
        }
        
        view.RefreshData();
    }

    /// <summary>
    /// No in-grid editor opens for the identity column, so users cannot change it here.
    /// </summary>
    private void grdvInvoiceMapping_ShowingEditor(object sender, CancelEventArgs e)
    {
        var view = (GridView)sender;
        if (view.FocusedColumn == colIdentity)
        {
            e.Cancel = true;
        }
    }

    private async Task btnNew_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // Blank or whitespace names and cancelled dialogs create nothing.
        using var dlg = new Import.AddNew();

        if (dlg.Show() == DialogResult.OK && !string.IsNullOrWhiteSpace(dlg.TemplateName))
        {
            var template = await WithProgressBarAsync(() => _command.CreateTemplateAsync(dlg.TemplateName, dlg.ImportMode), false);
            bindSrcSpreadsheetMapping.Add(template);
            grdvTemplate.RefreshData();
            // Focusing the new row changes the current template, which triggers UpdateMappingAsync
            // through the CurrentChanged handler.
            SelectTemplate(template.Id);

            // The first template makes the property grid non-empty, so its first group is expanded
            // and focused as in ViewReadyAsync.
            if (Templates.Count() == 1)
            {
                grdvInvoiceMapping.ExpandGroupRow(-1);
                grdvInvoiceMapping.FocusedRowHandle = 0;
            }
        }
    }

    private void grdvInvoiceMapping_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
    {
        // Replaces the raw IsOptional group caption with localized Optional or Mandatory text.
        if (e.Info is GridGroupRowInfo info && info.Column.Equals(colIsOptional))
        {
            var sett = (SpreadsheetMapping)((BaseView)sender).GetRow(e.RowHandle);
            info.GroupText = sett.IsOptional ? Properties.Resources.Optional : Properties.Resources.Mandatory;
        }
    }

    public void SetHeadings(List<string> headings)
    {
        cmbHeading.Items.Clear();
        cmbHeading.Items.AddRange(headings);
    }

    public void SelectTemplate(Guid id)
        => grdvTemplate.FocusedRowHandle = grdvTemplate.LocateByValue("Id", id);

    /// <summary>
    /// Out-of-range indexes are ignored; the binding position is moved to the row while setting the
    /// heading, then restored so the user's position is unchanged.
    /// </summary>
    public void SetHeading(int index, string heading)
    {
        if (InvoiceMappings.ElementAtOrDefault(index) is { } mapping)
        {
            var currentPosition = bindSrcInvoiceMapping.Position;
            bindSrcInvoiceMapping.Position = index;
            mapping.Heading = heading;
            bindSrcInvoiceMapping.Position = currentPosition;
        }
    }

    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcInvoiceMapping.RaiseListChangedEvents = raise;
        bindSrcSpreadsheetMapping.RaiseListChangedEvents = raise;
    }

    /// <summary>
    /// Example: rows A (heading "Nr", identity) and B (no heading) give PropertyMapping {A: "Nr"}
    /// and Identities [A]; ToDictionary throws if two rows share a PropertyName.
    /// </summary>
    private string GetMap()
        => _command.SerializeTemplate(new InvoiceTemplate
        {
            PropertyMapping = InvoiceMappings.Where(c => !string.IsNullOrEmpty(c.Heading)).ToDictionary(c => c.PropertyName, c => c.Heading),
            Identities = InvoiceMappings.Where(c => c.IsIdentity).Select(c => c.PropertyName).ToList()
        });

    /// <summary>
    /// Events stay off during the rebuild so replacing the list and assigning headings is not saved
    /// back as an edit.
    /// </summary>
    private async Task UpdateMappingAsync()
    {
        RaiseListChangedEvents(false);
        if (CurrentTemplate != null)
        {
            var map = _command.DeserializeTemplate(CurrentTemplate.Map);
            InvoiceMappings = await _command.GetInvoiceMappingsAsync(CurrentTemplate.ImportMode);
            foreach (var prop in InvoiceMappings)
            {
                // Properties absent from the stored map get a null heading, because TryGetValue
                // leaves the out value at its default.
                map.PropertyMapping.TryGetValue(prop.PropertyName, out var heading);
                prop.Heading = heading;
                prop.IsIdentity = map.Identities.Contains(prop.PropertyName);
            }
        }            
        else
        {
            InvoiceMappings = new List<SpreadsheetMapping>();
        }

        RaiseListChangedEvents(true);

        grdvInvoiceMapping.RefreshData();
        MappingChanged?.Invoke(this, EventArgs.Empty);
    }
}
