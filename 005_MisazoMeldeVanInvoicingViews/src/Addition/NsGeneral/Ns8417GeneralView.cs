/*
 * Edits one Addition record in a DevExpress form through three binding sources: the Addition
 * itself, its AdditionNs detail and its description Text. The view is built in the constructor,
 * wired in ViewReadyAsync and filled by SetAdditionAsync. After that, a property edit on the
 * detail or the description is saved at once through the command object. List-changed events on
 * all three sources are switched off while a save runs, so edits made during the save do not start
 * another one. Buttons on the group lookup add or delete AdditionGroup records, and the notes chat
 * is created only when its panel is first expanded.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;

[Localization("bfdbe36d-d657-45e8-b751-32e27ec435ec")]
public class Ns8417GeneralView : UserControlWithProgressBar, INsGeneralView
{
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand; every save, lookup check and
    /// message prefix goes through it.
    /// </summary>
    private INsGeneralViewCommand _command;
    /// <summary>
    /// Stays null until the notes panel is first expanded; the DisposeWith callback disposes it if
    /// it was created.
    /// </summary>
    private Chat _chat;
    private System.ComponentModel.IContainer components;

    /// <inheritdoc />
    public void WithCommand(INsGeneralViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// The designer gives this source a Type as its DataSource, so the getter returns null until
    /// SetAdditionAsync assigns a real entity.
    /// </summary>
    private Domain.Entities.Addition Addition
    {
        get => bindSrcAddition.DataSource as Domain.Entities.Addition;
        set => bindSrcAddition.DataSource = value;
    }

    /// <summary>
    /// Write-only; bound editors read the detail through bindSrcAdditionNs8417, and a null addition
    /// leaves the source empty.
    /// </summary>
    private Domain.Entities.AdditionNs AdditionNs8417
    {
        set => bindSrcAdditionNs8417.DataSource = value;
    }


    /// <summary>
    /// The getter is read by the description save handler and returns null while the source still
    /// holds only the designer's Type.
    /// </summary>
    private Domain.Entities.Text DescriptionText
    {
        get => bindSrcDescriptionText.DataSource as Domain.Entities.Text;
        set => bindSrcDescriptionText.DataSource = value;
    }


    /// <summary>
    /// Backing list for the group lookup; Add, Find and Remove in the group handlers act on this
    /// list directly.
    /// </summary>
    public List<Domain.Entities.AdditionGroup> AdditionGroups
    {
        get => bindSrcAdditionGrop.DataSource as List<Domain.Entities.AdditionGroup>;
        set => bindSrcAdditionGrop.DataSource = value;
    }

    /// <inheritdoc />
    public Module.Controls2.ILookUpWorker LookUpWorker => lookUpEdit1;

    public Ns8417GeneralView(INsGeneralViewCommand command)
    {
        _command = command;

        InitializeComponent();

        // Replaces the designer's Type DataSource with a real list, so the getter used by Find,
        // Add and Remove does not return null.
        AdditionGroups = [];
        luAddGroups.AddClearButton();
        richDescriptionText.Appearance.Text.Font = new(@"Arial", 12, FontStyle.Regular);

        // Stops change events on teardown, so disposing bound controls cannot start a save.
        DisposeWith(() =>
        {
            _chat?.Dispose();
            RaiseListChangedEvents(false);
        });

        luAddGroups.OnAsyncButtonClick(luAddGroups_ButtonClickAsync);
    }

    /// <summary>
    /// Handlers are attached here rather than in the constructor; all the work is synchronous, so
    /// the method returns a completed task.
    /// </summary>
    protected override Task ViewReadyAsync()
    {
        SetEnums();

        notesPanel.Expanded += (_, _) =>
        {
            if (_chat != null) return; //Fist time expanded
            _chat = new()
            {
                Dock = DockStyle.Fill
            };

            // Binding through bindSrcAddition lets the chat follow whichever Addition is loaded
            // later, not only the one present at first expand.
            _chat.Bind(bindSrcAddition, nameof(Addition.Notes));
            _chat.MessagePrefix = _command.GetMessagePrefix;
            notesPanel.ControlContainer.Controls.Add(_chat);
        };

        // Only these two sources save on edit; edits bound to bindSrcAddition alone have no save
        // handler in this view.
        bindSrcAdditionNs8417.OnAsyncListChanged(bindSrcAdditionNS8417_ListChangedAsync);
        bindSrcDescriptionText.OnAsyncListChanged(bindSrcTextDescription_ListChangedAsync);
        checkEditPriceAdjus.CheckedChanged += checkEditPriceAdjus_CheckedChanged;

        if (!_command.UseAdditionGroups())
        {
            // Hide group if not in use
            layoutControlItem9.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        // The designer leaves Title null; it is copied from the label here so both show the same
        // localized text.
        richDescriptionText.Title = labelControl4.Text;

        return Task.CompletedTask;
    }

    /// <summary>
    /// Only ItemChanged, a property edit on the current item, triggers a save. Assigning a new
    /// DataSource in SetAdditionAsync raises Reset instead, so loading a record saves nothing.
    /// </summary>
    private async Task bindSrcAdditionNS8417_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType != ListChangedType.ItemChanged) return;
        RaiseListChangedEvents(false);
        try
        {
            await WithProgressBarAsync(_command.SaveAdditionNsAsync, false);
        }
        finally
        {
            // Runs in finally so events come back even when the save throws.
            RaiseListChangedEvents(true);
        }
    }


    private async Task bindSrcTextDescription_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // Skips saves while the control is hidden, for example when the bound RTF is first pushed
        // into the editor.
        if (!Visible) return; // Do not update if form is not showed yet

        if (e.ListChangedType != ListChangedType.ItemChanged) return;
        RaiseListChangedEvents(false);
        try
        {
            // Only Rtf is data-bound, so the plain text is copied from the editor by hand before
            // each save.
            DescriptionText.Plain = richDescriptionText.Text;
            await WithProgressBarAsync(() => _command.SaveTextAsync(DescriptionText), false);
        }
        finally
        {
            RaiseListChangedEvents(true);
        }
        // The ??= links the text only when the Addition has no id yet. Example: a new Addition
        // with a null DescriptionTextId takes the Guid made in SetAdditionAsync after the first
        // saved edit; a present id is never overwritten.
        Addition.DescriptionTextId ??= DescriptionText.Id;
    }

    /// <summary>
    /// The price-change choice can be edited only while the price-adjustment box is checked.
    /// </summary>
    private void checkEditPriceAdjus_CheckedChanged(object sender, EventArgs e)
    {
        rgPriceChange.Enabled = checkEditPriceAdjus.Checked;
    }

    /// <summary>
    /// Attached in InitializeComponent. One box enables editors bound to two entities: textEdit2 to
    /// AdditionNs and textEdit3 to Addition.
    /// </summary>
    private void checkEdit2_CheckedChanged(object sender, EventArgs e)
    {
        textEdit2.Enabled = checkEdit2.Checked;
        textEdit3.Enabled = checkEdit2.Checked;
    }

    /// <summary>
    /// Dispatches on the button Tag text. A null button, a null tag or any tag other than ADD or
    /// DELETE returns a completed task.
    /// </summary>
    private Task luAddGroups_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button?.Tag?.ToString())
        {
            case "ADD":
                return WithProgressBarAsync(() => AddAdditionGroupAsync("", Addition), false);
            case "DELETE":
            {
                // EditValue must parse as a non-empty Guid. If Find gets no match, group is null
                // and the delete method does nothing.
                if (Guid.TryParse(luAddGroups.EditValue?.ToString(), out var id) && id != default)
                {
                    var group = AdditionGroups.Find(c => c.Id == id);
                    return WithProgressBarAsync(() => DeleteAdditionGroupAsync(group, Addition), false);
                }

                break;
            }
        }

        return Task.CompletedTask;
    }

    /// <inheritdoc />
    public async Task SetAdditionAsync(Domain.Entities.Addition addition)
    {
        // The command is told about the new addition before any binding source changes.
        await _command.AdditionChangedAsync(addition);
        // Because && binds tighter than ||, the worker already assigned is always listed. Any
        // other worker is listed only if its first name differs from the fixed string and its
        // ActualDate is null or today or later. Example: a worker whose ActualDate was yesterday
        // shows only when that worker is addition.WorkerId.
        LookUpWorker.FilterWorkers(p =>
            p.Id == addition?.WorkerId ||
            p.Firstname != "Slettet ansatt" && (p.ActualDate == null || p.ActualDate >= DateTime.Now.Date));

        SetVersions(addition);
        Addition = addition;
        AdditionNs8417 = addition?.AdditionNs;
        // When the addition has no text, a new Text with a version 7 Guid is bound, so the first
        // edit saves under that id and the handler at the description save links it.
        DescriptionText = addition?.DescriptionText ?? new() { Id = Guid.CreateVersion7() };
    }

    /// <summary>
    /// The group source is not included, so changes to the group list still raise events.
    /// </summary>
    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcAddition.RaiseListChangedEvents = raise;
        bindSrcAdditionNs8417.RaiseListChangedEvents = raise;
        bindSrcDescriptionText.RaiseListChangedEvents = raise;
    }


    /// <summary>
    /// Example: Versions numbered 1, 2 and 3 with the current VersionNr 2 gives the first name in
    /// prevVersions and the third in nextVersions; both rows and the group show. With a single
    /// version, both texts are empty and the group is hidden.
    /// </summary>
    private void SetVersions(Domain.Entities.Addition addition)
    {
        if (addition != null)
        {
            prevVersions.Text = string.Join(", ",
                addition.Versions.Where(p => p.VersionNr < addition.VersionNr).Select(p => p.Name));
            nextVersions.Text = string.Join(", ",
                addition.Versions.Where(p => p.VersionNr > addition.VersionNr).Select(p => p.Name));

            itemPrevVersions.Visibility = string.IsNullOrWhiteSpace(prevVersions.Text)
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            itemNextVersions.Visibility = string.IsNullOrWhiteSpace(nextVersions.Text)
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            groupVersions.Visibility = addition.Versions.Count > 1
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        else
        {
            groupVersions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
    }


    /// <summary>
    /// Items appear in the order they are added. The cost specification items come from the
    /// ToListItem(false) extension rather than a fixed list.
    /// </summary>
    private void SetEnums()
    {
        rgReason.Properties.Items.Add(new(AdditionReason.ProjectCodeChange, AdditionReason.ProjectCodeChange.GetName()));
        rgReason.Properties.Items.Add(new(AdditionReason.QuantityChange, AdditionReason.QuantityChange.GetName()));
        rgReason.Properties.Items.Add(new(AdditionReason.AdditionalWork, AdditionReason.AdditionalWork.GetName()));
        rgReason.Properties.Items.Add(new(AdditionReason.Suggestion, AdditionReason.Suggestion.GetName()));
        rgPriceChange.Properties.Items.Add(new(
            AdditionPriceChange.CalculatedPrice,
            AdditionPriceChange.CalculatedPrice.GetName()));
        rgPriceChange.Properties.Items.Add(new(
            AdditionPriceChange.AutomaticPrice,
            AdditionPriceChange.AutomaticPrice.GetName()));

        AdditionCostSpecification.Hour.ToListItem(false).ForEach(p =>
            rgCostSpec.Properties.Items.Add(new(p.Value, p.Text)));
    }

    /// <summary>
    /// Cancel or a blank name ends without changes. A name already in use shows a warning and
    /// reopens the dialog, filled with the rejected name, by calling itself until the user cancels
    /// or enters a free name.
    /// </summary>
    private async Task AddAdditionGroupAsync(string groupName, Domain.Entities.Addition addition)
    {
        if (addition == null) return;
        using var dlg = new InputDialog
        {
            Caption = Properties.Resources.AddAdditionGroup,
            InputValue = groupName
        };

        if (dlg.Show() == DialogResult.OK)
        {
            var name = dlg.InputValue;
            if (!string.IsNullOrWhiteSpace(name))
            {
                if (await _command.IsGroupNameInUseAsync(name))
                {
                    ShowWarning(Properties.Resources.AdditionGroupNameInUse);
                    await AddAdditionGroupAsync(name, addition);
                    return;
                }

                Domain.Entities.AdditionGroup group = new()
                {
                    Id = Guid.CreateVersion7(),
                    Name = name,
                    ProjectId = addition.ProjectId,
                };
                // The group is saved first; only after that does it enter the local list and
                // become the addition's group.
                await _command.SaveAdditionGroupAsync(group);
                AdditionGroups.Add(group);
                addition.AdditionGroupId = group.Id;
            }
        }
    }

    /// <summary>
    /// Deletes only when the command reports the group is not in use; otherwise an error is shown
    /// and nothing changes.
    /// </summary>
    private async Task DeleteAdditionGroupAsync(
        Domain.Entities.AdditionGroup group,
        Domain.Entities.Addition addition)
    {
        if (addition == null) return;
        if (group != null && group.Id != default)
        {
            if (!await _command.IsGroupInUseAsync(group, addition))
            {
                await _command.DeleteAdditionGroupAsync(group);
                AdditionGroups.Remove(group);
                // The deleted group was the selected one, so the addition's group reference is
                // cleared.
                addition.AdditionGroupId = null;
            }
            else
            {
                ShowError(Properties.Resources.OnDeleteAdditionGroupInUse);
            }
        }
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"><see langword="true" /> if managed resources should be disposed; otherwise, <see langword="false" />.</param>
    protected override void Dispose(bool disposing)
    {
        // components holds the designer-created binding sources and the dock manager.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new LocalizedComponentResourceManager(typeof(Ns8417GeneralView));
        var editorButtonImageOptions1 = new EditorButtonImageOptions();
        var serializableAppearanceObject1 = new SerializableAppearanceObject();
        var serializableAppearanceObject2 = new SerializableAppearanceObject();
        var serializableAppearanceObject3 = new SerializableAppearanceObject();
        var serializableAppearanceObject4 = new SerializableAppearanceObject();
        var editorButtonImageOptions2 = new EditorButtonImageOptions();
        var serializableAppearanceObject5 = new SerializableAppearanceObject();
        var serializableAppearanceObject6 = new SerializableAppearanceObject();
        var serializableAppearanceObject7 = new SerializableAppearanceObject();
        var serializableAppearanceObject8 = new SerializableAppearanceObject();
        luAddGroups = new LookUpEdit();
        bindSrcAddition = new BindingSource(components);
        bindSrcAdditionGrop = new BindingSource(components);
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        prevVersions = new LabelControl();
        nextVersions = new LabelControl();
        checkEdit1 = new CheckEdit();
        labelControl1 = new LabelControl();
        dateEdit1 = new DateEdit();
        bindSrcAdditionNs8417 = new BindingSource(components);
        rgCostSpec = new RadioGroup();
        richDescriptionText = new RichEditControlEx();
        bindSrcDescriptionText = new BindingSource(components);
        textEdit4 = new TextEdit();
        dateEdit2 = new DateEdit();
        lookUpEdit1 = new Module.Controls2.LookUpWorker();
        rgPriceChange = new RadioGroup();
        checkEdit5 = new CheckEdit();
        checkEdit4 = new CheckEdit();
        checkEdit3 = new CheckEdit();
        textEdit3 = new TextEdit();
        textEdit2 = new TextEdit();
        rgReason = new RadioGroup();
        checkEdit2 = new CheckEdit();
        labelControl4 = new LabelControl();
        checkEditPriceAdjus = new CheckEdit();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        groupVersions = new DevExpress.XtraLayout.LayoutControlGroup();
        itemPrevVersions = new DevExpress.XtraLayout.LayoutControlItem();
        itemNextVersions = new DevExpress.XtraLayout.LayoutControlItem();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
        notesPanel = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        ((System.ComponentModel.ISupportInitialize)luAddGroups.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAddition).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAdditionGrop).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAdditionNs8417).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rgCostSpec.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcDescriptionText).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rgPriceChange.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit5.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit4.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rgReason.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEditPriceAdjus.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupVersions).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemPrevVersions).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemNextVersions).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        hideContainerRight.SuspendLayout();
        notesPanel.SuspendLayout();
        SuspendLayout();
        // 
        // luAddGroups
        // 
        luAddGroups.DataBindings.Add(new Binding("EditValue", bindSrcAddition, nameof(Addition.AdditionGroupId), true));
        resources.ApplyResources(luAddGroups, "luAddGroups");
        luAddGroups.Name = "luAddGroups";
        luAddGroups.Properties.Buttons.AddRange(new EditorButton[] { new((ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons")), new((ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons1"), resources.GetString("luAddGroups.Properties.Buttons2"), (int)resources.GetObject("luAddGroups.Properties.Buttons3"), (bool)resources.GetObject("luAddGroups.Properties.Buttons4"), (bool)resources.GetObject("luAddGroups.Properties.Buttons5"), (bool)resources.GetObject("luAddGroups.Properties.Buttons6"), editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("luAddGroups.Properties.Buttons7"), resources.GetString("luAddGroups.Properties.Buttons8"), (SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons9"), (ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons10")), new((ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons11"), resources.GetString("luAddGroups.Properties.Buttons12"), (int)resources.GetObject("luAddGroups.Properties.Buttons13"), (bool)resources.GetObject("luAddGroups.Properties.Buttons14"), (bool)resources.GetObject("luAddGroups.Properties.Buttons15"), (bool)resources.GetObject("luAddGroups.Properties.Buttons16"), editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("luAddGroups.Properties.Buttons17"), resources.GetString("luAddGroups.Properties.Buttons18"), (SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons19"), (ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons20")) });
        luAddGroups.Properties.Columns.AddRange(new LookUpColumnInfo[] { new((string)resources.GetObject("luAddGroups.Properties.Columns"), (string)resources.GetObject("luAddGroups.Properties.Columns1"), (int)resources.GetObject("luAddGroups.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("luAddGroups.Properties.Columns3"), (string)resources.GetObject("luAddGroups.Properties.Columns4"), (bool)resources.GetObject("luAddGroups.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("luAddGroups.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("luAddGroups.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("luAddGroups.Properties.Columns8")) });
        luAddGroups.Properties.DataSource = bindSrcAdditionGrop;
        luAddGroups.Properties.DisplayMember = nameof(Domain.Entities.AdditionGroup.Name);
        luAddGroups.Properties.ValueMember = nameof(Domain.Entities.AdditionGroup.Id);
        luAddGroups.StyleController = layoutControl1;
        // 
        // bindSrcAddition
        // 
        bindSrcAddition.DataSource = typeof(Domain.Entities.Addition);
        // 
        // bindSrcAdditionGrop
        // 
        bindSrcAdditionGrop.DataSource = typeof(Domain.Entities.AdditionGroup);
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(prevVersions);
        layoutControl1.Controls.Add(nextVersions);
        layoutControl1.Controls.Add(checkEdit1);
        layoutControl1.Controls.Add(labelControl1);
        layoutControl1.Controls.Add(dateEdit1);
        layoutControl1.Controls.Add(rgCostSpec);
        layoutControl1.Controls.Add(luAddGroups);
        layoutControl1.Controls.Add(richDescriptionText);
        layoutControl1.Controls.Add(textEdit4);
        layoutControl1.Controls.Add(dateEdit2);
        layoutControl1.Controls.Add(lookUpEdit1);
        layoutControl1.Controls.Add(rgPriceChange);
        layoutControl1.Controls.Add(checkEdit5);
        layoutControl1.Controls.Add(checkEdit4);
        layoutControl1.Controls.Add(checkEdit3);
        layoutControl1.Controls.Add(textEdit3);
        layoutControl1.Controls.Add(textEdit2);
        layoutControl1.Controls.Add(rgReason);
        layoutControl1.Controls.Add(checkEdit2);
        layoutControl1.Controls.Add(labelControl4);
        layoutControl1.Controls.Add(checkEditPriceAdjus);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        // 
        // prevVersions
        // 
        resources.ApplyResources(prevVersions, "prevVersions");
        prevVersions.Name = "prevVersions";
        prevVersions.StyleController = layoutControl1;
        // 
        // nextVersions
        // 
        resources.ApplyResources(nextVersions, "nextVersions");
        nextVersions.Name = "nextVersions";
        nextVersions.StyleController = layoutControl1;
        // 
        // checkEdit1
        // 
        checkEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAddition, nameof(Addition.IsWarned), true));
        resources.ApplyResources(checkEdit1, "checkEdit1");
        checkEdit1.Name = "checkEdit1";
        checkEdit1.Properties.Appearance.Options.UseTextOptions = true;
        checkEdit1.Properties.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        checkEdit1.Properties.Caption = (string)resources.GetObject("checkEdit1.Properties.Caption");
        checkEdit1.StyleController = layoutControl1;
        // 
        // labelControl1
        // 
        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Name = "labelControl1";
        labelControl1.StyleController = layoutControl1;
        // 
        // dateEdit1
        // 
        dateEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.AnswerDeadlineDate), true));
        resources.ApplyResources(dateEdit1, "dateEdit1");
        dateEdit1.Name = "dateEdit1";
        dateEdit1.Properties.Buttons.AddRange(new EditorButton[] { new((ButtonPredefines)resources.GetObject("dateEdit1.Properties.Buttons")) });
        dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new() });
        dateEdit1.StyleController = layoutControl1;
        // 
        // bindSrcAdditionNs8417
        // 
        bindSrcAdditionNs8417.DataSource = typeof(Domain.Entities.AdditionNs);
        // 
        // rgCostSpec
        // 
        resources.ApplyResources(rgCostSpec, "rgCostSpec");
        rgCostSpec.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.AdditionCostSpecification), true));
        rgCostSpec.Name = "rgCostSpec";
        rgCostSpec.Properties.AllowMouseWheel = false;
        rgCostSpec.Properties.Appearance.BackColor = Color.Transparent;
        rgCostSpec.Properties.Appearance.Options.UseBackColor = true;
        rgCostSpec.Properties.Appearance.Options.UseTextOptions = true;
        rgCostSpec.Properties.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        rgCostSpec.Properties.BorderStyle = BorderStyles.NoBorder;
        rgCostSpec.Properties.Columns = 1;
        rgCostSpec.StyleController = layoutControl1;
        // 
        // richDescriptionText
        // 
        richDescriptionText.ActiveViewType = RichEditViewType.Simple;
        resources.ApplyResources(richDescriptionText, "richDescriptionText");
        richDescriptionText.Appearance.Text.Font = (Font)resources.GetObject("richDescriptionText.Appearance.Text.Font");
        richDescriptionText.Appearance.Text.ForeColor = Color.Black;
        richDescriptionText.Appearance.Text.Options.UseFont = true;
        richDescriptionText.Appearance.Text.Options.UseForeColor = true;
        richDescriptionText.DataBindings.Add(new Binding("RtfText", bindSrcDescriptionText, nameof(Domain.Entities.Text.Rtf), true));
        richDescriptionText.LayoutUnit = DocumentLayoutUnit.Pixel;
        richDescriptionText.Modified = true;
        richDescriptionText.Name = "richDescriptionText";
        richDescriptionText.Options.Export.Rtf.ExportTheme = false;
        richDescriptionText.Title = null;
        // 
        // bindSrcDescriptionText
        // 
        bindSrcDescriptionText.DataSource = typeof(Domain.Entities.Text);
        // 
        // textEdit4
        // 
        resources.ApplyResources(textEdit4, "textEdit4");
        textEdit4.DataBindings.Add(new Binding("EditValue", bindSrcAddition, nameof(Addition.Reference), true));
        textEdit4.Name = "textEdit4";
        textEdit4.StyleController = layoutControl1;
        // 
        // dateEdit2
        // 
        dateEdit2.DataBindings.Add(new Binding("EditValue", bindSrcAddition, nameof(Addition.WarningDate), true));
        resources.ApplyResources(dateEdit2, "dateEdit2");
        dateEdit2.Name = "dateEdit2";
        dateEdit2.Properties.Buttons.AddRange(new EditorButton[] { new((ButtonPredefines)resources.GetObject("dateEdit2.Properties.Buttons")) });
        dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new() });
        dateEdit2.StyleController = layoutControl1;
        // 
        // lookUpEdit1
        // 
        lookUpEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAddition, nameof(Addition.WorkerId), true));
        resources.ApplyResources(lookUpEdit1, "lookUpEdit1");
        lookUpEdit1.Name = "lookUpEdit1";
        lookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] { new((ButtonPredefines)resources.GetObject("lookUpEdit1.Properties.Buttons")) });
        lookUpEdit1.StyleController = layoutControl1;
        // 
        // rgPriceChange
        // 
        resources.ApplyResources(rgPriceChange, "rgPriceChange");
        rgPriceChange.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.AdditionPriceChange), true));
        rgPriceChange.Name = "rgPriceChange";
        rgPriceChange.Properties.AllowMouseWheel = false;
        rgPriceChange.Properties.Appearance.BackColor = Color.Transparent;
        rgPriceChange.Properties.Appearance.Options.UseBackColor = true;
        rgPriceChange.Properties.Appearance.Options.UseTextOptions = true;
        rgPriceChange.Properties.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        rgPriceChange.Properties.BorderStyle = BorderStyles.NoBorder;
        rgPriceChange.Properties.Columns = 1;
        rgPriceChange.StyleController = layoutControl1;
        // 
        // checkEdit5
        // 
        resources.ApplyResources(checkEdit5, "checkEdit5");
        checkEdit5.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.IsUnitPriceChanged), true));
        checkEdit5.Name = "checkEdit5";
        checkEdit5.Properties.Caption = (string)resources.GetObject("checkEdit5.Properties.Caption");
        checkEdit5.StyleController = layoutControl1;
        // 
        // checkEdit4
        // 
        resources.ApplyResources(checkEdit4, "checkEdit4");
        checkEdit4.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.IsCostChanged), true));
        checkEdit4.Name = "checkEdit4";
        checkEdit4.Properties.Caption = (string)resources.GetObject("checkEdit4.Properties.Caption");
        checkEdit4.StyleController = layoutControl1;
        // 
        // checkEdit3
        // 
        resources.ApplyResources(checkEdit3, "checkEdit3");
        checkEdit3.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.IsBasisCostChanged), true));
        checkEdit3.Name = "checkEdit3";
        checkEdit3.Properties.Caption = (string)resources.GetObject("checkEdit3.Properties.Caption");
        checkEdit3.StyleController = layoutControl1;
        // 
        // textEdit3
        // 
        textEdit3.DataBindings.Add(new Binding("EditValue", bindSrcAddition, nameof(Addition.OfferActualPeriod), true));
        resources.ApplyResources(textEdit3, "textEdit3");
        textEdit3.Name = "textEdit3";
        textEdit3.StyleController = layoutControl1;
        // 
        // textEdit2
        // 
        textEdit2.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.DeadlineDelayReason), true));
        resources.ApplyResources(textEdit2, "textEdit2");
        textEdit2.Name = "textEdit2";
        textEdit2.StyleController = layoutControl1;
        // 
        // rgReason
        // 
        rgReason.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.AdditionReason), true));
        resources.ApplyResources(rgReason, "rgReason");
        rgReason.Name = "rgReason";
        rgReason.Properties.AllowMouseWheel = false;
        rgReason.Properties.Appearance.BackColor = Color.Transparent;
        rgReason.Properties.Appearance.Options.UseBackColor = true;
        rgReason.Properties.Appearance.Options.UseTextOptions = true;
        rgReason.Properties.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        rgReason.Properties.BorderStyle = BorderStyles.NoBorder;
        rgReason.Properties.Columns = 1;
        rgReason.StyleController = layoutControl1;
        // 
        // checkEdit2
        // 
        checkEdit2.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.IsDeadlineChanged), true));
        resources.ApplyResources(checkEdit2, "checkEdit2");
        checkEdit2.Name = "checkEdit2";
        checkEdit2.Properties.Caption = (string)resources.GetObject("checkEdit2.Properties.Caption");
        checkEdit2.StyleController = layoutControl1;
        checkEdit2.CheckedChanged += checkEdit2_CheckedChanged;
        // 
        // labelControl4
        // 
        resources.ApplyResources(labelControl4, "labelControl4");
        labelControl4.Name = "labelControl4";
        labelControl4.StyleController = layoutControl1;
        // 
        // checkEditPriceAdjus
        // 
        checkEditPriceAdjus.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8417, nameof(Domain.Entities.AdditionNs.IsPriceChanged), true));
        resources.ApplyResources(checkEditPriceAdjus, "checkEditPriceAdjus");
        checkEditPriceAdjus.Name = "checkEditPriceAdjus";
        checkEditPriceAdjus.Properties.Caption = (string)resources.GetObject("checkEditPriceAdjus.Properties.Caption");
        checkEditPriceAdjus.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup4, layoutControlGroup5, layoutControlGroup6, layoutControlGroup7, layoutControlGroup8, layoutControlGroup2, groupVersions });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
        layoutControlGroup1.Size = new Size(1056, 1010);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlGroup4
        // 
        layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem10 });
        layoutControlGroup4.Location = new Point(0, 79);
        layoutControlGroup4.Name = "layoutControlGroup4";
        layoutControlGroup4.Size = new Size(1048, 270);
        resources.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = rgReason;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(1024, 44);
        layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = labelControl4;
        layoutControlItem2.Location = new Point(0, 44);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new Size(1024, 17);
        layoutControlItem2.TextVisible = false;
        // 
        // layoutControlItem10
        // 
        layoutControlItem10.Control = richDescriptionText;
        layoutControlItem10.Location = new Point(0, 61);
        layoutControlItem10.Name = "layoutControlItem10";
        layoutControlItem10.Size = new Size(1024, 164);
        layoutControlItem10.TextVisible = false;
        // 
        // layoutControlGroup5
        // 
        layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem11, layoutControlItem12, layoutControlItem13, layoutControlItem3, layoutControlItem6, layoutControlItem14, layoutControlItem15, layoutControlItem16 });
        layoutControlGroup5.Location = new Point(0, 349);
        layoutControlGroup5.Name = "layoutControlGroup5";
        layoutControlGroup5.Size = new Size(1048, 257);
        resources.ApplyResources(layoutControlGroup5, "layoutControlGroup5");
        // 
        // layoutControlItem11
        // 
        layoutControlItem11.Control = checkEditPriceAdjus;
        layoutControlItem11.Location = new Point(0, 0);
        layoutControlItem11.Name = "layoutControlItem11";
        layoutControlItem11.Size = new Size(1024, 24);
        layoutControlItem11.TextVisible = false;
        // 
        // layoutControlItem12
        // 
        layoutControlItem12.Control = rgPriceChange;
        layoutControlItem12.Location = new Point(0, 24);
        layoutControlItem12.Name = "layoutControlItem12";
        layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
        layoutControlItem12.Size = new Size(1024, 44);
        layoutControlItem12.TextVisible = false;
        // 
        // layoutControlItem13
        // 
        layoutControlItem13.Control = checkEdit2;
        layoutControlItem13.Location = new Point(0, 68);
        layoutControlItem13.Name = "layoutControlItem13";
        layoutControlItem13.Size = new Size(1024, 24);
        layoutControlItem13.TextVisible = false;
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = textEdit2;
        layoutControlItem3.Location = new Point(0, 92);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
        layoutControlItem3.Size = new Size(1024, 24);
        resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
        layoutControlItem3.TextSize = new Size(106, 13);
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = textEdit3;
        layoutControlItem6.Location = new Point(0, 116);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
        layoutControlItem6.Size = new Size(1024, 24);
        resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
        layoutControlItem6.TextSize = new Size(106, 13);
        // 
        // layoutControlItem14
        // 
        layoutControlItem14.Control = checkEdit3;
        layoutControlItem14.Location = new Point(0, 140);
        layoutControlItem14.Name = "layoutControlItem14";
        layoutControlItem14.Size = new Size(1024, 24);
        layoutControlItem14.TextVisible = false;
        // 
        // layoutControlItem15
        // 
        layoutControlItem15.Control = checkEdit4;
        layoutControlItem15.Location = new Point(0, 164);
        layoutControlItem15.Name = "layoutControlItem15";
        layoutControlItem15.Size = new Size(1024, 24);
        layoutControlItem15.TextVisible = false;
        // 
        // layoutControlItem16
        // 
        layoutControlItem16.Control = checkEdit5;
        layoutControlItem16.Location = new Point(0, 188);
        layoutControlItem16.Name = "layoutControlItem16";
        layoutControlItem16.Size = new Size(1024, 24);
        layoutControlItem16.TextVisible = false;
        // 
        // layoutControlGroup6
        // 
        layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem17 });
        layoutControlGroup6.Location = new Point(0, 606);
        layoutControlGroup6.Name = "layoutControlGroup6";
        layoutControlGroup6.Size = new Size(1048, 89);
        resources.ApplyResources(layoutControlGroup6, "layoutControlGroup6");
        // 
        // layoutControlItem17
        // 
        layoutControlItem17.Control = rgCostSpec;
        layoutControlItem17.Location = new Point(0, 0);
        layoutControlItem17.Name = "layoutControlItem17";
        layoutControlItem17.Size = new Size(1024, 44);
        layoutControlItem17.TextVisible = false;
        // 
        // layoutControlGroup7
        // 
        layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem18, layoutControlItem19 });
        layoutControlGroup7.Location = new Point(0, 695);
        layoutControlGroup7.Name = "layoutControlGroup7";
        layoutControlGroup7.Size = new Size(1048, 86);
        resources.ApplyResources(layoutControlGroup7, "layoutControlGroup7");
        // 
        // layoutControlItem18
        // 
        layoutControlItem18.Control = dateEdit1;
        layoutControlItem18.Location = new Point(0, 17);
        layoutControlItem18.Name = "layoutControlItem18";
        layoutControlItem18.Size = new Size(1024, 24);
        layoutControlItem18.TextVisible = false;
        // 
        // layoutControlItem19
        // 
        layoutControlItem19.Control = labelControl1;
        layoutControlItem19.Location = new Point(0, 0);
        layoutControlItem19.Name = "layoutControlItem19";
        layoutControlItem19.Size = new Size(1024, 17);
        resources.ApplyResources(layoutControlItem19, "layoutControlItem19");
        layoutControlItem19.TextVisible = false;
        // 
        // layoutControlGroup8
        // 
        layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlItem5, layoutControlItem7, layoutControlItem9 });
        layoutControlGroup8.Location = new Point(0, 861);
        layoutControlGroup8.Name = "layoutControlGroup8";
        layoutControlGroup8.Size = new Size(1048, 141);
        resources.ApplyResources(layoutControlGroup8, "layoutControlGroup8");
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = lookUpEdit1;
        layoutControlItem4.Location = new Point(0, 0);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new Size(1024, 24);
        resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
        layoutControlItem4.TextSize = new Size(106, 13);
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = dateEdit2;
        layoutControlItem5.Location = new Point(0, 24);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new Size(1024, 24);
        resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
        layoutControlItem5.TextSize = new Size(106, 13);
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = textEdit4;
        layoutControlItem7.Location = new Point(0, 48);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Size = new Size(1024, 24);
        resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
        layoutControlItem7.TextSize = new Size(106, 13);
        // 
        // layoutControlItem9
        // 
        layoutControlItem9.Control = luAddGroups;
        layoutControlItem9.Location = new Point(0, 72);
        layoutControlItem9.Name = "layoutControlItem9";
        layoutControlItem9.Size = new Size(1024, 24);
        resources.ApplyResources(layoutControlItem9, "layoutControlItem9");
        layoutControlItem9.TextSize = new Size(106, 13);
        // 
        // layoutControlGroup2
        // 
        layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem8 });
        layoutControlGroup2.Location = new Point(0, 781);
        layoutControlGroup2.Name = "layoutControlGroup2";
        layoutControlGroup2.Size = new Size(1048, 80);
        resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = checkEdit1;
        layoutControlItem8.Location = new Point(0, 0);
        layoutControlItem8.MaxSize = new Size(700, 0);
        layoutControlItem8.MinSize = new Size(78, 35);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Size = new Size(1024, 35);
        layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem8.TextVisible = false;
        // 
        // groupVersions
        // 
        groupVersions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { itemPrevVersions, itemNextVersions });
        groupVersions.Location = new Point(0, 0);
        groupVersions.Name = "groupVersions";
        groupVersions.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
        groupVersions.Size = new Size(1048, 79);
        resources.ApplyResources(groupVersions, "groupVersions");
        // 
        // itemPrevVersions
        // 
        itemPrevVersions.Control = prevVersions;
        itemPrevVersions.Location = new Point(0, 0);
        itemPrevVersions.Name = "itemPrevVersions";
        itemPrevVersions.Size = new Size(1024, 17);
        resources.ApplyResources(itemPrevVersions, "itemPrevVersions");
        itemPrevVersions.TextSize = new Size(88, 13);
        // 
        // itemNextVersions
        // 
        itemNextVersions.Control = nextVersions;
        itemNextVersions.Location = new Point(0, 17);
        itemNextVersions.Name = "itemNextVersions";
        itemNextVersions.Size = new Size(1024, 17);
        resources.ApplyResources(itemNextVersions, "itemNextVersions");
        itemNextVersions.TextSize = new Size(88, 13);
        // 
        // dockManager1
        // 
        dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] { hideContainerRight });
        dockManager1.Form = this;
        dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl" });
        // 
        // hideContainerRight
        // 
        hideContainerRight.BackColor = Color.FromArgb(240, 240, 240);
        hideContainerRight.Controls.Add(notesPanel);
        resources.ApplyResources(hideContainerRight, "hideContainerRight");
        hideContainerRight.Name = "hideContainerRight";
        // 
        // notesPanel
        // 
        notesPanel.Controls.Add(dockPanel1_Container);
        notesPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        notesPanel.ID = new Guid("e2106246-8709-420e-b8d5-8ab5e6d402b2");
        resources.ApplyResources(notesPanel, "notesPanel");
        notesPanel.Name = "notesPanel";
        notesPanel.OriginalSize = new Size(290, 200);
        notesPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        notesPanel.SavedIndex = 0;
        notesPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // Ns8417GeneralView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Controls.Add(hideContainerRight);
        Name = "Ns8417GeneralView";
        ((System.ComponentModel.ISupportInitialize)luAddGroups.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAddition).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAdditionGrop).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAdditionNs8417).EndInit();
        ((System.ComponentModel.ISupportInitialize)rgCostSpec.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcDescriptionText).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)rgPriceChange.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit5.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit4.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)rgReason.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEditPriceAdjus.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupVersions).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemPrevVersions).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemNextVersions).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        hideContainerRight.ResumeLayout(false);
        notesPanel.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private LookUpEdit luAddGroups;
    private BindingSource bindSrcAddition;
    private RichEditControlEx richDescriptionText;
    private BindingSource bindSrcDescriptionText;
    private DateEdit dateEdit2;
    private TextEdit textEdit4;
    /// <summary>
    /// Edits to this source are saved through SaveAdditionNsAsync.
    /// </summary>
    private BindingSource bindSrcAdditionNs8417;
    private DateEdit dateEdit1;
    private RadioGroup rgCostSpec;
    private RadioGroup rgPriceChange;
    private CheckEdit checkEdit5;
    private CheckEdit checkEdit4;
    private CheckEdit checkEdit3;
    private CheckEdit checkEdit2;
    private CheckEdit checkEditPriceAdjus;
    private TextEdit textEdit3;
    private TextEdit textEdit2;
    private RadioGroup rgReason;
    private LabelControl labelControl4;
    /// <summary>
    /// Supplies the group lookup list; RaiseListChangedEvents leaves it unchanged.
    /// </summary>
    private BindingSource bindSrcAdditionGrop;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    private LabelControl labelControl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    /// <summary>
    /// Exposed as LookUpWorker and filtered on each SetAdditionAsync call.
    /// </summary>
    private Module.Controls2.LookUpWorker lookUpEdit1;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
    private DevExpress.XtraBars.Docking.DockPanel notesPanel;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private CheckEdit checkEdit1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private LabelControl prevVersions;
    private LabelControl nextVersions;
    private DevExpress.XtraLayout.LayoutControlGroup groupVersions;
    private DevExpress.XtraLayout.LayoutControlItem itemPrevVersions;
    private DevExpress.XtraLayout.LayoutControlItem itemNextVersions;

    #region Explicit interface implementations

    /// <summary>
    /// These IView members pass straight through to the matching members of the control.
    /// </summary>
    Size IView.Size => Size;

    int IView.Width
    {
        get => Width;
        set => Width = value;
    }

    int IView.Height
    {
        get => Height;
        set => Height = value;
    }

    bool IView.IsViewReady => IsViewReady;

    void IView.CreateControl() => CreateControl();

    void IView.DisposeWith(params IDisposable[] disposables) => DisposeWith(disposables);

    #endregion
}
