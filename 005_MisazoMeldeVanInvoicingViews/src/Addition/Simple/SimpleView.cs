using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Simple;

/// <summary>
/// The form of an addition under a simple contract: description, the two letter fields and the
/// delivery term picked from the saved terms, which can be added, renamed and deleted here. Each
/// change is saved through the command.
/// </summary>
[Localization("d4e5f6a7-b8c9-40d1-9e2f-3a4b5c6d7e8f")]
public partial class SimpleView : UserControlWithProgressBar, ISimpleView, IAddition
{
    private ISimpleViewCommand _command;
    private Domain.Entities.Addition? _addition;

    public SimpleView(ISimpleViewCommand command)
    {
        _command = command;

        InitializeComponent();

        // The list starts empty so Add works before the terms are loaded.
        DeliveryTerms = [];
        luDeliveryTerm.AddClearButton();
        // Set after InitializeComponent so it replaces the designer font.
        richDescriptionText.Appearance.Text.Font = new System.Drawing.Font(@"Arial", 12, System.Drawing.FontStyle.Regular);

        // Events are muted during teardown so disposal does not start saves.
        DisposeWith(() => bindSrcAdditionSimple.RaiseListChangedEvents = false);

        luDeliveryTerm.OnAsyncButtonClick(luDeliveryTerm_ButtonClickAsync);
        richDescriptionText.OnAsyncLeave((_, _) => SaveDescriptionAsync());
    }

    public void WithCommand(ISimpleViewCommand command) => _command = command;

    private AdditionSimple? AdditionSimple
    {
        get => bindSrcAdditionSimple.DataSource as AdditionSimple;
        set => bindSrcAdditionSimple.DataSource = value;
    }

    private List<DeliveryTerm> DeliveryTerms
    {
        get => bindSrcDeliveryTerm.DataSource as List<DeliveryTerm> ?? [];
        set => bindSrcDeliveryTerm.DataSource = value;
    }

    protected override Task ViewReadyAsync()
    {
        bindSrcAdditionSimple.OnAsyncListChanged(BindSrcAdditionSimpleListChangedAsync);
        richDescriptionText.Title = itemDescription.Text;

        return Task.CompletedTask;
    }

    public async Task SetAdditionAsync(Domain.Entities.Addition addition)
    {
        await _command.AdditionChangedAsync(addition);
        DeliveryTerms = await _command.GetTermsAsync();

        bindSrcAdditionSimple.RaiseListChangedEvents = false;
        _addition = addition;
        AdditionSimple = addition?.AdditionSimple;
        bindSrcAdditionSimple.RaiseListChangedEvents = true;

        if (addition?.DescriptionText?.Rtf is { } rtf)
            richDescriptionText.RtfText = rtf;
        else
            richDescriptionText.CreateNewDocument();
        richDescriptionText.Modified = false;
    }

    private async Task BindSrcAdditionSimpleListChangedAsync(object? sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            // Muted while saving, so values written back during the save do not start another.
            bindSrcAdditionSimple.RaiseListChangedEvents = false;
            try
            {
                await WithProgressBarAsync(_command.SaveAdditionSimpleAsync);
            }
            finally
            {
                bindSrcAdditionSimple.RaiseListChangedEvents = true;
            }
        }
    }

    /// <summary>
    /// The description is saved when the editor is left after a change, in rich and plain form.
    /// </summary>
    private Task SaveDescriptionAsync()
    {
        if (_addition is null || !richDescriptionText.Modified)
            return Task.CompletedTask;

        richDescriptionText.Modified = false;
        return WithProgressBarAsync(() => _command.SaveDescriptionTextAsync(richDescriptionText.RtfText, richDescriptionText.Text));
    }

    private Task luDeliveryTerm_ButtonClickAsync(object? sender, ButtonPressedEventArgs e)
    {
        if (AdditionSimple is null)
            return Task.CompletedTask;

        var term = DeliveryTerms.Find(c => c.Name == luDeliveryTerm.EditValue as string);

        switch (e.Button?.Tag?.ToString())
        {
            case "ADD":
                return AddDeliveryTermAsync();
            case "EDIT" when term is not null:
                return RenameDeliveryTermAsync(term);
            case "DELETE" when term is not null:
                return DeleteDeliveryTermAsync(term);
        }

        return Task.CompletedTask;
    }

    private async Task AddDeliveryTermAsync()
    {
        using var dlg = new InputDialog { Caption = Resources.ManageTerms };

        if (dlg.Show() != DialogResult.OK || string.IsNullOrWhiteSpace(dlg.InputValue))
            return;

        // Saving a new term also makes it this addition's term, which saves the simple part.
        var term = new DeliveryTerm { Id = Guid.CreateVersion7(), Name = dlg.InputValue };
        await WithProgressBarAsync(() => _command.SaveDeliveryTermAsync(term));
        DeliveryTerms.Add(term);
        bindSrcDeliveryTerm.ResetBindings(false);
    }

    private async Task RenameDeliveryTermAsync(DeliveryTerm term)
    {
        using var dlg = new InputDialog { Caption = Resources.ManageTerms, InputValue = term.Name };

        if (dlg.Show() != DialogResult.OK || string.IsNullOrWhiteSpace(dlg.InputValue) || dlg.InputValue == term.Name)
            return;

        var oldName = term.Name;
        term.Name = dlg.InputValue;
        await WithProgressBarAsync(() => _command.SaveDeliveryTermAsync(term));
        bindSrcDeliveryTerm.ResetBindings(false);

        // The addition keeps its term as text, so it follows the rename to stay on the list.
        if (AdditionSimple is { } simple && simple.DeliveryTerm == oldName)
            simple.DeliveryTerm = term.Name;
    }

    private async Task DeleteDeliveryTermAsync(DeliveryTerm term)
    {
        await WithProgressBarAsync(() => _command.DeleteDeliveryTermAsync(term));
        DeliveryTerms.Remove(term);
        bindSrcDeliveryTerm.ResetBindings(false);
    }
}
