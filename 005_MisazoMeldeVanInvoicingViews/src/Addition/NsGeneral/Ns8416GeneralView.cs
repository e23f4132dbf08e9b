/*
 * A user control that edits one addition, its NS sub-record and its rich-text description through
 * three binding sources, and saves edits through the injected command object. SetAdditionAsync
 * loads a record: it notifies the command, filters the worker lookup, fills the version labels,
 * then assigns the binding sources. ViewReadyAsync fills the radio groups and subscribes
 * list-changed handlers that save on item edits. While a save runs, those handlers mute
 * list-changed events on all three sources. Buttons on the group lookup add or delete addition
 * groups, and the notes chat is built the first time its panel expands.
 */
using System.ComponentModel;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Extensions;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using DevExpress.XtraRichEdit;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

using Addition = Misazo.MeldeVan.Domain.Entities.Addition;

#pragma warning disable MA0051 // Method is too long
[Localization("b5c641ed-219c-4431-b0a5-4394886c006b")]
public partial class Ns8416GeneralView : UserControlWithProgressBar, INsGeneralView
{
    #region Fields

    /// <summary>
    /// Created the first time the notes panel expands, and disposed together with the view.
    /// </summary>
    private Chat? _chat;
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand; later methods dereference it
    /// with !, so it must not be null by then.
    /// </summary>
    private INsGeneralViewCommand? _command;

    #endregion

    #region Public Methods and Operators

    public void WithCommand(INsGeneralViewCommand command)
    {
        _command = command;
    }

    #endregion

    #region Methods

    /// <summary>
    /// The designer sets the data source to typeof(Addition), so this getter returns null until
    /// SetAdditionAsync assigns a real record.
    /// </summary>
    private Addition? Addition
    {
        get => bindSrcAddition.DataSource as Addition;
        set => bindSrcAddition.DataSource = value;
    }

    /// <summary>
    /// Write-only: edits reach the record through the bindings, so nothing here reads it back.
    /// </summary>
    private AdditionNs? AdditionNs8416
    {
        set => bindSrcAdditionNs8416.DataSource = value;
    }

    private Text? DescriptionText
    {
        get => bindSrcDescriptionText.DataSource as Text;
        set => bindSrcDescriptionText.DataSource = value;
    }

    /// <summary>
    /// The constructor starts this as an empty list, so Find, Add and Remove in the group handlers
    /// work before a caller assigns the project's groups.
    /// </summary>
    public List<AdditionGroup>? AdditionGroups
    {
        get => bindSrcAdditionGrop.DataSource as List<AdditionGroup>;
        set => bindSrcAdditionGrop.DataSource = value;
    }

    public ILookUpWorker LookUpWorker => lookUpEdit1;

    public Ns8416GeneralView(INsGeneralViewCommand command)
    {
        _command = command;

        // This must run before the lines below, because it creates bindSrcAdditionGrop and the
        // editors they touch.
        InitializeComponent();
        AdditionGroups = [];
        luAddGroups.AddClearButton();
        richDescriptionText.Appearance.Text.Font = new Font("Arial", 12f, FontStyle.Regular);

        // On dispose, list-changed events on all three sources are switched off, so edits pushed
        // during teardown do not start saves.
        DisposeWith(() =>
        {
            _chat?.Dispose();
            RaiseListChangedEvents(raise: false);
        });

        luAddGroups.OnAsyncButtonClick(luAddGroups_ButtonClickAsync);
    }

    protected override Task ViewReadyAsync()
    {
        SetEnums();

        // Only the first expansion builds the chat; later expansions return at the null check. The
        // chat binds to Notes through bindSrcAddition, so it follows whichever addition is
        // current.
        notesPanel.Expanded += (_, _) =>
        {
            if (_chat != null)
            {
                return;
            }

            _chat = new Chat { Dock = DockStyle.Fill };
            _chat.Bind(bindSrcAddition, nameof(Addition.Notes));
            _chat.MessagePrefix = _command.GetMessagePrefix;
            notesPanel.ControlContainer.Controls.Add(_chat);
        };

        bindSrcAdditionNs8416.OnAsyncListChanged(BindSrcAdditionNs8416ListChangedAsync);
        bindSrcDescriptionText.OnAsyncListChanged(BindSrcDescriptionTextListChangedAsync);

        // Hides the group lookup row when the command reports that addition groups are not used.
        if (!_command.UseAdditionGroups())
        {
            layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        richDescriptionText.Title = simpleLabelItem1.Text;

        return Task.CompletedTask;
    }

    private async Task BindSrcAdditionNs8416ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // Only edits to an item save. Assigning a new data source in SetAdditionAsync raises a
        // different change type, so loading a record does not trigger a save.
        if (e.ListChangedType != ListChangedType.ItemChanged)
        {
            return;
        }

        // Muting all three sources keeps value changes made during the save from re-entering these
        // handlers. Events are switched back on once the save completes.
        RaiseListChangedEvents(raise: false);

        await WithProgressBarAsync(
                () => _command!.SaveAdditionNsAsync());

        RaiseListChangedEvents(raise: true);
    }

    private async Task BindSrcDescriptionTextListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // Changes raised while the control is hidden are ignored.
        if (!Visible)
        {
            return;
        }

        if (e.ListChangedType != ListChangedType.ItemChanged)
        {
            return;
        }

        RaiseListChangedEvents(raise: false);

        // The binding carries only Rtf, so the plain text is copied from the editor before saving.
        DescriptionText.Plain = richDescriptionText.Text;

        await WithProgressBarAsync(
                () => _command!.SaveTextAsync(DescriptionText));

        RaiseListChangedEvents(raise: true);

        var addition = Addition;
        // A description created fresh in SetAdditionAsync is linked to the addition after its
        // first save. The ??= leaves an existing link unchanged.
        addition.DescriptionTextId ??= DescriptionText.Id;
    }

    private void checkEdit1_CheckedChanged(object sender, EventArgs e)
    {
        // The price-change options can be chosen only while this box is checked.
        rgPriceChange.Enabled = checkEdit1.Checked;
    }

    private void checkEdit2_CheckedChanged(object sender, EventArgs e)
    {
        // The delay reason and period rows are enabled only while the deadline-changed box is
        // checked.
        layoutControlItem5.Enabled = checkEdit2.Checked;
        layoutControlItem6.Enabled = checkEdit2.Checked;
    }

    private Task luAddGroups_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        // The button's Tag string picks the action. Any button whose Tag is neither value, such as
        // the added clear button, falls through and does nothing.
        switch (e.Button?.Tag?.ToString())
        {
            case "ADD":
                return WithProgressBarAsync(() => AddAdditionGroupAsync("", Addition));

            case "DELETE":
            {
                // An empty or unparsable selection does nothing. Find may return null, which
                // DeleteAdditionGroupAsync ignores.
                if (Guid.TryParse(luAddGroups.EditValue?.ToString(), out var id) && id != Guid.Empty)
                {
                    var group = AdditionGroups.Find(c => c.Id == id);
                    return DeleteAdditionGroupAsync(group, Addition);
                }

                break;
            }
        }

        return Task.CompletedTask;
    }

    public async Task SetAdditionAsync(Addition addition)
    {
        // The command is notified before any binding source switches to the new record.
        await _command!.AdditionChangedAsync(addition);

        // The addition's current worker is always kept. Other workers are kept only if their first
        // name differs from the compared literal and their ActualDate is null, today or later. For
        // example, a worker whose ActualDate was yesterday is hidden unless already assigned.
        LookUpWorker.FilterWorkers(p => p.Id == addition?.WorkerId
                                     || (p.Firstname != "Slettet ansatt"
                                         && (p.ActualDate == null || p.ActualDate >= DateTime.Now.Date)));

        SetVersions(addition);

        Addition = addition;
        AdditionNs8416 = addition?.AdditionNs;
        // With no description, a new Text gets a version-7 Guid up front, so its Id can be stored
        // on the addition after its first save.
        DescriptionText = addition?.DescriptionText ?? new Text { Id = Guid.CreateVersion7() };
    }

    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcAddition.RaiseListChangedEvents = raise;
        bindSrcAdditionNs8416.RaiseListChangedEvents = raise;
        bindSrcDescriptionText.RaiseListChangedEvents = raise;
    }

    /// <summary>
    /// Example: versions numbered 1, 2 and 3 with the current one at 2 show version 1's name as
    /// previous and version 3's as next. A label row whose list is blank is hidden.
    /// </summary>
    private void SetVersions(Addition? addition)
    {
        if (addition != null)
        {
            prevVersions.Text = string.Join(", ",
                                            addition.Versions
                                                    .Where(p => p.VersionNr < addition.VersionNr)
                                                    .Select(p => p.Name));

            nextVersions.Text = string.Join(", ",
                                            addition.Versions
                                                    .Where(p => p.VersionNr > addition.VersionNr)
                                                    .Select(p => p.Name));

            itemPrevVersions.Visibility =
                string.IsNullOrWhiteSpace(prevVersions.Text)
                    ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                    : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            itemNextVersions.Visibility =
                string.IsNullOrWhiteSpace(nextVersions.Text)
                    ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                    : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // The group is shown only when the addition has more than one version.
            groupVersions.Visibility =
                addition.Versions.Count > 1
                    ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                    : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        else
        {
            groupVersions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
    }

    private void SetEnums()
    {
        rgReason.Properties.Items
                .Add(new RadioGroupItem(AdditionReason.Unknown,
                                        AdditionReason.Unknown.GetName()));

        rgReason.Properties.Items
                .Add(new RadioGroupItem(AdditionReason.Client,
                                        AdditionReason.Client.GetName()));

        rgPriceChange.Properties.Items
                     .Add(new RadioGroupItem(AdditionPriceChange.BothUnknown,
                                 AdditionPriceChange.BothUnknown.GetName()));

        rgPriceChange.Properties.Items
                     .Add(new RadioGroupItem(AdditionPriceChange.NewUnknown,
                                 AdditionPriceChange.NewUnknown.GetName()));

        rgPriceChange.Properties.Items
                     .Add(new RadioGroupItem(AdditionPriceChange.KnownOrPartialKnown,
                                 AdditionPriceChange.KnownOrPartialKnown.GetName()));

        // The cost-specification items come from ToListItem called on the None value, each item
        // adding its Value and Text.
        AdditionCostSpecification.None.ToListItem()
                                 .ForEach(p => rgCostSpec.Properties
                                                         .Items.Add(new RadioGroupItem(p.Value, p.Text)));
    }

    /// <summary>
    /// Does nothing when there is no addition, the dialog is not confirmed, or the name is blank.
    /// When the name is in use, the method calls itself, reopening the dialog with the rejected
    /// name until the user enters a free name or cancels.
    /// </summary>
    private async Task AddAdditionGroupAsync(string groupName, Addition? addition)
    {
        if (addition == null)
        {
            return;
        }

        using var dlg = new InputDialog();
        dlg.Caption = Resources.AddAdditionGroup;
        dlg.InputValue = groupName;

        if (dlg.Show() == DialogResult.OK)
        {
            var name = dlg.InputValue;

            if (!string.IsNullOrWhiteSpace(name))
            {
                var inUse = await _command!.IsGroupNameInUseAsync(name);

                if (inUse)
                {
                    this.ShowWarning(Resources.AdditionGroupNameInUse);

                    // Vis input dialogen på nytt, fordi navnet er i bruk.
                    await AddAdditionGroupAsync(name, addition);
                    return;
                }

                var group = new AdditionGroup
                {
                    Id = Guid.CreateVersion7(),
                    Name = name,
                    ProjectId = addition.ProjectId
                };

                // If the save throws, the lines below do not run, so neither the list nor the
                // addition changes.
                await _command!.SaveAdditionGroupAsync(group);

                AdditionGroups.Add(group);

                addition.AdditionGroupId = group.Id;
            }
        }
    }

    /// <summary>
    /// A group is deleted only when the command reports it unused. The addition's group id is then
    /// cleared; otherwise an error is shown and nothing changes.
    /// </summary>
    private async Task DeleteAdditionGroupAsync(AdditionGroup? group, Addition? addition)
    {
        if (addition == null)
        {
            return;
        }

        if (group != null && group.Id != Guid.Empty)
        {
            var inUse = await _command!.IsGroupInUseAsync(group, addition);

            if (!inUse)
            {
                await _command!.DeleteAdditionGroupAsync(group);
                AdditionGroups.Remove(group);
                addition.AdditionGroupId = null;
            }
            else
            {
                this.ShowError(Resources.OnDeleteAdditionGroupInUse);
            }
        }
    }

    #endregion

}
