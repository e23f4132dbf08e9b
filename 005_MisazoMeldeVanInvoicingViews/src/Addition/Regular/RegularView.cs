/*
 * Shows an addition's regular part and its three texts, and saves each edit through the command.
 * ViewReadyAsync attaches the save handlers once. SetAdditionAsync then loads lookup data through
 * the command and rebinds the sources while their events are muted. An edit that raises
 * ItemChanged on the regular part or on a text source mutes all five sources, saves under the
 * progress bar and unmutes them. The group and contract-standard lookups also add and delete
 * entries through the command, and each keeps its bound list in step.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Regular;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

/// <summary>
/// The form of an ordinary addition: responsible worker, addition group, contract standard, price
/// type, the description, reason and consequence texts, comments and notes. Changes to the
/// regular part and to each text are saved through the command as soon as the bound item changes.
/// </summary>
[Localization("c3d4e5f6-a7b8-49c0-8d1e-2f3a4b5c6d7e")]
public partial class RegularView : UserControlWithProgressBar, IRegularView
{
    /// <summary>
    /// Replaced by WithCommand; every later save, lookup and check goes through whichever command
    /// is held at that moment.
    /// </summary>
    private IRegularViewCommand _command;
    /// <summary>
    /// Null until the notes panel is first expanded; disposed together with the view.
    /// </summary>
    private Chat? _chat;

    public RegularView(IRegularViewCommand command)
    {
        _command = command;

        InitializeComponent();

        // The lists start empty so Add and Delete work before any are assigned.
        AdditionGroups = [];
        ContractStandards = [];
        luAddGroups.AddClearButton();
        luContractStandard.AddClearButton();
        // Set after InitializeComponent so this font replaces the one the designer assigns to the
        // three editors.
        foreach (var rich in new[] { richDescriptionText, richReasonText, richConsequenceText })
            rich.Appearance.Text.Font = new System.Drawing.Font(@"Arial", 12, System.Drawing.FontStyle.Regular);

        // Muting the sources on dispose means that data changes during teardown start no save.
        DisposeWith(() =>
        {
            _chat?.Dispose();
            RaiseListChangedEvents(false);
        });

        // Both lookups route their extra buttons by Tag to the async handlers below.
        luAddGroups.OnAsyncButtonClick(luAddGroups_ButtonClickAsync);
        luContractStandard.OnAsyncButtonClick(luContractStandard_ButtonClickAsync);
    }

    public void WithCommand(IRegularViewCommand command) => _command = command;

    public ILookUpWorker LookUpWorker => lookUpEdit1;

    /// <summary>
    /// If the data source is not a List, the getter returns a new list that is not bound, so items
    /// added to it would not appear in the lookup.
    /// </summary>
    public List<AdditionGroup> AdditionGroups
    {
        get => bindSrcAdditionGroup.DataSource as List<AdditionGroup> ?? [];
        set => bindSrcAdditionGroup.DataSource = value;
    }

    private List<ContractStandard> ContractStandards
    {
        get => bindSrcContractStandard.DataSource as List<ContractStandard> ?? [];
        set => bindSrcContractStandard.DataSource = value;
    }

    /// <summary>
    /// Each of these properties reads and writes its binding source's DataSource, so assigning one
    /// rebinds every editor attached to that source.
    /// </summary>
    private Domain.Entities.Addition? Addition
    {
        get => bindSrcAddition.DataSource as Domain.Entities.Addition;
        set => bindSrcAddition.DataSource = value;
    }

    private AdditionRegular? AdditionRegular
    {
        get => bindSrcAdditionRegular.DataSource as AdditionRegular;
        set => bindSrcAdditionRegular.DataSource = value;
    }

    private Text? DescriptionText
    {
        get => bindSrcDescriptionText.DataSource as Text;
        set => bindSrcDescriptionText.DataSource = value;
    }

    private Text? ReasonText
    {
        get => bindSrcReasonText.DataSource as Text;
        set => bindSrcReasonText.DataSource = value;
    }

    private Text? ConsequenceText
    {
        get => bindSrcConsequenceText.DataSource as Text;
        set => bindSrcConsequenceText.DataSource = value;
    }

    protected override Task ViewReadyAsync()
    {
        PriceType.None.ToListItem().ForEach(p => rgPriceType.Properties.Items.Add(new RadioGroupItem(p.Value, p.Text)));

        // Later expansions return early, so only one chat is ever added. It binds through
        // bindSrcAddition, so it follows whichever addition is assigned afterwards.
        notesPanel.Expanded += (_, _) =>
        {
            if (_chat is not null)
                return;

            _chat = new Chat { Dock = DockStyle.Fill };
            _chat.Bind(bindSrcAddition, nameof(Domain.Entities.Addition.Notes));
            _chat.MessagePrefix = _command.GetMessagePrefix;
            notesPanel.ControlContainer.Controls.Add(_chat);
        };

        // Attached here and not in the constructor, so edits made before the view is ready start
        // no save.
        bindSrcAdditionRegular.OnAsyncListChanged(BindSrcAdditionRegularListChangedAsync);
        bindSrcDescriptionText.OnAsyncListChanged((_, e) =>
            TextListChangedAsync(e, DescriptionText, richDescriptionText, t => Addition!.DescriptionTextId ??= t.Id));
        bindSrcReasonText.OnAsyncListChanged((_, e) =>
            TextListChangedAsync(e, ReasonText, richReasonText, t => AdditionRegular!.ReasonTextId ??= t.Id));
        bindSrcConsequenceText.OnAsyncListChanged((_, e) =>
            TextListChangedAsync(e, ConsequenceText, richConsequenceText, t => AdditionRegular!.ConsequenceTextId ??= t.Id));

        // Never hides the group item for the whole life of the view, not just until the next
        // layout change.
        if (!_command.UseAdditionGroups())
            itemGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        // The editor titles reuse the localized captions of their layout items.
        richDescriptionText.Title = itemDescription.Text;
        richReasonText.Title = itemReason.Text;
        richConsequenceText.Title = itemConsequence.Text;

        return Task.CompletedTask;
    }

    public async Task SetAdditionAsync(Domain.Entities.Addition addition)
    {
        // The contract standards are loaded before rebinding, so the lookup already has its list
        // when the regular part's standard id is bound.
        await _command.AdditionChangedAsync(addition);
        ContractStandards = await _command.GetContractStandardsAsync();

        // The addition's current worker is always kept; other workers only if not deleted and
        // still active.
        LookUpWorker.FilterWorkers(p => p.Id == addition?.WorkerId || p.Firstname != "Slettet ansatt" &&
            (p.ActualDate?.Date >= DateTime.Now.Date || p.ActualDate is null));

        // Muted so that assigning the five data sources starts no save. Events resume only after
        // all five are set.
        RaiseListChangedEvents(false);
        Addition = addition;
        AdditionRegular = addition?.AdditionRegular;
        // A missing text gets a new Text with its own id; the id is linked once the text is first
        // saved.
        DescriptionText = addition?.DescriptionText ?? new Text { Id = Guid.CreateVersion7() };
        ReasonText = addition?.AdditionRegular?.ReasonText ?? new Text { Id = Guid.CreateVersion7() };
        ConsequenceText = addition?.AdditionRegular?.ConsequenceText ?? new Text { Id = Guid.CreateVersion7() };
        RaiseListChangedEvents(true);
    }

    private async Task BindSrcAdditionRegularListChangedAsync(object? sender, ListChangedEventArgs e)
    {
        // Only an edited item saves; resets and other list changes from rebinding are ignored.
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            // Muted while saving, so values written back during the save do not start another.
            RaiseListChangedEvents(false);
            try
            {
                await WithProgressBarAsync(_command.SaveAdditionRegularAsync);
            }
            finally
            {
                // The finally block unmutes the sources even when the save throws.
                RaiseListChangedEvents(true);
            }
        }
    }

    private async Task TextListChangedAsync(ListChangedEventArgs e, Text? text, RichEditControlEx editor, Action<Text> link)
    {
        // Saves are skipped while the view is hidden.
        if (!Visible || text is null || e.ListChangedType != ListChangedType.ItemChanged)
            return;

        RaiseListChangedEvents(false);
        try
        {
            // The plain copy is refreshed from the editor so it is stored together with the RTF.
            text.Plain = editor.Text;
            // If this save throws, the exception skips link below, so a text that failed to save
            // is never linked.
            await WithProgressBarAsync(() => _command.SaveTextAsync(text));
        }
        finally
        {
            RaiseListChangedEvents(true);
        }

        // A new text is linked only after its first save; an existing link is never replaced.
        // Linking a reason or consequence text changes the regular part, which saves it.
        link(text);
    }

    /// <summary>
    /// Muting all five together stops values written back into one source during a save from
    /// starting saves on the others.
    /// </summary>
    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcAddition.RaiseListChangedEvents = raise;
        bindSrcAdditionRegular.RaiseListChangedEvents = raise;
        bindSrcDescriptionText.RaiseListChangedEvents = raise;
        bindSrcReasonText.RaiseListChangedEvents = raise;
        bindSrcConsequenceText.RaiseListChangedEvents = raise;
    }

    private Task luAddGroups_ButtonClickAsync(object? sender, ButtonPressedEventArgs e)
    {
        // DELETE acts only when the lookup's value parses as a non-empty Guid. Any other tag or
        // value does nothing.
        switch (e.Button?.Tag?.ToString())
        {
            case "ADD":
                return WithProgressBarAsync(() => AddAdditionGroupAsync("", Addition));
            case "DELETE" when Guid.TryParse(luAddGroups.EditValue?.ToString(), out var id) && id != Guid.Empty:
                // Find returns null for an id that is not in the list, and
                // DeleteAdditionGroupAsync then returns without acting.
                var group = AdditionGroups.Find(c => c.Id == id);
                return WithProgressBarAsync(() => DeleteAdditionGroupAsync(group, Addition));
        }

        return Task.CompletedTask;
    }

    private async Task AddAdditionGroupAsync(string? groupName, Domain.Entities.Addition? addition)
    {
        if (addition is null)
            return;

        using var dlg = new InputDialog
        {
            Caption = Resources.AddAdditionGroup,
            InputValue = groupName
        };

        // Cancelling or entering a blank name ends the method without any change.
        if (dlg.Show() == DialogResult.OK)
        {
            var name = dlg.InputValue;

            if (!string.IsNullOrWhiteSpace(name))
            {
                // A taken name reopens the dialog with the rejected name, until the name is
                // unused, blank or the dialog is cancelled.
                if (await _command.IsGroupNameInUseAsync(name))
                {
                    ShowWarning(Resources.AdditionGroupNameInUse);
                    // Each retry opens a new dialog. The current one is disposed when this call
                    // returns.
                    await AddAdditionGroupAsync(name, addition);
                    return;
                }

                var group = new AdditionGroup { Id = Guid.CreateVersion7(), Name = name, ProjectId = addition.ProjectId };
                await _command.SaveAdditionGroupAsync(group);
                // Listed and reset before the assignment, so the lookup can already show the new
                // group when AdditionGroupId changes.
                AdditionGroups.Add(group);
                bindSrcAdditionGroup.ResetBindings(false);
                addition.AdditionGroupId = group.Id;
            }
        }
    }

    private async Task DeleteAdditionGroupAsync(AdditionGroup? group, Domain.Entities.Addition? addition)
    {
        if (addition is null || group is null)
            return;

        // A group used by another addition stays in the list and stays assigned.
        if (await _command.IsGroupInUseAsync(group, addition))
        {
            ShowError(Resources.OnDeleteAdditionGroupInUse);
            return;
        }

        await _command.DeleteAdditionGroupAsync(group);
        AdditionGroups.Remove(group);
        bindSrcAdditionGroup.ResetBindings(false);
        // Cleared regardless of which group the addition held.
        addition.AdditionGroupId = null;
    }

    private Task luContractStandard_ButtonClickAsync(object? sender, ButtonPressedEventArgs e)
    {
        switch (e.Button?.Tag?.ToString())
        {
            case "ADD":
                return AddContractStandardAsync(AdditionRegular);
            case "DELETE" when Guid.TryParse(luContractStandard.EditValue?.ToString(), out var id) && id != Guid.Empty:
                var standard = ContractStandards.Find(c => c.Id == id);
                // A null standard from Find, or a missing regular part, makes the delete return
                // without acting.
                return DeleteContractStandardAsync(standard, AdditionRegular);
        }

        return Task.CompletedTask;
    }

    private async Task AddContractStandardAsync(AdditionRegular? additionRegular)
    {
        if (additionRegular is null)
            return;

        using var dlg = new InputDialog { Caption = Resources.ContractStandard };

        // Cancelling or entering a blank name ends the method without saving anything.
        if (dlg.Show() != DialogResult.OK || string.IsNullOrWhiteSpace(dlg.InputValue))
            return;

        // Saved before it is listed and assigned, so ContractStandardId only points at a saved
        // standard; the assignment then saves the regular part.
        var standard = new ContractStandard { Id = Guid.CreateVersion7(), Name = dlg.InputValue };
        await WithProgressBarAsync(() => _command.SaveContractStandardAsync(standard));
        ContractStandards.Add(standard);
        bindSrcContractStandard.ResetBindings(false);
        additionRegular.ContractStandardId = standard.Id;
    }

    private async Task DeleteContractStandardAsync(ContractStandard? standard, AdditionRegular? additionRegular)
    {
        if (standard is null || additionRegular is null)
            return;

        // A standard used by another addition is kept.
        var inUse = false;
        // The result is passed out through the captured variable, because the wrapped delegate
        // returns only a Task.
        await WithProgressBarAsync(async () => inUse = await _command.IsContractStandardInUseAsync(standard, additionRegular));
        if (inUse)
        {
            ShowError(Resources.ContractStandardInUse);
            return;
        }

        // The confirmation comes only after the in-use check, so the user is never asked about a
        // standard that cannot be deleted.
        if (!ShowYesNoWarning(Resources.DeletContractStandard))
            return;

        await WithProgressBarAsync(() => _command.DeleteContractStandardAsync(standard));
        ContractStandards.Remove(standard);
        bindSrcContractStandard.ResetBindings(false);
        // Cleared only when the regular part pointed at the deleted standard; any other assignment
        // stays.
        if (additionRegular.ContractStandardId == standard.Id)
            additionRegular.ContractStandardId = null;
    }
}
