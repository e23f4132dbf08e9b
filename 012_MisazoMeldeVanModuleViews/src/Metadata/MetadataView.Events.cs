/*
 * Event handlers and helpers for the project metadata view: they edit the bound Project, ask
 * _command for data, access rights, dialogs and saves, and put the results into the view's
 * properties. Saves of Project go through SaveProjectAsync, which reloads the budget summaries
 * only when the save reports a budget change. Project number changes switch off ListChanged on
 * bindSrcProject around the save and then reset its bindings, so the handler wired in
 * RegisterEvents does not react to those edits. LoadDataAsync fills the view's data from _command
 * and ends by building the custom-field rows, while EnableControlsAsync removes tabs and disables
 * controls depending on access checks.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraVerticalGrid.Events;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Project = Misazo.MeldeVan.Domain.Entities.Project;

namespace Misazo.MeldeVan.Module.Views.Metadata
{
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Properties;
using CompositeUI.Presentation;
using Domain.Custom;
using Infrastructure;
using Constants = Misazo.MeldeVan.Infrastructure.Constants;
using Localization;
using System.Drawing;
using CreateCustomer;
using PostnrLevels;


public partial class MetadataView : UserControlWithProgressBar, IMetadataView
{
    private async Task btnNextProjectNumber_ClickAsync(object sender, EventArgs e)
    {
        // ListChanged is off while Number and status change, so bindSrcProject_ListChangedAsync
        // does not react to these edits; it is turned back on only after the save has finished.
        RaiseListChangedEvents(false);

        // Clearing the number marks the project Delete; a new number takes that mark off again.
        if (Project.ProjectStatus == ProjectStatus.Delete)
            Project.ProjectStatus = ProjectStatus.Created;

        Project.Number = await _command.GetNextProjectNumberAsync();

        await SaveProjectAsync(Project);

        RaiseListChangedEvents(true);

        // ResetBindings(false) refreshes only the bound values, so the controls show the new
        // number even though no ListChanged was raised for it.
        bindSrcProject.ResetBindings(false);
    }

    private Task chkBudgetLock_EditValueChangedAsync(object sender, EventArgs e)
    {
        // While the budget lock is checked, the fixed-prices checkbox is read-only; unchecking
        // makes it editable again. The summaries are then reloaded under the progress bar.
        Project.IsBudgetLocked = chkBudgetLock.Checked;
        chkFixPricesLock.Properties.ReadOnly = chkBudgetLock.Checked;

        return WithProgressBarAsync(async () =>
        {
            BudgetSummary = await _command.GetBudgetSummaryAsync();
            BudgetIncomeSummaries = await _command.GetBudgetIncomeSummariesAsync();
        }, false);
    }

    private void lookUpCustomer_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        // Only the Plus button opens the dialog. On OK the contact person id is always replaced:
        // it becomes null when the dialog returns no person.
        if (e.Button.Kind == ButtonPredefines.Plus)
        {
            using (var createCustomer = _command.GetCreateCustomerView())
            {
                if (createCustomer.Show() == DialogResult.OK)
                {
                    Project.CustomerId = createCustomer.Customer.Id;
                    Project.CustomerContactPersonId = createCustomer.CustomerContactPerson?.Id;
                }
            }
        }
    }

    private async Task lookUpCustomerPerson_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        if (e.Button.Kind == ButtonPredefines.Plus)
        {
            // Without a selected customer the Plus button does nothing, since a new contact person
            // needs a CustomerId.
            if (Project.CustomerId.HasValue)
            {
                using (var dlg = new CreateContactPerson())
                {
                    dlg.Caption = Resources.AddNewCustomerPerson;
                    if (dlg.Show() == DialogResult.OK)
                    {
                        // The id is made here, so the same value can be stored in
                        // Project.CustomerContactPersonId after the person has been added to the
                        // customer list.
                        var person = new CustomerContactPerson
                        {
                            Id = Guid.CreateVersion7(),
                            CustomerId = Project.CustomerId.Value,
                            Firstname = dlg.Firstname,
                            Lastname = dlg.Lastname,
                            Email = dlg.Email,
                            Phone = dlg.Phone,
                            Notes = dlg.Notes
                        };

                        await _command.GetCustomerList().AddPersonAsync(person);
                        Project.CustomerContactPersonId = person.Id;
                    }
                }
            }
        }
    }

    private async Task grdvMetadataTenders_KeyDownAsync(object sender, KeyEventArgs e)
    {
        // Delete only acts when the tender grid itself has focus and at least one row is selected.
        if (e.KeyCode == Keys.Delete && grdvMetadataTenders.IsFocusedView)
        {
            var selectedRows = grdvMetadataTenders.GetSelectedRows<ProjectTender>();
            if (selectedRows.Count > 0)
            {
                // Rows are deleted through _command first. The remaining tenders are then taken
                // from the in-memory list with Except and passed through ProjectTender.Arrange
                // before the grid refreshes.
                await WithProgressBarAsync(() => _command.DeleteProjectTendersAsync(selectedRows), false);
                var rowses = ProjectTenders.Except(selectedRows).ToList();

                ProjectTenders = ProjectTender.Arrange(rowses);
                grdvMetadataTenders.RefreshData();
            }
        }
    }

    private void grdvMetadataTenders_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (e.Column.Name == colPLACE.Name || e.Column.Name == colPERSOVERONE.Name)
            e.Appearance.BackColor = Color.LightGray;
    }

    private async Task grdvMetadataTenders_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        var tender = grdvMetadataTenders.GetRow(e.RowHandle) as ProjectTender;
        if (tender != null)
        {
            // Both checks run. When the company name is empty and Amount is zero, e.Valid is false
            // and ErrorText ends up as the amount message, because that one is set last.
            if (String.IsNullOrEmpty(tender.CompanyName))
            {
                e.Valid = false;
                e.ErrorText = Resources.FirmRequired;
            }

            if (tender.Amount == 0)
            {
                e.Valid = false;
                e.ErrorText = Resources.SumOnOpeningCantBeNull;
            }

            // Only a valid row is saved. After the save, the whole list goes through
            // ProjectTender.Arrange again and the grid is refreshed.
            if (e.Valid)
            {
                await WithProgressBarAsync(() => _command.SaveProjectTenderAsync(tender), false);
                ProjectTenders = ProjectTender.Arrange(ProjectTenders);
                grdvMetadataTenders.RefreshData();
            }
        }
    }

    private void xtraTabControl1_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
    {
        // Only header buttons tagged "Help" are handled. Each page listed here opens its own help
        // chapter; any other active page opens nothing.
        if (e.Button.Tag.ToString() == "Help")
        {
            if (e.ActivePage == tabGeneral)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceProject);
            }
            else if (e.ActivePage == tabCalculation)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceCalculation);
            }
            else if (e.ActivePage == tabContact)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceContact);
            }
            else if (e.ActivePage == tabTender)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceTender);
            }
            else if (e.ActivePage == tabPostnrPlan)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceBudgetDescription);
            }
            else if (e.ActivePage == tabProjectUsers)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceProjectUsers);
            }
            else if (e.ActivePage == tabDocuments)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceDocument);
            }
            else if (e.ActivePage == tabProjectArea)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceArea);
            }
            else if (e.ActivePage == tabGeminiConnectedProjectDetails)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceGeminiConnected);
            }
            else if (e.ActivePage == tabMeasurement)
            {
                _command.ShowHelp(Constants.HelpChapters.ReferenceMeasurement);
            }
        }
    }

    private async Task txtProjectNumber_Properties_ValidatingAsync(object sender, CancelEventArgs e)
    {
        var projectNumber = txtProjectNumber.Text;
        // With an empty number, a project whose Gemini status is not None is refused with a
        // warning. Any other project gets its number cleared and status set to Delete, and is
        // saved with ListChanged switched off.
        if (String.IsNullOrEmpty(projectNumber))
        {
            if (Project.GeminiConnectedProjectStatus != GeminiConnectedProjectStatus.None)
            {
                e.Cancel = true;
                ShowWarning(Resources.ProjectNumberCantBeEmpty, null);
            }
            else
            {
                RaiseListChangedEvents(false);

                Project.Number = string.Empty;
                Project.ProjectStatus = ProjectStatus.Delete;
                await SaveProjectAsync(Project);

                RaiseListChangedEvents(true);

                bindSrcProject.ResetBindings(false);
            }
        }
        else
        {
            // An existing number cancels validation without a message here. Because e.Cancel is
            // set, the editor keeps focus.
            e.Cancel = _command.ProjectNumberExists(projectNumber);
        }

        if (e.Cancel && BindingContext != null)
        {
            // CancelCurrentEdit drops the uncommitted value on bindSrcProject's current item, so
            // the editor goes back to the stored number.
            BindingContext[bindSrcProject].CancelCurrentEdit();
        }
    }

    private void btnProjectFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        using (var dlg = new FolderBrowserDialog())
        {
            // The dialog opens at the stored path. Cancelling leaves Project unchanged.
            dlg.SelectedPath = Project.MeasurementReportPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Project.MeasurementReportPath = dlg.SelectedPath;
            }
        }
    }

    private void BtnAdditionFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        using (var dlg = new FolderBrowserDialog())
        {
            // Works the same way as the measurement folder button, but for the addition report
            // path.
            dlg.SelectedPath = Project.AdditionMeasurementReportPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Project.AdditionMeasurementReportPath = dlg.SelectedPath;
            }
        }
    }

    public void InitCustomFields(IOpenApiSchema schema)
    {
        // The custom-fields tab is shown only when the schema produced at least one row. On each
        // value change the active editor is posted first, so the value reaches the bound object
        // before Project's JSON properties are updated.
        gridCustomFields.AddSchemaColumns(schema);
        tabCustomFields.PageVisible = gridCustomFields.Rows.Count > 0;
        gridCustomFields.CellValueChanged += (_, _) =>
        {
            gridCustomFields.PostEditor();
            ((IJsonProperties)Project).UpdateJsonProperties();
        };
    }

    public void ShowGeminiConnectedTab() => xtraTabControl1.SelectedTabPage = tabGeminiConnectedProjectDetails;

    public Task ReloadSyncConflictsAsync()
    {
        // Reloads only SyncConflicts, leaving the other view data as it is.
        return WithProgressBarAsync(async () =>
        {
            SyncConflicts = await _command.GetSyncConflictsAsync();
        }, false);
    }

    private void RegisterEvents()
    {
        // The async handlers are attached through the On... extension methods. The measurement
        // status lookup gets a synchronous EditValueChanging handler, because cancelling must
        // happen before the value changes.
        chkBudgetLock.OnAsyncEditValueChanged(chkBudgetLock_EditValueChangedAsync);
        bindSrcProject.OnAsyncListChanged(bindSrcProject_ListChangedAsync);
        xtraTabControl1.OnAsyncSelected(xtraTabControl1_SelectedAsync);
        lookUpMeasurementSt.EditValueChanging += (_, e) =>
        {
            // Only a change from NotStarted to Calculation or Sent asks for confirmation, and
            // answering No keeps NotStarted. Every other change passes without asking.
            if (e.OldValue is MeasurementStatus.NotStarted &&
                e.NewValue is MeasurementStatus.Calculation or MeasurementStatus.Sent)
            {
                // A Yes answer lets the change through; a No answer sets Cancel.
                e.Cancel = !ShowYesNoWarning(Resources.MeasurementWontBeInvoiced, null);
            }
        };
    }

    private void RaiseListChangedEvents(bool stat)
    {
        // Callers set this to false before editing Project and back to true after the save, then
        // reset the bindings.
        bindSrcProject.RaiseListChangedEvents = stat;
    }

    // Disable controls if user haven't rights to change!
    private async Task EnableControlsAsync()
    {
        // General
        var hasWriteAccess = await _command.HasMetadataWriteAccessAsync();
        // A single metadata write check controls the general fields and whether both tender grids
        // are editable.
        txtProjectName.Enabled = hasWriteAccess;
        textEdit4.Enabled = hasWriteAccess;
        layoutProjectInfo.Enabled = hasWriteAccess;
        layoutProjectSettings.Enabled = hasWriteAccess;

        // Tenders
        bandedGridView1.OptionsBehavior.Editable = hasWriteAccess;
        grdvMetadataTenders.OptionsBehavior.Editable = hasWriteAccess;

        // Project users
        var hasReadAccess = await _command.HasUsersReadAccessAsync();
        if (!hasReadAccess)
        {
            // Without read access the tab is removed from the control rather than hidden, so it
            // cannot be selected.
            xtraTabControl1.TabPages.Remove(tabProjectUsers);
        }

        var hasMeasurementsReadAccess = await _command.HasMeasurementsReadAccessAsync();
        if (!hasMeasurementsReadAccess)
        {
            xtraTabControl1.TabPages.Remove(tabMeasurement);
        }
        else
        {
            // Write access is checked only when read access exists. Without it the report and
            // measurement groups stay visible but disabled.
            var hasMeasurementsWriteAccess = await _command.HasMeasurementsWriteAccessAsync();
            if (!hasMeasurementsWriteAccess)
            {
                groupMeasureReports.Enabled = false;
                groupMeasurement.Enabled = false;
            }
        }
    }
    private async Task AddPostNrPlanViewAsync()
    {
        // After the first call _postnrLevelsView is set, so later calls return at once and do not
        // add a second view.
        if (_postnrLevelsView != null)
        {
            return;
        }
        var view = _command.GetPostnrLevelsView();
        view.Dock = DockStyle.Fill;
        tabPostnrPlan.Controls.Add((Control)view);

        // The first argument of SetMode is true when the user lacks write access to the budget
        // description.
        view.SetMode(!await _command.HasBudgetDescriptionWriteAccessAsync(), false);

        _postnrLevelsView = view;
    }

    private async Task SaveProjectAsync(Project project)
    {
        // The BudgetChanged flag on the save result decides whether the summaries are reloaded; an
        // unchanged budget skips both calls.
        if ((await _command.SaveProjectAsync(project)).BudgetChanged)
        {
            await WithProgressBarAsync(async () =>
            {
                BudgetSummary = await _command.GetBudgetSummaryAsync();
                BudgetIncomeSummaries = await _command.GetBudgetIncomeSummariesAsync();
            }, false);
        }
    }

    private async Task LoadDataAsync()
    {
        // Each call is awaited in turn, and Project is loaded first.
        Project = await _command.GetProjectAsync();

        var projectTenders = await _command.GetProjectTendersAsync();
        ProjectTenders = ProjectTender.Arrange(projectTenders);

        Currencies = await _command.GetCurrenciesAsync();

        SyncConflicts = await _command.GetSyncConflictsAsync();
        ContractTypes = await _command.GetContractTypesAsync();

        BudgetSummary = await _command.GetBudgetSummaryAsync();
        BudgetIncomeSummaries = await _command.GetBudgetIncomeSummariesAsync();

        var revisionSenders = await _command.GetRevisionSendersAsync();
        // Senders "A" and "B" give "A; B". An empty list gives null, not an empty string.
        SentBy = revisionSenders.Count > 0 ? string.Join("; ", revisionSenders) : null;

        var schema = await _command.GetUserDefinedSchemaAsync();
        // The custom-field rows are built last, from the user-defined schema.
        InitCustomFields(schema);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The designer components are disposed only when disposing is true.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
}
