/*
 * Edits one addition and its NS record through three binding sources, saving each change as the
 * user makes it. SetAdditionAsync first tells the command about the new addition, filters the
 * worker lookup and fills the version labels, then assigns the binding sources. ViewReadyAsync
 * must run before editing: it fills the radio groups and attaches the save handlers. Each save
 * turns off list-change events on all three sources and turns them back on afterwards. Addition
 * groups are added and deleted through the group lookup's buttons, and the notes chat is built
 * only on the first expansion of its panel.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

[Localization("47786371-ad53-4173-a9f4-e304f99fa176")]
public partial class Ns8415GeneralView : UserControlWithProgressBar, INsGeneralView
{
    /// <summary>
    /// Set by the constructor or replaced through WithCommand; every save, group check and message
    /// prefix goes through it.
    /// </summary>
    private INsGeneralViewCommand _command;
    /// <summary>
    /// Stays null until the notes panel is first expanded, so the chat is built and bound at most
    /// once.
    /// </summary>
    private Chat _chat;

    public void WithCommand(INsGeneralViewCommand command) => _command = command;

    private Domain.Entities.Addition Addition
    {
        get => bindSrcAddition.DataSource as Domain.Entities.Addition;
        set => bindSrcAddition.DataSource = value;
    }

    /// <summary>
    /// Set-only; this view writes the record into its binding source but never reads it back.
    /// </summary>
    private AdditionNs AdditionNs8415
    {
        set => bindSrcAdditionNs8415.DataSource = value;
    }

    private Text DescriptionText
    {
        get => bindSrcDescriptionText.DataSource as Text;
        set => bindSrcDescriptionText.DataSource = value;
    }

    /// <summary>
    /// The group lookup's data source; adding or deleting a group changes this same list. The
    /// getter returns null if the source holds anything other than a List.
    /// </summary>
    public System.Collections.Generic.List<AdditionGroup> AdditionGroups
    {
        get => bindSrcAdditionGrop.DataSource as System.Collections.Generic.List<AdditionGroup>;
        set => bindSrcAdditionGrop.DataSource = value;
    }

    public ILookUpWorker LookUpWorker => lookUpEdit1;

    public Ns8415GeneralView(INsGeneralViewCommand command)
    {
        _command = command;

        InitializeComponent();

        // An empty list lets Find and Add work before a project's groups are assigned.
        AdditionGroups = [];
        luAddGroups.AddClearButton();
        // Replaces the font loaded from resources in InitializeComponent, so this line must stay
        // after that call.
        richDescriptionText.Appearance.Text.Font = new System.Drawing.Font(@"Arial", 12, System.Drawing.FontStyle.Regular);
        luAddGroups.OnAsyncButtonClick(luAddGroups_ButtonClickAsync);
    }

    protected override Task ViewReadyAsync()
    {
        SetEnums();

        notesPanel.Expanded += (_, _) =>
        {
            if (_chat is not null)
            {
                return;
            }

            _chat = new Chat { Dock = DockStyle.Fill };
            _chat.Bind(bindSrcAddition, "Notes");
            _chat.MessagePrefix = _command.GetMessagePrefix;
            notesPanel.ControlContainer.Controls.Add(_chat);
        };

        // Saving is wired here, after SetEnums, so the radio groups already hold their items.
        bindSrcAdditionNs8415.OnAsyncListChanged(bindSrcAdditionNS8415_ListChangedAsync);
        bindSrcDescriptionText.OnAsyncListChanged(bindSrcTextDescription_ListChangedAsync);
        checkEditPriceAdjus.CheckedChanged += checkEditPriceAdjus_CheckedChanged;

        // Hides the whole group lookup row when the command turns groups off.
        if (!_command.UseAdditionGroups())
        {
            layoutControlItem8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        // Turns off list-change events on all three sources during teardown, so no save handler
        // runs then.
        DisposeWith(() =>
        {
            _chat?.Dispose();
            RaiseListChangedEvents(false);
        });
        richDescriptionText.Title = labelControl4.Text;

        return Task.CompletedTask;
    }

    private async Task bindSrcAdditionNS8415_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // Only ItemChanged starts a save. The Reset raised when SetAdditionAsync assigns a new
        // DataSource is ignored.
        if (e.ListChangedType.Equals(ListChangedType.ItemChanged))
        {
            // Any change raised while the save runs does not start a second save. The finally
            // block turns events back on even if the save throws.
            RaiseListChangedEvents(false);
            try
            {
                await WithProgressBarAsync(_command.SaveAdditionNsAsync);
            }
            finally
            {
                RaiseListChangedEvents(true);
            }
        }
    }

    private async Task bindSrcTextDescription_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // While the view is hidden, description changes are not saved.
        if (!Visible)
        {
            return;
        }

        if (e.ListChangedType.Equals(ListChangedType.ItemChanged))
        {
            RaiseListChangedEvents(false);
            try
            {
                // Copies the editor's plain text into Plain before saving, so Plain is saved
                // together with the bound Rtf.
                DescriptionText.Plain = this.richDescriptionText.Text;
                await WithProgressBarAsync(() => _command.SaveTextAsync(DescriptionText));
            }
            finally
            {
                RaiseListChangedEvents(true);
            }
            // Links the text to the addition only if no link exists yet. A new Text from
            // SetAdditionAsync gets linked after its first save.
            Addition.DescriptionTextId ??= DescriptionText.Id;
        }
    }

    private void checkEditPriceAdjus_CheckedChanged(object sender, EventArgs e)
    {
        rgPriceChange.Enabled = checkEditPriceAdjus.Checked;
    }

    private void checkEdit2_CheckedChanged(object sender, EventArgs e)
    {
        textEdit2.Enabled = checkEdit2.Checked;
        textEdit3.Enabled = checkEdit2.Checked;
    }

    private Task luAddGroups_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        // Buttons are told apart by Tag. Any tag other than ADD or DELETE does nothing.
        switch (e.Button?.Tag?.ToString())
        {
            case "ADD":
                return WithProgressBarAsync(() => AddAdditionGroupAsync("", Addition));
            // DELETE needs a non-empty Guid in EditValue. If no group in the list has that id,
            // group is null and DeleteAdditionGroupAsync does nothing.
            case "DELETE" when Guid.TryParse(luAddGroups.EditValue?.ToString(), out var id) && id != Guid.Empty:
                var group = AdditionGroups.Find(c => c.Id == id);

                return WithProgressBarAsync(() => DeleteAdditionGroupAsync(group, this.Addition));
        }

        return Task.CompletedTask;
    }

    public async Task SetAdditionAsync(Domain.Entities.Addition addition)
    {
        await _command.AdditionChangedAsync(addition);
        // && binds tighter than ||. The addition's own worker is always kept; other workers must
        // not have that Firstname and must have no ActualDate or one from today on. For example, a
        // worker whose ActualDate was yesterday is hidden unless it is the addition's worker.
        LookUpWorker.FilterWorkers(p => p.Id == addition?.WorkerId || p.Firstname != "Slettet ansatt" &&
            (p.ActualDate?.Date >= DateTime.Now.Date || p.ActualDate is null));
        SetVersions(addition);

        Addition = addition;
        AdditionNs8415 = addition?.AdditionNs;
        // With no addition, a new Text with a fresh id is bound, so the description editor always
        // has an object.
        DescriptionText = addition?.DescriptionText ?? new Text() { Id = Guid.CreateVersion7() };
    }

    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcAddition.RaiseListChangedEvents = raise;
        bindSrcAdditionNs8415.RaiseListChangedEvents = raise;
        bindSrcDescriptionText.RaiseListChangedEvents = raise;
    }

    private void SetVersions(Domain.Entities.Addition addition)
    {
        if (addition is not null)
        {
            // With versions 1, 2 and 3 and VersionNr 2, the previous label shows version 1's name
            // and the next label shows version 3's name.
            prevVersions.Text = string.Join(", ", addition.Versions.Where(p => p.VersionNr < addition.VersionNr).Select(p => p.Name));
            nextVersions.Text = string.Join(", ", addition.Versions.Where(p => p.VersionNr > addition.VersionNr).Select(p => p.Name));

            itemPrevVersions.Visibility = string.IsNullOrWhiteSpace(prevVersions.Text) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            itemNextVersions.Visibility = string.IsNullOrWhiteSpace(nextVersions.Text) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // A single version hides the whole group, even when a label has text.
            groupVersions.Visibility = addition.Versions.Count > 1 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            return;
        }

        groupVersions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
    }

    private void SetEnums()
    {
        rgReason.Properties.Items.Add(new RadioGroupItem(AdditionReason.Accepted_Reason_Addition, AdditionReason.Accepted_Reason_Addition.GetName()));
        rgReason.Properties.Items.Add(new RadioGroupItem(AdditionReason.Rejected_Reason_Addition, AdditionReason.Rejected_Reason_Addition.GetName()));
        rgPriceChange.Properties.Items.Add(new RadioGroupItem(AdditionPriceChange.Accepted_PriceChange_Addition, AdditionPriceChange.Accepted_PriceChange_Addition.GetName()));
        rgPriceChange.Properties.Items.Add(new RadioGroupItem(AdditionPriceChange.Rejected_PriceChange_Addition, AdditionPriceChange.Rejected_PriceChange_Addition.GetName()));

        ((AdditionCostSpecification)0).ToListItem().ForEach(p => rgCostSpec.Properties.Items.Add(new RadioGroupItem(p.Value, p.Text)));
    }

    private async Task AddAdditionGroupAsync(string groupName, Domain.Entities.Addition addition)
    {
        if (addition is null)
        {
            return;
        }

        using var dlg = new InputDialog()
        {
            Caption = Resources.AddAdditionGroup,
            InputValue = groupName
        };

        // Cancel or a blank name ends without any change.
        if (dlg.Show() == DialogResult.OK)
        {
            var name = dlg.InputValue;

            if (!string.IsNullOrWhiteSpace(name))
            {
                if (await _command.IsGroupNameInUseAsync(name))
                {
                    this.ShowWarning(Resources.AdditionGroupNameInUse);
                    // Warns, then reopens the dialog with the rejected name filled in, and keeps
                    // doing so until a free name, cancel or blank.
                    await AddAdditionGroupAsync(name, addition);

                    return;
                }

                // The group is saved before it is added to the list and assigned to the addition.
                var group = new AdditionGroup { Id = Guid.CreateVersion7(), Name = name, ProjectId = addition.ProjectId };
                await _command.SaveAdditionGroupAsync(group);
                AdditionGroups.Add(group);
                addition.AdditionGroupId = group.Id;
            }
        }
    }

    private async Task DeleteAdditionGroupAsync(AdditionGroup group, Domain.Entities.Addition addition)
    {
        if (addition is null)
        {
            return;
        }

        if (group is not null && group.Id != Guid.Empty)
        {
            // A group still in use is kept and an error is shown. Otherwise the group is deleted,
            // removed from the list and the addition's group is cleared.
            if (!await _command.IsGroupInUseAsync(group, addition))
            {
                await _command.DeleteAdditionGroupAsync(group);
                AdditionGroups.Remove(group);
                addition.AdditionGroupId = null;
            }
            else
            {
                this.ShowError(Resources.OnDeleteAdditionGroupInUse);
            }
        }
    }
}
