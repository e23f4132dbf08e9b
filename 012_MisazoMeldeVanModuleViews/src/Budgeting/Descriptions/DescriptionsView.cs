using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Xml.Description.Models;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTab;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;
using Misazo.MeldeVan.Module.Views.Chat;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;

/// <summary>
/// The budget post's texts in tabs: the description, the internal notes (chat), the notes for
/// customers and the sub-quantities. A changed text is saved through the command when its editor is
/// left, if the user may write texts. The description's work-code text can be edited in the
/// description form and the description regenerated from it, where the post's standard allows it.
/// </summary>
public partial class DescriptionsView : UserControlWithProgressBar, IDescriptionsView
{
    private IDescriptionsViewCommand _command;
    private bool _readOnly;

    private IChatView? _chatView;
    private ISubQuantitiesView? _subQuantitiesView;
    private DescriptionEditor? _descriptionEditor;
    /// <summary>
    /// The post's notes as the chat view got them, so leaving the chat saves only a change.
    /// </summary>
    private string? _notesOnLoad;

    public DescriptionsView(IDescriptionsViewCommand command)
    {
        _command = command;

        InitializeComponent();

        tabPageDescription.Text = Resources.Description;
        tabPageNotes.Text = Resources.Notes;
        tabPageExternalNotes.Text = Resources.ExternalNotes;
        tabPageSubQuantities.Text = Resources.SubQuantities;
        btnEditWorkCodeText.Text = Resources.Edit;
        btnRegenerateDescription.Text = Resources.Regenerate;

        richDescription.OnAsyncLeave(async (_, _) =>
        {
            if (richDescription.Modified && CanWrite)
                await _command.SaveDescriptionAsync(richDescription.RtfText, richDescription.Text);
        });
        richExternalNotes.OnAsyncLeave(async (_, _) =>
        {
            if (richExternalNotes.Modified && CanWrite)
                await _command.SaveExternalNotesAsync(richExternalNotes.RtfText, richExternalNotes.Text);
        });
        btnEditWorkCodeText.OnAsyncClick(BtnEditWorkCodeText_ClickAsync);
        btnRegenerateDescription.OnAsyncClick(BtnRegenerateDescription_ClickAsync);

        DisposeWith(() => _descriptionEditor);
    }

    public void WithCommand(IDescriptionsViewCommand command) => _command = command;

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);

        // The chat only changes the post's notes in memory; leaving it saves them here, with the
        // budget list's change events muted by the presenter.
        _chatView = _command.GetChatView();
        _chatView.DoSaveBudget = false;
        _chatView.Dock = DockStyle.Fill;
        tabPageNotes.Controls.Add((Control)_chatView);
        ((Control)_chatView).OnAsyncLeave(ChatView_LeaveAsync);

        // The sub-quantities view is built after the command has loaded the project it calculates
        // with.
        _subQuantitiesView = _command.GetSubQuantitiesView();
        _subQuantitiesView.Dock = DockStyle.Fill;
        _subQuantitiesView.RaiseBudgetListChangedEvents += raise => RaiseBudgetListChangedEvents(raise);
        tabPageSubQuantities.Controls.Add((Control)_subQuantitiesView);

        await ShowBudgetAsync();
    }

    public bool IsAdditionMode { get; private set; }

    public event Action<bool> RaiseBudgetListChangedEvents = delegate { };

    /// <summary>
    /// The post the presenter holds, set by the last SetBudgetAsync.
    /// </summary>
    private Budget? CurrentBudget => _command.GetBudget();

    private bool CanWrite => CurrentBudget is not null && !_readOnly && _command.GetWritePermission().TextWritePermission;

    public void HighlightNote(Guid id)
    {
        tabControl.SelectedTabPage = tabPageNotes;
        _chatView?.HighlightNote(id);
    }

    public async Task SetBudgetAsync(Budget budget)
    {
        // An open description form belongs to the post shown so far: it is applied before the
        // post changes.
        await CloseDescriptionEditorAsync();
        await _command.BudgetChangedAsync(budget);
        await ShowBudgetAsync();
    }

    public async Task SetViewStateAsync()
    {
        // Write permissions read the project, which the command loads when this view is ready;
        // ViewReadyAsync sets the state once it has.
        if (_chatView is null)
            return;

        var canWrite = CanWrite;
        richDescription.ReadOnly = richExternalNotes.ReadOnly = !canWrite;

        // Editing the work-code text and regenerating both rebuild the description from the
        // post's standard, so both need a standard that allows regeneration.
        var canRegenerate = canWrite && await _command.AllowedRegenerateDescriptionAsync();
        btnEditWorkCodeText.Enabled = btnRegenerateDescription.Enabled = canRegenerate;

        _subQuantitiesView?.SetViewState(CurrentBudget is not null && !_readOnly && _command.GetWritePermission().CostWritePermission);
    }

    public Task SetAdditionModeAsync(bool readOnly)
    {
        IsAdditionMode = true;
        _readOnly = readOnly;
        return SetViewStateAsync();
    }

    public async Task SaveDescriptionPlainAsync(Guid budgetId, string text)
    {
        if (CurrentBudget?.Id != budgetId)
            return;

        richDescription.Text = text;
        await _command.SaveDescriptionAsync(richDescription.RtfText, text);
    }

    public async Task GenerateDescriptionAsync(Misazo.MeldeVan.Xml.Description.Models.Text text)
    {
        await _command.GenerateDescriptionAsync(text);
        ShowTexts();
    }

    public async Task SaveWorkCodeTextEditAsync(DescriptionTemplate template)
    {
        await _command.PopulateBudgetAsync(template);
        ShowTexts();
    }

    public Task ProjectModifiedAsync() => _command.ReloadProjectAsync();

    public void RaiseChangeEvents(bool raise) => RaiseBudgetListChangedEvents(raise);

    private async Task BtnEditWorkCodeText_ClickAsync(object sender, EventArgs e)
    {
        if (_descriptionEditor is { Control.Visible: true })
        {
            await CloseDescriptionEditorAsync();
            return;
        }

        if (!CanWrite || await WarnMissingStandardAsync())
            return;

        var edit = await WithProgressBarAsync(_command.GetWorkCodeTextEditAsync);

        if (_descriptionEditor is null)
        {
            _descriptionEditor = _command.GetDescriptionEditor();
            tabPageDescription.Controls.Add(_descriptionEditor.Control);
            _descriptionEditor.Control.BringToFront();
        }

        _descriptionEditor.Load(edit);
        SetDescriptionEditorVisible(true);
    }

    private async Task BtnRegenerateDescription_ClickAsync(object sender, EventArgs e)
    {
        if (!CanWrite || await WarnMissingStandardAsync() || !await _command.AllowedRegenerateDescriptionAsync())
            return;

        await WithProgressBarAsync(() => GenerateDescriptionAsync(CurrentDescriptionText()));
        await SetViewStateAsync();
    }

    private async Task ChatView_LeaveAsync(object sender, EventArgs e)
    {
        var budget = CurrentBudget;
        if (budget is not null && budget.Notes != _notesOnLoad)
        {
            _notesOnLoad = budget.Notes;
            await _command.SaveInternalNotesAsync(budget.Notes);
        }
    }

    /// <summary>
    /// A standard that is listed but not installed cannot give the post's work-code text.
    /// </summary>
    private async Task<bool> WarnMissingStandardAsync()
    {
        if (!await _command.ShouldInstallMissingStandardAsync())
            return false;

        this.ShowWarning(Resources.MissingStandardDetected, null);
        return true;
    }

    private Misazo.MeldeVan.Xml.Description.Models.Text CurrentDescriptionText() =>
        new() { Rtf = richDescription.RtfText, Plain = richDescription.Text };

    /// <summary>
    /// Closes the description form, if open. An edited template fills the post and the description
    /// is regenerated from it; a null result from the form means nothing was changed in it.
    /// </summary>
    private async Task CloseDescriptionEditorAsync()
    {
        if (_descriptionEditor is not { Control.Visible: true })
            return;

        var template = _descriptionEditor.Save();
        SetDescriptionEditorVisible(false);

        if (template is not null && CanWrite)
        {
            await SaveWorkCodeTextEditAsync(template);
            await GenerateDescriptionAsync(CurrentDescriptionText());
            await SetViewStateAsync();
        }
    }

    private void SetDescriptionEditorVisible(bool visible)
    {
        richDescription.Visible = !visible;
        btnRegenerateDescription.Visible = !visible;
        btnEditWorkCodeText.Text = visible ? Resources.Save : Resources.Edit;
        if (_descriptionEditor is not null)
            _descriptionEditor.Control.Visible = visible;
    }

    private async Task ShowBudgetAsync()
    {
        var budget = CurrentBudget;
        ShowTexts();

        _notesOnLoad = budget?.Notes;
        if (_chatView is not null)
            await _chatView.SetBudgetAsync(budget!);
        _subQuantitiesView?.SetBudget(budget!);

        await SetViewStateAsync();
    }

    private void ShowTexts()
    {
        var budget = CurrentBudget;
        richDescription.RtfText = budget?.DescriptionText?.Rtf ?? string.Empty;
        richExternalNotes.RtfText = budget?.ExternalNoteText?.Rtf ?? string.Empty;
    }
}
