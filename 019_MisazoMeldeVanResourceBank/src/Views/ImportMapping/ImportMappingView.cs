/*
 * Lets the user pick a spreadsheet import template in the upper grid and edit, in the lower grid,
 * which spreadsheet heading feeds each resource property and which properties count as identity.
 * Both lists come from the command in ViewReadyAsync. Any item change in either binding source
 * serializes the rows into the current template's Map, saves it through the command and raises
 * MappingChanged. Moving to another template runs UpdateMappingAsync, which reads that template's
 * Map back onto the rows. RaiseListChangedEvents switches notifications on both binding sources so
 * that the view's own writes are not reported as user edits.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Shared.Extensions;
using System;
using Misazo.MeldeVan.ResourceBank.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Properties;
using Misazo.MeldeVan.Domain.Entities;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.ResourceBank.Views.ImportMapping
{
    [Localization("86e3c138-bc71-4b1e-96e7-91e2a2103189")]
    public partial class ImportMappingView : UserControlWithProgressBar, IImportMappingView
    {
        /// <summary>
        /// Raised after every change reported by either binding source, and at the end of every
        /// UpdateMappingAsync.
        /// </summary>
        public event EventHandler MappingChanged;

        private IImportMappingViewCommand _command;
        /// <summary>
        /// Replaces the command passed to the constructor; every later call uses whichever command
        /// was set last.
        /// </summary>
        public void WithCommand(IImportMappingViewCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// The designer sets this DataSource to a Type, so the getter returns null until a real
        /// list has been assigned.
        /// </summary>
        private IEnumerable<ResourceSpreadsheetMapping> Templates
        {
            get { return bindSrcResourceSpreadsheetMapping.DataSource as IEnumerable<ResourceSpreadsheetMapping>; }
            set { bindSrcResourceSpreadsheetMapping.DataSource = value; }
        }

        /// <summary>
        /// Null while the template list is empty or has no current item.
        /// </summary>
        public ResourceSpreadsheetMapping CurrentTemplate => bindSrcResourceSpreadsheetMapping.Current as ResourceSpreadsheetMapping;

        public IEnumerable<SpreadsheetMapping> ResourceMappings
        {
            get { return bindSrcResourceMapping.DataSource as IEnumerable<SpreadsheetMapping>; }
            set { bindSrcResourceMapping.DataSource = value; }
        }

        public ImportMappingView(IImportMappingViewCommand command) :
            base()
        {
            _command = command;
            InitializeComponent();
            // These hooks come after InitializeComponent because the grid and the button are
            // created there.
            grdcTemplate.OnAsyncProcessGridKey(grdcTemplate_ProcessGridKeyAsync);
            btnNew.OnAsyncItemClick(btnNew_ItemClickAsync, true);
        }

        protected override async Task ViewReadyAsync()
        {
            // Both lists are loaded before the ListChanged subscription below exists, so the
            // initial Reset notifications never reach the save handler.
            await WithProgressBarAsync(async () =>
            {
                ResourceMappings = await _command.GetResourceMappingsAsync();
                Templates = await _command.GetTemplatesAsync();
            });

            var onResourceSpreadsheetMappingListChanged = Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(
                h => bindSrcResourceSpreadsheetMapping.ListChanged += h,
                h => bindSrcResourceSpreadsheetMapping.ListChanged -= h);

            var onResourceMappingsListChanged = Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(
                h => bindSrcResourceMapping.ListChanged += h,
                h => bindSrcResourceMapping.ListChanged -= h);

            var onListChanged = Observable.Merge(onResourceSpreadsheetMappingListChanged, onResourceMappingsListChanged);

            DisposeWith(
                onListChanged.SubscribeTask(async c =>
                {
                    // Only ItemChanged saves; other change types, such as a reset or an added
                    // item, only raise MappingChanged.
                    if (c.EventArgs.ListChangedType == ListChangedType.ItemChanged)
                    {
                        // Notifications stay off while Map is assigned, so that write is not
                        // reported back as another list change.
                        RaiseListChangedEvents(false);
                        try
                        {
                            // A template with no name is not saved, but MappingChanged still fires
                            // below.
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

            // Applies the first current template's map before CurrentChanged is hooked up, so
            // later template switches run it again.
            await UpdateMappingAsync();

            bindSrcResourceSpreadsheetMapping.OnAsyncCurrentChanged((_, _) => UpdateMappingAsync());

            // The rows are grouped by IsOptional in ascending order, so the first group holds the
            // mandatory rows; -1 addresses that first group row.
            grdvResourceMapping.ExpandGroupRow(-1);
            grdvResourceMapping.FocusedRowHandle = 0;
        }

        /// <summary>
        /// Copies a Heading choice into the row as soon as the combo value changes, before the edit
        /// is committed. Other columns are left to normal binding; RefreshData redraws the grid.
        /// </summary>
        private void grdvResourceMapping_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            var view = (GridView)sender;
            var mapping = (SpreadsheetMapping)view.GetRow(e.RowHandle);
            if (e.Column == colHeading)
            {
                mapping.Heading = e.Value as string;
            }

            view.RefreshData();
        }

        /// <summary>
        /// The identity checkbox cannot be edited on rows whose IsDynamic is true.
        /// </summary>
        private void grdvResourceMapping_ShowingEditor(object sender, CancelEventArgs e)
        {
            var view = (GridView)sender;
            if (view.FocusedColumn == colIdentity)
            {
                var mapping = (SpreadsheetMapping)view.GetRow(view.FocusedRowHandle);
                e.Cancel = mapping.IsDynamic;
            }
        }

        private async Task grdcTemplate_ProcessGridKeyAsync(object sender, KeyEventArgs e)
        {
            // A negative handle is a group or special row, so Delete is ignored unless a data row
            // has focus.
            if (e.KeyCode == Keys.Delete && grdvTemplate.FocusedRowHandle >= 0)
            {
                var mapping = (ResourceSpreadsheetMapping)grdvTemplate.GetRow(grdvTemplate.FocusedRowHandle);

                RaiseListChangedEvents(false);
                try
                {
                    await WithProgressBarAsync(() => _command.DeleteTemplateAsync(mapping));
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
                
                // The row leaves the grid only after the delete call returns. If that call throws,
                // the row stays and events are restored.
                grdvTemplate.DeleteSelectedRows();
                e.Handled = true;
                // Checked after the row is removed. When the last template is gone, headings and
                // identity flags are cleared so the rows show no stale mapping.
                if (!Templates.Any())
                {
                    foreach (var mpg in ResourceMappings)
                    {
                        mpg.Heading = null;
                        mpg.IsIdentity = false;
                    }
                }
                
                grdvTemplate.RefreshData();
                grdvResourceMapping.RefreshData();
            }
        }

        private Task btnNew_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            // The new template takes the current template's ResourceBankId, or null when there is
            // no current template.
            return CreateTemplateAsync(CurrentTemplate?.ResourceBankId);
        }

        private void grdvResourceMapping_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            var v = (GridView)sender;
            // The group text is taken from the first data row of the group and replaced with the
            // localized Optional or Mandatory label.
            if (e.Info is GridGroupRowInfo group && group.Column.Equals(colIsOptional))
            {
                var mapping = (SpreadsheetMapping)v.GetRow(v.GetDataRowHandleByGroupRowHandle(e.RowHandle));
                group.GroupText = mapping.IsOptional ? Resources.Optional : Resources.Mandatory;
            }            
        }

        public void SelectTemplate(Guid id)
        {
            grdvTemplate.FocusedRowHandle = grdvTemplate.LocateByValue("Id", id);
        }

        /// <summary>
        /// Replaces the combo's choices only; Heading values already on rows are left as they are.
        /// </summary>
        public void SetHeadings(List<string> headings)
        {
            cmbHeading.Items.Clear();
            cmbHeading.Items.AddRange(headings);
        }

        /// <summary>
        /// index is a position in ResourceMappings, and an out-of-range index is ignored. For
        /// SetHeading(2, "Name") with Position 0, the source moves to row 2, the heading is set,
        /// and Position returns to 0, so the focused row is unchanged afterward.
        /// </summary>
        public void SetHeading(int index, string heading)
        {
            var m = ResourceMappings.ElementAtOrDefault(index);
            if (m == null) return;
            var i = bindSrcResourceMapping.Position;
            bindSrcResourceMapping.Position = index;
            m.Heading = heading;
            bindSrcResourceMapping.Position = i;
        }

        /// <summary>
        /// Only changes the object in memory and does nothing when no template is current.
        /// </summary>
        public void SetResourceBankId(Guid? resourceBankId)
        {
            if (CurrentTemplate != null)
            {
                CurrentTemplate.ResourceBankId = resourceBankId;
            }
        }

        /// <summary>
        /// Rows with an empty heading are left out of Resources but can still be identities:
        /// Name→"Full name" (identity) and Email→"" (identity) give Resources {Name: "Full name"}
        /// and Identities [Name, Email]. ToDictionary throws if two rows share a PropertyName.
        /// </summary>
        private string GetMap()
        {
            return _command.SerializeTemplate(new ResourceTemplate()
            {
                Resources = ResourceMappings
                    .Where(c => !string.IsNullOrEmpty(c.Heading))
                    .ToDictionary(c => c.PropertyName, c => c.Heading),
                Identities = ResourceMappings
                    .Where(c => c.IsIdentity)
                    .Select(c => c.PropertyName)
                    .ToList()
            });
        }

        /// <summary>
        /// The dialog opens with the Unspecified text filled in. Cancelling creates nothing; on OK
        /// the new template is added to the list and focused.
        /// </summary>
        private async Task CreateTemplateAsync(Guid? resourceBankId)
        {
            using var dlg = new InputDialog();
            dlg.Caption = Resources.AddNewTemplate;
            dlg.Label = Resources.EnterTemplateName;
            dlg.InputValue = Resources.Unspecified;
            if (dlg.Show() == DialogResult.OK)
            {
                var newTemplate = await WithProgressBarAsync(() =>_command.CreateTemplateAsync(dlg.InputValue, resourceBankId));
                bindSrcResourceSpreadsheetMapping.Add(newTemplate);
                grdvTemplate.RefreshData();
                SelectTemplate(newTemplate.Id);
            }
        }

        /// <summary>
        /// With a current template, every row's Heading and IsIdentity are overwritten from its
        /// stored Map, and properties missing from the map get a null heading. Without one, a fresh
        /// mapping list is loaded from the command.
        /// </summary>
        private async Task UpdateMappingAsync()
        {
            RaiseListChangedEvents(false);
            if (CurrentTemplate != null)
            {
                var tm = _command.DeserializeTemplate(CurrentTemplate.Map);
                foreach (var m in ResourceMappings)
                {
                    tm.Resources.TryGetValue(m.PropertyName, out var h);
                    m.Heading = h;
                    m.IsIdentity = tm.Identities.Contains(m.PropertyName);
                }
            }
            else
            {
                ResourceMappings = await _command.GetResourceMappingsAsync();
            }
            RaiseListChangedEvents(true);
            grdvResourceMapping.RefreshData();
            MappingChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both sources are always switched together, so changes to templates and to rows are muted
        /// or restored as a pair.
        /// </summary>
        private void RaiseListChangedEvents(bool raise)
        {
            bindSrcResourceSpreadsheetMapping.RaiseListChangedEvents = raise;
            bindSrcResourceMapping.RaiseListChangedEvents = raise;
        }
    }
}
