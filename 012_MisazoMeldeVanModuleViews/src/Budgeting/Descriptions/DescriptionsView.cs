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

namespace Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;

/// <summary>
/// The budget post's texts in three tabs: the description, the internal notes and the notes for
/// customers. A changed text is saved through the command when its editor is left, if the user may
/// write texts.
/// </summary>
public class DescriptionsView : UserControlWithProgressBar, IDescriptionsView
{
    private IDescriptionsViewCommand _command;
    private Budget? _budget;
    private bool _readOnly;

    private readonly XtraTabControl _tabs = new() { Dock = DockStyle.Fill };
    private readonly RichEditControl _description = new() { Dock = DockStyle.Fill };
    private readonly MemoEdit _notes = new() { Dock = DockStyle.Fill };
    private readonly RichEditControl _externalNotes = new() { Dock = DockStyle.Fill };

    public DescriptionsView(IDescriptionsViewCommand command)
    {
        _command = command;
        AddTab(Resources.Description, _description);
        AddTab(Resources.Notes, _notes);
        AddTab(Resources.ExternalNotes, _externalNotes);
        Controls.Add(_tabs);

        _description.Leave += async (_, _) =>
        {
            if (_description.Modified && CanWrite)
                await _command.SaveDescriptionAsync(_description.RtfText, _description.Text);
        };
        _notes.Leave += async (_, _) =>
        {
            if (_budget is not null && CanWrite && _notes.Text != (_budget.Notes ?? string.Empty))
                await _command.SaveInternalNotesAsync(_notes.Text);
        };
        _externalNotes.Leave += async (_, _) =>
        {
            if (_externalNotes.Modified && CanWrite)
                await _command.SaveExternalNotesAsync(_externalNotes.RtfText, _externalNotes.Text);
        };
    }

    public void WithCommand(IDescriptionsViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public bool IsAdditionMode { get; private set; }

    public event Action<bool> RaiseBudgetListChangedEvents = delegate { };

    private bool CanWrite => _budget is not null && !_readOnly && _command.GetWritePermission().TextWritePermission;

    public void HighlightNote(Guid id) => _tabs.SelectedTabPage = _tabs.TabPages[1];

    public async Task SetBudgetAsync(Budget budget)
    {
        _budget = budget;
        await _command.BudgetChangedAsync(budget);
        ShowTexts();
    }

    public Task SetViewStateAsync()
    {
        _description.ReadOnly = _notes.Properties.ReadOnly = _externalNotes.ReadOnly = !CanWrite;
        return Task.CompletedTask;
    }

    public Task SetAdditionModeAsync(bool readOnly)
    {
        IsAdditionMode = true;
        _readOnly = readOnly;
        return SetViewStateAsync();
    }

    public async Task SaveDescriptionPlainAsync(Guid budgetId, string text)
    {
        if (_budget?.Id != budgetId)
            return;

        _description.Text = text;
        await _command.SaveDescriptionAsync(_description.RtfText, text);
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

    private void ShowTexts()
    {
        _description.RtfText = _budget?.DescriptionText?.Rtf ?? string.Empty;
        _notes.Text = _budget?.Notes ?? string.Empty;
        _externalNotes.RtfText = _budget?.ExternalNoteText?.Rtf ?? string.Empty;
        _ = SetViewStateAsync();
    }

    private void AddTab(string text, Control editor)
    {
        var page = new XtraTabPage { Text = text };
        page.Controls.Add(editor);
        _tabs.TabPages.Add(page);
    }
}
