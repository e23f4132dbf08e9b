/*
 * A user control for editing spreadsheet import templates: the upper grid lists the saved
 * templates, and the lower grid shows, for each budget property, which spreadsheet heading feeds
 * it and whether it is an identity. When the current template changes, UpdateMappingAsync
 * deserializes its Map into the rows of the lower grid. When an item in either list changes,
 * GetMap serializes the rows back into the template and the command saves it.
 * RaiseListChangedEvents switches change notifications off on both binding sources around
 * programmatic updates, so those updates do not trigger that autosave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Models;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping
{
    [LocalizationAttribute("86e3c138-bc71-4b1e-96e7-91e2a2103189")]
    public partial class ImportMappingView : UserControlWithProgressBar, IImportMappingView
    {
        private IImportMappingViewCommand _command;

        public void WithCommand(IImportMappingViewCommand command)
        {
            _command = command;
        }

        public event EventHandler MappingChanged;

        #region Properties

        private IEnumerable<BudgetSpreadsheetMapping> Templates
        {
            // Returns null if the data source is not a sequence of templates.
            get { return bindSrcBudgetSpreadsheetMapping.DataSource as IEnumerable<BudgetSpreadsheetMapping>; }
            set { bindSrcBudgetSpreadsheetMapping.DataSource = value; }
        }

        public BudgetSpreadsheetMapping CurrentTemplate
        {
            // The row focused in the template grid, or null when the list is empty.
            get { return bindSrcBudgetSpreadsheetMapping.Current as BudgetSpreadsheetMapping; }
        }

        public IEnumerable<SpreadsheetMapping> BudgetMappings
        {
            get { return bindSrcBudgetMapping.DataSource as IEnumerable<SpreadsheetMapping>; }
            set { bindSrcBudgetMapping.DataSource = value; }
        }

        #endregion

        /// <summary>
        /// The command is stored before InitializeComponent, so it is already set when the async
        /// key and click handlers are wired.
        /// </summary>
        public ImportMappingView(IImportMappingViewCommand command)
        {
            _command = command;
            InitializeComponent();

            grdcTemplate.OnAsyncProcessGridKey(grdcTemplate_ProcessGridKeyAsync);
            btnNew.OnAsyncItemClick(btnNew_ItemClickAsync, true);
        }

        /// <summary>
        /// Loads the data, then subscribes to changes, then applies the current template; autosave
        /// only starts once the data is loaded.
        /// </summary>
        protected override async Task ViewReadyAsync()
        {
            await WithProgressBarAsync(async () =>
            {
                BudgetMappings = await _command.GetBudgetMappingsAsync();
                Templates = await WithProgressBarAsync(_command.GetTemplatesAsync);
            });

            // Item changes in either list are merged into one stream, so editing a template or a
            // mapping row goes through the same save path.
            var templateChanges = Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(h => bindSrcBudgetSpreadsheetMapping.ListChanged += h, h => bindSrcBudgetSpreadsheetMapping.ListChanged -= h);
            var mappingChanges = Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(h => bindSrcBudgetMapping.ListChanged += h, h => bindSrcBudgetMapping.ListChanged -= h);
            var eventPattern = Observable.Merge(templateChanges, mappingChanges);
            this.DisposeWith(eventPattern.SubscribeTask(async _ =>
            {
                // Only ItemChanged saves; additions, deletions and resets only raise
                // MappingChanged.
                if (_.EventArgs.ListChangedType == ListChangedType.ItemChanged)
                {
                    // Notifications are off while Map is assigned and saved, so those writes do
                    // not raise further ListChanged events through these sources.
                    RaiseListChangedEvents(false);
                    try
                    {
                        // Nothing is saved when there is no current template or its name is null
                        // or empty.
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
                }
                MappingChanged?.Invoke(this, EventArgs.Empty);
            }));
            await UpdateMappingAsync();
            // Any later change of the current template reloads the mapping rows from its Map.
            bindSrcBudgetSpreadsheetMapping.OnAsyncCurrentChanged((_, _) => UpdateMappingAsync());

            // Expands every group and focuses the first row; the new-template handler repeats this
            // when the first template is created.
            grdvBudgetMapping.ExpandGroupRow(-1);
            grdvBudgetMapping.FocusedRowHandle = 0;
        }

        /// <summary>
        /// Copies the chosen heading into the row as soon as the value changes, rather than when
        /// the editor closes; a non-string value becomes null.
        /// </summary>
        private void grdvBudgetMapping_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            var mapping = (SpreadsheetMapping)gridView.GetRow(e.RowHandle);
            if (e.Column == colHeading)
            {
                mapping.Heading = e.Value as string;
            }
            gridView.RefreshData();
        }

        /// <summary>
        /// Dynamic rows cannot have their identity flag edited.
        /// </summary>
        private void grdvBudgetMapping_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            if (gridView.FocusedColumn == colIdentity)
            {
                var mapping = (SpreadsheetMapping)gridView.GetRow(gridView.FocusedRowHandle);
                e.Cancel = mapping.IsDynamic;
            }
        }

        /// <summary>
        /// Rows are grouped by IsOptional, so the group caption is taken from the first data row of
        /// the group. Sorting ascending on a bool puts false first, so Mandatory is shown above
        /// Optional.
        /// </summary>
        private void grdvBudgetMapping_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            if (e.Info is GridGroupRowInfo groupInfo && groupInfo.Column.Equals(colIsOptional))
            {
                var mapping = (SpreadsheetMapping)gridView.GetRow(gridView.GetDataRowHandleByGroupRowHandle(e.RowHandle));
                groupInfo.GroupText = mapping.IsOptional ? Resources.Optional : Resources.Mandatory;
            }
        }

        #region Event handlers and private methods

        /// <summary>
        /// Delete removes the focused template through the command first, and only then removes it
        /// from the grid.
        /// </summary>
        private async Task grdcTemplate_ProcessGridKeyAsync(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && grdvTemplate.FocusedRowHandle >= 0)
            {
                BudgetSpreadsheetMapping mapping = (BudgetSpreadsheetMapping)grdvTemplate.GetRow(grdvTemplate.FocusedRowHandle);

                // Notifications are off during the delete call, so it cannot trigger a save.
                RaiseListChangedEvents(false); // Do not autosave
                try
                {
                    await WithProgressBarAsync(() => _command.DeleteTemplateAsync(mapping));
                }
                finally
                {
                    RaiseListChangedEvents(true); // Allow autosave
                }

                grdvTemplate.DeleteSelectedRows();

                e.Handled = true;
                // When no templates are left, no template supplies the mapping, so every heading
                // and identity flag is cleared.
                if (!Templates.Any())
                {
                    // Reset mapping if no templates left
                    foreach (SpreadsheetMapping m in BudgetMappings)
                    {
                        m.Heading = null;
                        m.IsIdentity = false;
                    }
                }
                grdvTemplate.RefreshData();
                grdvBudgetMapping.RefreshData();
            }
        }

        /// <summary>
        /// The dialog is prefilled with the Unspecified text; on OK the command creates the
        /// template, and the new row is added and focused by its Id.
        /// </summary>
        private async Task btnNew_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (InputDialog dlg = new InputDialog())
            {
                dlg.Caption = Resources.AddNewTemplate;
                dlg.Label = Resources.EnterTemplateName;
                dlg.InputValue = Resources.Unspecified;
                if (dlg.Show() == DialogResult.OK)
                {
                    BudgetSpreadsheetMapping newTemplate = await WithProgressBarAsync(() => _command.CreateTemplateAsync(dlg.InputValue));
                    bindSrcBudgetSpreadsheetMapping.Add(newTemplate);
                    grdvTemplate.RefreshData();
                    SelectTemplate(newTemplate.Id);
                    
                    // When this is the first template, the mapping grid gets the same
                    // expand-and-focus setup as on load.
                    if (Templates.Count() == 1)
                    {
                        grdvBudgetMapping.ExpandGroupRow(-1);
                        grdvBudgetMapping.FocusedRowHandle = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the heading choices offered in the combo box.
        /// </summary>
        public void SetHeadings(List<string> headings)
        {
            cmbHeading.Items.Clear();
            cmbHeading.Items.AddRange(headings);
        }

        /// <summary>
        /// An index outside the list does nothing. Position is moved to the row before Heading is
        /// set and then restored, so the current row is unchanged after the call.
        /// </summary>
        public void SetHeading(int index, string heading)
        {
            SpreadsheetMapping mapping = BudgetMappings.ElementAtOrDefault(index);
            if (mapping == null)
                return;

            int position = bindSrcBudgetMapping.Position;
            bindSrcBudgetMapping.Position = index;
            mapping.Heading = heading;
            bindSrcBudgetMapping.Position = position;
        }


        public void SelectTemplate(Guid id)
        {
            grdvTemplate.FocusedRowHandle = grdvTemplate.LocateByValue("Id", id);
        }

        /// <summary>
        /// Rows with an empty heading are left out of Mapping, but identities are collected from
        /// all rows. Example: A has heading "Amount", and B has no heading and is marked identity;
        /// the result is Mapping {A: "Amount"} and Identities [B]. ToDictionary throws if two rows
        /// with headings share a PropertyName.
        /// </summary>
        private string GetMap()
        {
            var template = new BudgetTemplate
            {
                Mapping = BudgetMappings
                    .Where(c => !string.IsNullOrEmpty(c.Heading))
                    .ToDictionary(c => c.PropertyName, c => c.Heading),
                Identities = BudgetMappings
                .Where(c => c.IsIdentity)
                    .Select(c => c.PropertyName)
                    .ToList()
            };
            return _command.SerializeTemplate(template);
        }

        /// <summary>
        /// With a current template, each row takes its heading from the map, or null when its
        /// property is missing, and its identity flag from the map's list. Without a current
        /// template, fresh rows are fetched from the command.
        /// </summary>
        private async Task UpdateMappingAsync()
        {
            RaiseListChangedEvents(false);
            if (CurrentTemplate != null)
            {
                BudgetTemplate map = _command.DeserializeTemplate(CurrentTemplate.Map);
                foreach (SpreadsheetMapping item in BudgetMappings)
                {
                    map.Mapping.TryGetValue(item.PropertyName, out string heading);
                    item.Heading = heading;
                    item.IsIdentity = map.Identities.Contains(item.PropertyName);
                }
            }
            else
            {
                BudgetMappings = await _command.GetBudgetMappingsAsync();
            }
            // Notifications come back on before the refresh, and MappingChanged tells listeners
            // that the rows were replaced.
            RaiseListChangedEvents(true);
            grdvBudgetMapping.RefreshData();
            MappingChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both sources are switched together, so neither list can autosave while the other is
        /// being updated.
        /// </summary>
        private void RaiseListChangedEvents(bool raise)
        {
            bindSrcBudgetSpreadsheetMapping.RaiseListChangedEvents = raise;
            bindSrcBudgetMapping.RaiseListChangedEvents = raise;
        }

        #endregion
    }
}
