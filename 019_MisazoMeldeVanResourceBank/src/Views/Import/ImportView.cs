/*
 * Loads a spreadsheet, maps its columns to resource properties through a mapping view docked on
 * the left, previews how the rows would change the selected resource group, and runs the import
 * through the command. ViewReadyAsync merges worksheet activation, selection, content and mapping
 * changes into one throttled stream. Each time it fires, ReadResourcesAsync turns the data rows
 * into Resource objects and caches them in _spreadsheetResources. Filter then matches those rows
 * against the group's existing resources by identity key and yields clones marked as new, changed
 * or deleted; these become Resources, which feeds the grid and the counters in UpdateViewState.
 * Checkbox and group changes rerun only Filter on the cached read. _mappingView exists only after
 * ViewReadyAsync, so Identities, Filter and column population depend on it having run.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using FastMember;
using System.Drawing;
using System.Reactive.Linq;
using System.Threading;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Forms;
using Misazo.MeldeVan.Shared.Extensions;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.ResourceBank.Views.Import;

using ResourceGroup = Misazo.MeldeVan.Domain.Entities.ResourceGroup;

[Localization("e2be037f-496b-4238-bf04-4b0e24f7af25")]
public partial class ImportView : UserControlWithProgressBar, IImportView
{
    /// <summary>
    /// Receives every data request and the import itself; the constructor sets it and WithCommand
    /// can replace it.
    /// </summary>
    private IImportViewCommand _command;
    /// <summary>
    /// Stays null until ViewReadyAsync creates it, so every member reading ResourceMappings must
    /// run after that.
    /// </summary>
    private ImportMapping.IImportMappingView _mappingView;

    /// <inheritdoc />
    public void WithCommand(IImportViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// LoadDocument sets this even when no document was loaded; only the spreadsheet group caption
    /// reads it.
    /// </summary>
    private string Filename { get; set; }

    /// <summary>
    /// The filtered preview shown in the grid. The designer sets the binding source to a Type, so
    /// `as` yields null until ViewReadyAsync assigns a list; the setter refreshes the grid view.
    /// </summary>
    private IEnumerable<Domain.Entities.Resource> Resources
    {
        get => bindSrcResource.DataSource as IEnumerable<Domain.Entities.Resource>;
        set
        {
            bindSrcResource.DataSource = value;
            grdvResource.RefreshData();
        }
    }

    private IEnumerable<Domain.Entities.ResourceBank> ResourceBanks
    {
        get => bindSrcResourceBank.DataSource as IEnumerable<Domain.Entities.ResourceBank>;
        set => bindSrcResourceBank.DataSource = value;
    }

    /// <summary>
    /// Resolves the lookup's Guid value to a bank entity; null when nothing is chosen or the bank
    /// list is not loaded yet.
    /// </summary>
    private Domain.Entities.ResourceBank CurrentResourceBank
        => editResourceBank.EditValue is { } && ResourceBanks is { }
            ? ResourceBanks.FirstOrDefault(c => c.Id == (Guid)editResourceBank.EditValue)
            : null;

    private IEnumerable<ResourceGroup> ResourceGroups
    {
        get => bindSrcResourceGroup.DataSource as IEnumerable<ResourceGroup>;
        set => bindSrcResourceGroup.DataSource = value;
    }

    private ResourceGroup CurrentResourceGroup =>
        editResourceGroup.EditValue is { } && ResourceGroups is not null
            ? ResourceGroups.FirstOrDefault(c => c.Id == (Guid)editResourceGroup.EditValue)
            : null;

    /// <summary>
    /// Identity mappings tied to a spreadsheet column and not dynamic; their property values form
    /// the key matching rows to existing resources. It is rebuilt from the mapping view on each
    /// access.
    /// </summary>
    private SpreadsheetMapping[] Identities => _mappingView.ResourceMappings
        .Where(c => c is { IsIdentity: true, Heading: { Length: > 0 } } && !c.IsDynamic).ToArray();


    /// <summary>
    /// Unfiltered result of the last read. It starts empty, so Filter before the first read returns
    /// an empty preview.
    /// </summary>
    private IEnumerable<Domain.Entities.Resource> _spreadsheetResources = new List<Domain.Entities.Resource>();
    /// <summary>
    /// FastMember accessor that reads Resource properties by name for Validate.
    /// </summary>
    private readonly TypeAccessor _resourceAccessor = TypeAccessor.Create(typeof(Domain.Entities.Resource));

    /// <summary>
    ///     Create new <see cref="ImportView" />.
    /// </summary>
    /// <param name="command">The command used to handle user operations.</param>
    public ImportView(IImportViewCommand command)
    {
        _command = command;
        InitializeComponent();

        // Row indicator icons follow the change state, including the Deleted clones that Filter
        // adds for resources missing from the file.
        grdvResource.ApplyIconForRowIndicator<Domain.Entities.Resource>(r => r.ChangeTracker.State switch
        {
            ObjectState.Added => Images.Properties.Resources.add_16x16,
            ObjectState.Unchanged => Images.Properties.Resources.apply_16x16,
            ObjectState.Modified => Images.Properties.Resources.highlightfield_16x16,
            ObjectState.Deleted => Images.Properties.Resources.cancel_16x16,
            _ => null
        });

        // Both handlers are async, so they are attached through the async helpers rather than
        // plain events.
        btnImport.OnAsyncClick(btnImport_ClickAsync);
        editResourceGroup.OnAsyncButtonClick(editResourceGroup_ButtonClickAsync);
    }

    /// <inheritdoc />
    protected override async Task ViewReadyAsync()
    {
        // Banks load first, under the progress bar, so the bank lookup has data before any handler
        // needs CurrentResourceBank.
        ResourceBanks = await WithProgressBarAsync(_command.GetResourceBanksAsync);
        var workbook = spreadsheetControl1.Document;
        // An empty list keeps the Resources getter non-null for UpdateViewState and the grid
        // handlers before the first read.
        Resources = new List<Domain.Entities.Resource>();

        
        // Create ImportMappingView
        _mappingView = _command.GetImportMappingView();
        _mappingView.Dock = DockStyle.Fill;
        // Once the mapping view is ready, it receives the active sheet's headings and the current
        // bank id.
        _mappingView.RunAfterViewReady(() =>
        {
            _mappingView.SetHeadings(GetHeadings());
            _mappingView.SetResourceBankId(CurrentResourceBank?.Id);
            return Task.CompletedTask;
        });
        _mappingView.CreateControl();

        RegisterForPopupMenuShowing(spreadsheetControl1);
        RegisterForCustomDrawColumnHeader(spreadsheetControl1);

        var activeSheetChangedEvent = Observable
            .FromEventPattern<ActiveSheetChangedEventHandler, ActiveSheetChangedEventArgs>(
                h => workbook.ActiveSheetChanged += h,
                h => workbook.ActiveSheetChanged -= h);
        var selectionChangedEvent = Observable
            .FromEventPattern<EventHandler, EventArgs>(
                h => workbook.SelectionChanged += h,
                h => workbook.SelectionChanged -= h);
        var contentChangesEvent = Observable
            .FromEventPattern<EventHandler, EventArgs>(
                h => workbook.ContentChanged += h,
                h => workbook.ContentChanged -= h);
        var mappingChangedEvent = Observable
            .FromEventPattern<EventHandler, EventArgs>(
                h => _mappingView.MappingChanged += h,
                h => _mappingView.MappingChanged -= h);

        // All four sources feed one read. Throttle waits for 500 ms without events, so dragging a
        // selection over twenty cells causes one read after the drag stops. Throttle emits on a
        // timer thread, so ObserveOn moves the work back to the UI context captured here before
        // controls are touched.
        var readResources = activeSheetChangedEvent.Select(c => c.Sender)
            .Merge(selectionChangedEvent.Select(c => c.Sender))
            .Merge(contentChangesEvent.Select(c => c.Sender))
            .Merge(mappingChangedEvent.Select(c => c.Sender))
            .Throttle(TimeSpan.FromMilliseconds(500))
            .ObserveOn(SynchronizationContext.Current)
            .SubscribeTask(async _ =>
            {
                // Reads whatever sheet is active when the throttled signal arrives, not the
                // event's sender.
                var resources = await ReadResourcesAsync(workbook.Worksheets.ActiveWorksheet, _mappingView.ResourceMappings);
                _spreadsheetResources = resources;
                Resources = Filter(_spreadsheetResources);
                UpdateViewState();
            });
        // Runs on every mapping change without throttling. It redraws the spreadsheet so headers
        // show mapping labels, refreshes both captions, and adds grid columns for newly mapped
        // properties.
        var mappingChanged = mappingChangedEvent.SubscribeTask(async _ =>
        {
            spreadsheetControl1.Refresh();
            var filename =
                !string.IsNullOrEmpty(Filename) ? System.IO.Path.GetFileName(Filename) : null;
            gcSpreadsheet.Text = filename != null ? Misazo.MeldeVan.ResourceBank.Properties.Resources.ResourcesInFile + ": " + filename : null;
            gcResourcesImport.Text = _mappingView.CurrentTemplate is { }
                ? Misazo.MeldeVan.ResourceBank.Properties.Resources.RowsToImportWithTemplate + ": " + _mappingView.CurrentTemplate.TemplateName
                : null;

            await PopulateColumnsAsync(grdvResource);
        });
        // The mapping view and both subscriptions are disposed together with this view.
        DisposeWith(_mappingView, readResources, mappingChanged);

        dockPanel1.Controls.Add((Control)_mappingView);

        // Add and update start checked and import starts disabled; the checkbox handlers are
        // attached afterwards, so these defaults trigger no refilter.
        chkAddNewResources.EditValue = true;
        chkUpdateResources.EditValue = true;
        btnImport.Enabled = false;

        editResourceBank.EditValueChanged += lookUpEdit_EditValueChanged;
        // A group change refilters because Filter compares rows against the selected group's own
        // resources.
        editResourceGroup.EditValueChanged += filter_CheckedChanged;
        chkAddNewResources.CheckedChanged += filter_CheckedChanged;
        chkUpdateResources.CheckedChanged += filter_CheckedChanged;
        chkDeleteResources.CheckedChanged += filter_CheckedChanged;
        chkReadSelected.CheckedChanged += filter_CheckedChanged;
        chkIdentityOverlapping.CheckedChanged += filter_CheckedChanged;

        grdvResource.OptionsBehavior.Editable = false;

        await PopulateColumnsAsync(grdvResource);
    }

    private void editResourceBank_EditValueChanged(object sender, EventArgs e)
    {
        // Wired by the designer. It rebuilds the group list from the chosen bank's relations,
        // sorted by name, or empties it when no bank is chosen.
        ResourceGroups = CurrentResourceBank is null
            ? new List<ResourceGroup>()
            : CurrentResourceBank.ResourceGroupBankRelation.Select(c => c.ResourceGroup)
                .OrderBy(c => c.Name);
    }

    /// <summary>
    /// Attached to the bank editor in ViewReadyAsync; it passes the new bank id to the mapping view
    /// and recomputes counters and the import button.
    /// </summary>
    private void lookUpEdit_EditValueChanged(object sender, EventArgs e)
    {
        _mappingView.SetResourceBankId(CurrentResourceBank?.Id);
        UpdateViewState();
    }

    /// <summary>
    /// Shared by every filter option; it rebuilds the preview from the cached read without reading
    /// the spreadsheet again.
    /// </summary>
    private void filter_CheckedChanged(object sender, EventArgs e)
    {
        Resources = Filter(_spreadsheetResources);
        UpdateViewState();
    }

    private async Task btnImport_ClickAsync(object sender, EventArgs e)
    {
        // Options are captured before the await so later clicks on the form cannot change this
        // import.
        var group = CurrentResourceGroup;
        var add = chkAddNewResources.Checked;
        var update = chkUpdateResources.Checked;
        var delete = chkDeleteResources.Checked;
        var selected = chkReadSelected.Checked;

        // The import gets every valid row, limited only by the selected-rows option; Filter's add,
        // update and delete split is not applied here.
        var resources = _spreadsheetResources.Where(res => (!selected || res.Selected) && Validate(res, Identities)).ToArray();
        // Runs without asking when neither add nor update is checked, or when no identity key is
        // shared by two rows. Otherwise the user confirms. For example, two rows with the same
        // identity value group under one key with count 2, which triggers the warning, and Cancel
        // skips the import.
        if ((add || update) is false || GroupBy(resources, Identities).Any(c => c.Count() > 1) is false ||
            ShowOkCancelWarning(Misazo.MeldeVan.ResourceBank.Properties.Resources.IdentityOverlapping))
        {
            btnImport.Enabled = false;
            ShowProgressBar(true);
            layoutControl1.Update();
            // List change notifications are suspended while the command works and are turned back
            // on only after the reload.
            RaiseListChangedEvents(false);

            await WithProgressBarAsync(() => _command.ImportAsync(Identities, GetMappedProperties(), group, resources, add, update, delete));

            btnImport.Enabled = true;
            HideProgressBar();
            layoutControl1.Update();
            _command.ReloadResourceBank(group.Id);
            RaiseListChangedEvents(true);
            
            // Answering no closes this view by disposing it; yes rebuilds the preview from the
            // same read against the reloaded group.
            if (ShowYesNoQuestion(Misazo.MeldeVan.ResourceBank.Properties.Resources.SuccessfulImport) is false)
            {
                Dispose();
                return;
            }
            Resources = Filter(_spreadsheetResources);
            UpdateViewState();
        }
    }

    private void grdvResource_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
        // Unit name text comes from the preview row at the list source index; a null unit shows as
        // blank.
        if (e.Column.Name == "colUnitName" && e.ListSourceRowIndex >= 0 && Resources.Any())
        {
            var resource = Resources.ElementAt(e.ListSourceRowIndex);
            e.DisplayText = resource.UnitName ?? string.Empty;
        }
    }

    private void grdvResource_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        //Colour modified properties in cell
        var grid = (GridView)sender;
        // Negative handles are not data rows, so GetRow would not return a Resource.
        if (e.RowHandle < 0)
        {
            return;
        }

        var resource = (Domain.Entities.Resource)grid.GetRow(e.RowHandle);
        // Only modified rows whose tracker lists this column are drawn here; Filter records those
        // names when it compares against the existing resource.
        if (resource.ChangeTracker.State == ObjectState.Modified)
        {
            if (resource.ChangeTracker.ChangedProperties.Contains(e.Column.FieldName))
            {
                //Colour indicator corner
                int i = e.Bounds.Location.X - 1, j = e.Bounds.Location.Y - 1;
                var points = new[] { new Point(i, j), new Point(i + 6, j), new Point(i, j + 6) };
                e.Cache.FillPolygon(points, Color.Blue);

                //Colour Text
                var rect = e.Bounds;
                // The text is inset 2 pixels on each side, and Handled stops the grid from drawing
                // the cell again over it.
                rect.X += 2;
                rect.Width -= 4;
                e.Appearance.DrawString(e.Cache, e.DisplayText, rect);
                e.Handled = true;
            }
        }
    }

    private async Task editResourceGroup_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        // Only the Plus button with a bank chosen does anything; other editor buttons fall
        // through.
        if (CurrentResourceBank is { } && e.Button.Kind == ButtonPredefines.Plus)
        {
            using var dlg = new AddItem(null);
            if (dlg.Show() == DialogResult.OK && !string.IsNullOrEmpty(dlg.GroupName))
            {
                // A name that matches an existing group, ignoring case under the current culture,
                // selects that group instead of creating a duplicate.
                var group =
                    ResourceGroups.FirstOrDefault(c => string.Equals(c.Name, dlg.GroupName, StringComparison.CurrentCultureIgnoreCase));
                if (group is null)
                {
                    var resourceGroup = new ResourceGroup
                    {
                        Id = Guid.CreateVersion7(),
                        Name = dlg.GroupName,
                        ResourceType = dlg.ResourceType,
                        IsActive = dlg.IsActive
                    };
                    var relation = new ResourceGroupBankRelation
                    {
                        Id = Guid.CreateVersion7(),
                        ResourceGroup = resourceGroup,
                        ResourceGroupId = resourceGroup.Id,
                        ResourceBank = CurrentResourceBank,
                        ResourceBankId = CurrentResourceBank.Id
                    };
                    // The relation goes into both collections, so rebuilding ResourceGroups from
                    // the bank below already includes the new group.
                    CurrentResourceBank.ResourceGroupBankRelation.Add(relation);
                    resourceGroup.ResourceGroupBankRelation.Add(relation);
                    await _command.SaveResourceGroupAsync(resourceGroup);

                    ResourceGroups = CurrentResourceBank.ResourceGroupBankRelation.Select(c => c.ResourceGroup)
                        .OrderBy(c => c.Name);
                    editResourceGroup.EditValue = resourceGroup.Id;
                }
                else
                {
                    editResourceGroup.EditValue = group.Id;
                }
            }
        }
    }

    /// <summary>
    ///     Tooltip behaviour, set info for Spreadsheet or grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        // The spreadsheet shows no tooltip. On the grid, only the row indicator shows the row's
        // change state.
        if (e.SelectedControl == spreadsheetControl1)
        {
            e.Info = null;
            return;
        }

        if (e.SelectedControl != grdcResource || grdcResource.IsDisposed ||
            grdcResource.GetViewAt(e.ControlMousePosition) is not GridView view)
        {
            return;
        }

        //Get Resource from mouse pointer
        var mousePosition = view.CalcHitInfo(e.ControlMousePosition);
        if (mousePosition is null ||
            mousePosition.HitTest != GridHitTest.RowIndicator)
        {
            return;
        }

        if (view.GetRow(mousePosition.RowHandle) is not Domain.Entities.Resource resource)
        {
            return;

        }

        // The key combines hit area and row handle, so moving to another row counts as a new
        // tooltip object.
        var key = mousePosition.HitTest.ToString() + mousePosition.RowHandle.ToString();
        var resourceState = resource.ChangeTracker.State switch
        {
            ObjectState.Added => Misazo.MeldeVan.ResourceBank.Properties.Resources.Added,
            ObjectState.Unchanged => Misazo.MeldeVan.ResourceBank.Properties.Resources.Unchanged,
            ObjectState.Modified => Misazo.MeldeVan.ResourceBank.Properties.Resources.Modified,
            ObjectState.Deleted => Misazo.MeldeVan.ResourceBank.Properties.Resources.Deleted,
            _ => null
        };
        e.Info = new ToolTipControlInfo(key, resourceState);
    }

    private void UpdateViewState()
    {
        grdvResource.RefreshData();

        var nUnchanged = Resources.Count(c => c.IsUnchanged());
        var nChanged = Resources.Count(c => c.IsModified());
        var nNew = Resources.Count(c => c.IsAdded());
        // Rows not in the file are the group's resource count minus matched rows, floored at zero.
        // With 50 existing, 30 unchanged and 15 changed, this gives 5. Duplicate matches totalling
        // 60 give 0, not -10.
        var nMissing = int.Max((CurrentResourceGroup?.Resource.Count ?? 0) - nUnchanged - nChanged, 0);
        editUnchanged.EditValue = nUnchanged;
        editChanged.EditValue = nChanged;
        editNewResources.EditValue = nNew;
        editNotInFile.EditValue = nMissing;
        // Import needs overlap preview off, a bank and a group chosen, at least one action
        // checked, and a non-empty preview.
        btnImport.Enabled = chkIdentityOverlapping.Checked is false && editResourceBank.EditValue is { } && editResourceGroup.EditValue is { } && (chkAddNewResources.Checked || chkUpdateResources.Checked || chkDeleteResources.Checked) && Resources.Any();
    }

    /// <summary>
    /// A row counts only when at least one identity mapping exists, Name is not empty and every
    /// identity property has a value. Blank spreadsheet rows fail on Name.
    /// </summary>
    private bool Validate(Domain.Entities.Resource resource, SpreadsheetMapping[] identifiers)
        =>
            resource is not null && identifiers.Length > 0 && string.IsNullOrEmpty(resource.Name) is false &&
            identifiers.All(i => _resourceAccessor[resource, i.PropertyName] is not null);

    /// <summary>
    ///     Change raise list events value for grid's bindingsources.
    /// </summary>
    /// <param name="raise">new value</param>
    private void RaiseListChangedEvents(bool raise)
    {
        // Applied to the grid's and the bank lookup's binding sources.
        bindSrcResource.RaiseListChangedEvents = raise;
        bindSrcResourceBank.RaiseListChangedEvents = raise;
    }

    /// <summary>
    /// The static Equals handles nulls and boxed values, so boxed decimals 1.0 and 1.00 compare
    /// equal, while values of different boxed types compare unequal.
    /// </summary>
    private static bool Compare(Domain.Entities.Resource resource1, Domain.Entities.Resource resource2, SpreadsheetMapping property)
    {
        var accessor = TypeAccessor.Create(typeof(Domain.Entities.Resource));
        var value1 = accessor[resource1, property.PropertyName];
        var value2 = accessor[resource2, property.PropertyName];
        return Equals(value1, value2);
    }

    private IEnumerable<Domain.Entities.Resource> Filter(IEnumerable<Domain.Entities.Resource> spreadSheet)
    {
        var list = new List<Domain.Entities.Resource>();
        var selected = chkReadSelected.Checked;
        var identityOverlapping = chkIdentityOverlapping.Checked;
        var add = chkAddNewResources.Checked;
        var update = chkUpdateResources.Checked;
        var delete = chkDeleteResources.Checked;

        var resources =
            spreadSheet.Where(res => (!selected || res.Selected) && Validate(res, Identities)).ToList();
        // Without a chosen group or at least one identity mapping, the preview stays empty.
        if (CurrentResourceGroup is { } && Identities.Length > 0)
        {
            var properties = GetMappedProperties();
            var resourcesGroup = GroupBy(resources, Identities);
            // Overlap mode keeps only keys shared by two or more rows, with all their rows.
            // Otherwise each key keeps its first row, so later duplicates are dropped from the
            // preview.
            var resourcesGroupDict = identityOverlapping
                ? resourcesGroup.Where(c => c.Count() > 1).ToDictionary(c => c.Key, c => c.ToArray())
                : resourcesGroup.ToDictionary(c => c.Key, c => new[] { c.First() });
            // Existing resources are keyed the same way; the first one wins when keys repeat.
            var resourcesDict = GroupBy(CurrentResourceGroup.Resource, Identities).ToDictionary(
                c => c.Key,
                c => c.First());

            foreach (var res in resourcesGroupDict)
            {
                resourcesDict.TryGetValue(res.Key, out var existing);
                // A key with no existing match is listed only when add is checked; a matched key
                // only when update is checked; any other combination is left out.
                if (add && existing is null)
                {
                    list.AddRange(res.Value.Select(Clone));
                }
                else if (update && existing is { })
                {
                    list.AddRange(res.Value.Select(c =>
                    {
                        var clone = Clone(c);
                        // Accepting changes on the clone resets its tracker, so only properties
                        // that differ from the existing resource are recorded below.
                        clone.AcceptChanges(false);
                        foreach (var mappedProperty in properties)
                        {
                            if (Compare(clone, existing, mappedProperty) is false)
                            {
                                clone.ChangeTracker.AddChangedProperty(mappedProperty.PropertyName);
                            }
                        }
                        return clone;
                    }));
                }
            }

            // Existing resources whose key is null or absent from the spreadsheet keys are cloned
            // and marked deleted. In overlap mode the dictionary holds only duplicated keys, so
            // every other existing resource counts as absent.
            if (delete)
            {
                var keys = Identities.Select(c => c.PropertyName).ToList();
                foreach (var res in CurrentResourceGroup.Resource)
                {
                    var key = res.GetKey(keys);
                    if (key is not { } || resourcesGroupDict.ContainsKey(key) is false)
                    {
                        var clone = Clone(res);
                        clone.MarkAsDeleted();
                        list.Add(clone);
                    }
                }
            }
        }

        return list;
    }

    private async Task<IEnumerable<Domain.Entities.Resource>> ReadResourcesAsync(
        Worksheet worksheet,
        IEnumerable<SpreadsheetMapping> resourceMappings)
    {
        var resources = new List<Domain.Entities.Resource>();
        var contentRange = worksheet.GetDataRange();
        var selectedRanges = spreadsheetControl1.GetSelectedRanges();
        var mappings = resourceMappings.ToArray();
        // Every row in the sheet's data range becomes a resource with a fresh Id, and is flagged
        // Selected when its index falls inside any selected range.
        for (var i = contentRange.TopRowIndex; i <= contentRange.BottomRowIndex; ++i)
        {
            var resource = new Domain.Entities.Resource
            {
                Id = Guid.CreateVersion7(),
                Selected = selectedRanges.Any(r => i >= r.TopRowIndex && i <= r.BottomRowIndex)
            };
            resources.Add(resource);
            foreach (var m in mappings)
            {
                // Mappings without a column leave the property unset; MarkupPercent alone takes
                // the group's default.
                if (string.IsNullOrEmpty(m.Heading))
                {
                    if (m.PropertyName == nameof(Domain.Entities.Resource.MarkupPercent) && CurrentResourceGroup is { })
                    {
                        resource.MarkupPercent = CurrentResourceGroup.DefaultMarkupPercent;
                    }
                    continue;
                }

                m.SetValue(worksheet.Rows[i], resource);
                // Markups within ±1 count as fractions and are scaled: 0.25 becomes 25 and 1
                // becomes 100, while 1.5 stays 1.5.
                if (m.PropertyName == nameof(Domain.Entities.Resource.MarkupPercent) && decimal.Abs(resource.MarkupPercent) <= 1)
                {
                    resource.MarkupPercent *= 100;
                }
            }
        }

        // Schema-defined JSON properties are added after all columns are read.
        var schema = await _command.GetResourceSchemaAsync();
        resources.AddJsonProperties(schema);
        return resources;
    }

    /// <summary>
    /// Load the document from a file and setup wordwrap
    /// </summary>
    /// <param name="file"></param>
    public void LoadDocument(string file)
    {
        // Loads only an existing, non-empty path and turns on text wrapping in every worksheet.
        if (string.IsNullOrEmpty(file) is false && System.IO.File.Exists(file))
        {
            spreadsheetControl1.Document.LoadDocument(file);
            var workbook = spreadsheetControl1.Document;
            foreach (var worksheet in workbook.Worksheets)
            {
                worksheet.Cells.Alignment.WrapText = true;
            }
        }

        Filename = file;
    }

    private static Domain.Entities.Resource Clone(Domain.Entities.Resource res)
    {
        // A fresh instance keeps Filter's state changes off the cached spreadsheet rows and the
        // group's own resources.
        var clone = new Domain.Entities.Resource
        {
            Id = res.Id,
            Name = res.Name,
            ShortName = res.ShortName,
            UnitName = res.UnitName,
            UnitCost = res.UnitCost,
            Notes = res.Notes,
            ArticleNr = res.ArticleNr,
            NobbNr = res.NobbNr,
            MarkupPercent = res.MarkupPercent,
            JsonProperties = res.JsonProperties
        };
        foreach (var kvp in res.DynamicProperties)
        {
            ((IDictionary<string, object?>)clone.DynamicProperties)[kvp.Key] = kvp.Value;
        }
        return clone;
    }

    /// <summary>
    /// All mapped, non-dynamic properties, identity or not; Filter compares each of them to detect
    /// changes.
    /// </summary>
    private SpreadsheetMapping[] GetMappedProperties()
        => _mappingView.ResourceMappings.Where(c => string.IsNullOrEmpty(c.Heading) is false && c.IsDynamic is false).ToArray();

    private async Task PopulateColumnsAsync(Misazo.MeldeVan.Controls.GridView view)
    {
        // Called when the view becomes ready and after every mapping change. Columns come from
        // non-dynamic mappings, then schema columns, then reordering.
        foreach (var column in _mappingView.ResourceMappings.Where(c => c.IsDynamic is false))
        {
            column.AddColumn(view);
        }

        var schema = await _command.GetResourceSchemaAsync();
        view.AddSchemaColumns(schema);
        ReorderColumns(_mappingView.ResourceMappings, view.Columns);
    }

    private static void ReorderColumns(
        IEnumerable<SpreadsheetMapping> mappings,
        IEnumerable<GridColumn> columns)
    {
        // Only mappings with a column or that are required take part, required ones first because
        // false sorts before true.
        var map = mappings
            .Where(c => string.IsNullOrEmpty(c.Heading) is false || c.IsOptional is false)
            .OrderBy(c => c.IsOptional)
            .ToArray();
        // A column's position in that array becomes its visible index; columns with no entry get
        // -1, which hides them in the grid. With an array of Name, UnitCost and Notes, these
        // become 0, 1 and 2.
        foreach (var column in columns
                     .Select(c => new { Column = c, VisibleIndex = Array.FindIndex(map, m => m.PropertyName == c.FieldName) })
                     .OrderBy(c => c.VisibleIndex)
                     .ToArray())
        {
            column.Column.VisibleIndex = column.VisibleIndex;
        }
    }

    /// <summary>
    /// Rows whose key comes back null are discarded, so they never match or collide.
    /// </summary>
    private static IEnumerable<IGrouping<object, Domain.Entities.Resource>> GroupBy(
        IEnumerable<Domain.Entities.Resource> resources,
        SpreadsheetMapping[] properties)
        => resources.GroupBy(r =>
                r.GetKey(properties.Select(c => c.PropertyName)))
            .Where(c => c.Key is { });

    private void RegisterForPopupMenuShowing(SpreadsheetControl spreadsheet)
    {
        // Only cell menus get extra items: one per mapping, each assigning the active cell's
        // column heading to that mapping.
        spreadsheet.PopupMenuShowing += (_, e) =>
        {
            if (e.MenuType != SpreadsheetMenuType.Cell)
            {
                return;
            }
            var heading = spreadsheet.ActiveWorksheet.Columns[spreadsheet.ActiveCell.ColumnIndex].Heading;
            _mappingView.ResourceMappings.ForEach((mapping, i) =>
            {
                // The first added item starts a group, separating these items from the built-in
                // menu entries.
                var item = new SpreadsheetMenuItem(mapping.Label, (_, _) => _mappingView.SetHeading(i, heading))
                {
                    BeginGroup = i == 0
                };
                e.Menu.Items.Add(item);
            });
        };
    }

    private void RegisterForCustomDrawColumnHeader(SpreadsheetControl spreadsheet)
    {
        spreadsheet.CustomDrawColumnHeader += (_, e) =>
        {
            // Columns whose heading is mapped draw in blue as the heading followed by the mapping
            // label in parentheses, centered and trimmed with an ellipsis; unmapped columns keep
            // default drawing.
            var heading = spreadsheetControl1.ActiveWorksheet.Columns[e.ColumnIndex].Heading;
            var mapping = _mappingView.ResourceMappings.FirstOrDefault(f => f.Heading == heading);
            if (mapping == null)
            {
                return;
            }

            var text = heading + " (" + mapping.Label + ")";
            using (var stringFormat = new StringFormat())
            {
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                e.Cache.DrawString(text, e.Font, e.Cache.GetSolidBrush(Color.Blue), e.Bounds, stringFormat);
                e.Handled = true;
            }
        };
    }

    /// <summary>
    /// Headings of the active worksheet, sent to the mapping view once it is ready.
    /// </summary>
    private List<string> GetHeadings()
        => spreadsheetControl1.Document.Worksheets.ActiveWorksheet.GetHeadings();
}
