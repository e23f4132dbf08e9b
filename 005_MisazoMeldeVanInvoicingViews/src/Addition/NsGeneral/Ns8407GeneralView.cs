/*
 * Shows one addition for editing and saves it as the user changes fields. It uses DevExpress
 * editors, each bound to one of four binding sources. The host builds the control, then
 * ViewReadyAsync wires handlers and fills the radio groups, then SetAdditionAsync loads a record
 * into the binding sources. Edits to the AdditionNs record or the description text raise
 * ListChanged, and the handlers save through _command. While a save runs, change events on all
 * three record sources are switched off. The group lookup's buttons create or delete AdditionGroup
 * rows, and the notes dock panel builds its Chat control the first time it is expanded.
 */
namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Controls2;

[Localization("5895c364-fece-48b7-b930-02beb9b80164")]
public class Ns8407GeneralView : UserControlWithProgressBar, INsGeneralView, IAddition
{
    /// <summary>
    /// Receives every load, save and lookup call this view makes; WithCommand can replace the
    /// instance passed to the constructor.
    /// </summary>
    private INsGeneralViewCommand _command;
    /// <summary>
    /// Stays null until the notes panel is first expanded; the DisposeWith callback disposes it
    /// when the view is torn down.
    /// </summary>
    private Chat _chat;

    public void WithCommand(INsGeneralViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// These properties read and write the binding sources' DataSource. The getters use `as`, so
    /// they return null while DataSource still holds the design-time Type set in
    /// InitializeComponent.
    /// </summary>
    private Domain.Entities.Addition Addition { get => bindSrcAddition.DataSource as Domain.Entities.Addition; set => bindSrcAddition.DataSource = value; }
    private AdditionNs AdditionNs8407 { set => bindSrcAdditionNs8407.DataSource = value; }
    private Domain.Entities.Text DescriptionText { get => bindSrcDescriptionText.DataSource as Domain.Entities.Text; set => bindSrcDescriptionText.DataSource = value; }
    /// <summary>
    /// Backs the luAddGroups lookup list; the add and delete methods change this list in place.
    /// </summary>
    public List<AdditionGroup> AdditionGroups { get => bindSrcAdditionGrop.DataSource as List<AdditionGroup>; set => bindSrcAdditionGrop.DataSource = value; }
    public ILookUpWorker LookUpWorker => this.lookUpEdit1;

    /// <summary>
    /// AdditionGroups is assigned after InitializeComponent because the binding source it writes to
    /// is created there. The DisposeWith callback also switches change events off, so tearing down
    /// the view cannot start a save.
    /// </summary>
    public Ns8407GeneralView(INsGeneralViewCommand command)
    {
        _command = command;
        InitializeComponent();
        AdditionGroups = [];
        this.luAddGroups.AddClearButton();
        this.richDescriptionText.Appearance.Text.Font = new Font("Arial", 12f, FontStyle.Regular);
        DisposeWith(() =>
        {
            _chat?.Dispose();
            RaiseListChangedEvents(false);
        });
        this.luAddGroups.OnAsyncButtonClick(this.luAddGroups_ButtonClickAsync);
    }

    /// <summary>
    /// Fills the radio groups and attaches the save handlers. Handlers attached here only react to
    /// changes made after the view is ready.
    /// </summary>
    protected override Task ViewReadyAsync()
    {
        SetEnums();
        notesPanel.Expanded += (_, _) =>
        {
            if (_chat is not null)
                return;
            _chat = new Chat
            {
                Dock = DockStyle.Fill
            };
            // The chat edits the Notes property of whatever Addition is currently in
            // bindSrcAddition.
            _chat.Bind(bindSrcAddition, nameof(Misazo.MeldeVan.Domain.Entities.Addition.Notes));
            _chat.MessagePrefix = _command.GetMessagePrefix;
            notesPanel.ControlContainer.Controls.Add(_chat);
        };
        this.bindSrcAdditionNs8407.OnAsyncListChanged(bindSrcAdditionNS8407_ListChangedAsync);
        this.bindSrcDescriptionText.OnAsyncListChanged(bindSrcTextDescription_ListChangedAsync);
        this.checkEditPriceAdjus.CheckedChanged += checkEditPriceAdjus_CheckedChanged;
        // When the command reports that addition groups are not in use, the group lookup row is
        // hidden for good.
        if (!_command.UseAdditionGroups())
        {
            layoutControlItem9.Visibility = LayoutVisibility.Never;
        }
        richDescriptionText.Title = labelControl4.Text;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Only ItemChanged triggers a save; Reset or ItemAdded notices from loading a new record do
    /// not. Events are muted during the save so values it writes back do not start a second save.
    /// The finally block turns them on again even if the save throws.
    /// </summary>
    private async Task bindSrcAdditionNS8407_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            RaiseListChangedEvents(false);
            try
            {
                await this.WithProgressBarAsync(_command.SaveAdditionNsAsync);
            }
            finally
            {
                RaiseListChangedEvents(true);
            }
        }
    }

    /// <summary>
    /// The handler does nothing while the control is hidden. Rtf reaches the entity through its
    /// binding, but Plain has to be copied from the editor by hand before saving.
    /// </summary>
    private async Task bindSrcTextDescription_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        if (!Visible)
        {
            return;
        }
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            RaiseListChangedEvents(false);
            try
            {
                this.DescriptionText.Plain = this.richDescriptionText.Text;
                await this.WithProgressBarAsync(() => _command.SaveTextAsync(DescriptionText));
            }
            finally
            {
                RaiseListChangedEvents(true);
            }
            // A description created fresh in SetAdditionAsync is linked to the addition here,
            // after its first successful save.
            if (Addition.DescriptionTextId is null)
            {
                Addition.DescriptionTextId = this.DescriptionText.Id;
            }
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

    /// <summary>
    /// The button's Tag picks the action. A null tag or any other tag returns an already completed
    /// task.
    /// </summary>
    private Task luAddGroups_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button?.Tag?.ToString())
        {
            case "ADD":
                return this.WithProgressBarAsync(() => AddAdditionGroupAsync("", Addition));
            case "DELETE":
                // Delete needs a selected value that parses as a non-empty Guid. If no group in
                // the list has that id, Find returns null and DeleteAdditionGroupAsync ignores it.
                if (Guid.TryParse(luAddGroups.EditValue?.ToString(), out Guid id) && id != Guid.Empty)
                {
                    AdditionGroup group = AdditionGroups.Find(c => c.Id == id);
                    return this.WithProgressBarAsync(() => DeleteAdditionGroupAsync(group, Addition));
                }
                break;
            default:
                break;
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// The command is notified first, then the worker list is filtered, then the version labels are
    /// set, and last the binding sources receive the new data. The filter always keeps the
    /// currently assigned worker. Other workers are dropped if their first name is the literal
    /// shown or their ActualDate is before today. With a null addition, only the second rule
    /// applies.
    /// </summary>
    public async Task SetAdditionAsync(Domain.Entities.Addition addition)
    {
        await _command.AdditionChangedAsync(addition);
        LookUpWorker.FilterWorkers(p => p.Id == addition?.WorkerId ||
        (p.Firstname != "Slettet ansatt" && (!p.ActualDate.HasValue || p.ActualDate >= DateTime.Now.Date)));
        SetVersions(addition);
        Addition = addition;
        AdditionNs8407 = addition?.AdditionNs;
        // With no stored description, a new Text with a version-7 Guid is bound, so typing into
        // the editor gives something to save.
        DescriptionText = addition?.DescriptionText ?? new Domain.Entities.Text { Id = Guid.CreateVersion7() };
    }
    /// <summary>
    /// Switches all three record sources together; the group source is left unchanged.
    /// </summary>
    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcAddition.RaiseListChangedEvents = raise;
        this.bindSrcAdditionNs8407.RaiseListChangedEvents = raise;
        this.bindSrcDescriptionText.RaiseListChangedEvents = raise;
    }

    /// <summary>
    /// Example: versions numbered 1, 2 and 3, named A, B and C, with the addition at number 2.
    /// prevVersions then shows "A", nextVersions shows "C", and the group is shown because Count is
    /// 3. A single version, or a null addition, hides the whole group.
    /// </summary>
    private void SetVersions(Domain.Entities.Addition addition)
    {
        if (addition is not null)
        {
            prevVersions.Text = string.Join(", ", addition.Versions.Where(p => p.VersionNr < addition.VersionNr).Select(p => p.Name));
            nextVersions.Text = string.Join(", ", addition.Versions.Where(p => p.VersionNr > addition.VersionNr).Select(p => p.Name));
            itemPrevVersions.Visibility = (string.IsNullOrWhiteSpace(prevVersions.Text) ? LayoutVisibility.Never : LayoutVisibility.Always);
            itemNextVersions.Visibility = (string.IsNullOrWhiteSpace(nextVersions.Text) ? LayoutVisibility.Never : LayoutVisibility.Always);
            groupVersions.Visibility = (addition.Versions.Count <= 1 ? LayoutVisibility.Never : LayoutVisibility.Always);
        }
        else
        {
            groupVersions.Visibility = LayoutVisibility.Never;
        }
    }

    /// <summary>
    /// The radio items carry the enum values themselves, which the bound EditValue properties
    /// store. The cost specification choices come from ToListItem on one enum value rather than
    /// from a fixed list.
    /// </summary>
    private void SetEnums()
    {
        rgReason.Properties.Items.Add(new RadioGroupItem(AdditionReason.PrisendringGrunnet_Designendring, AdditionReason.PrisendringGrunnet_Designendring.GetName()));
        rgReason.Properties.Items.Add(new RadioGroupItem(AdditionReason.PrisendringGrunnet_Antallsendring, AdditionReason.PrisendringGrunnet_Antallsendring.GetName()));
        rgReason.Properties.Items.Add(new RadioGroupItem(AdditionReason.ImpliseringGrunnet_ManglendeForsvarNyeForutsetninger, AdditionReason.ImpliseringGrunnet_ManglendeForsvarNyeForutsetninger.GetName()));
        rgReason.Properties.Items.Add(new RadioGroupItem(AdditionReason.ImpliseringGrunnet_AvdekketForhold, AdditionReason.ImpliseringGrunnet_AvdekketForhold.GetName()));
        rgPriceChange.Properties.Items.Add(new RadioGroupItem(AdditionPriceChange.NyttEnhetspris, AdditionPriceChange.NyttEnhetspris.GetName()));
        rgPriceChange.Properties.Items.Add(new RadioGroupItem(AdditionPriceChange.NyePrisBestemmelser, AdditionPriceChange.NyePrisBestemmelser.GetName()));
        AdditionCostSpecification.IngenKravNaarDenneSpesifiseringBenyttes.ToListItem().ForEach(p =>
        {
            rgCostSpec.Properties.Items.Add(new RadioGroupItem(p.Value, p.Text));
        });
    }

    /// <summary>
    /// If the name is already in use, a warning is shown and the dialog opens again with the
    /// rejected name filled in. This repeats until the user enters an unused name, cancels, or
    /// leaves it blank. Cancelling or a blank name leaves nothing changed. A new group is saved
    /// first, then added to the lookup list and assigned to the addition.
    /// </summary>
    private async Task AddAdditionGroupAsync(string groupName, Domain.Entities.Addition addition)
    {
        if (addition is null)
        {
            return;
        }
        using InputDialog dlg = new InputDialog { Caption = Resources.AddAdditionGroup, InputValue = groupName };
        if (dlg.Show() == DialogResult.OK)
        {
            var name = dlg.InputValue;
            if (!string.IsNullOrWhiteSpace(name))
            {
                if (await _command.IsGroupNameInUseAsync(name))
                {
                    this.ShowWarning(Resources.AdditionGroupNameInUse);
                    await AddAdditionGroupAsync(name, addition);
                    return;
                }
                AdditionGroup group = new()
                {
                    Id = Guid.CreateVersion7(),
                    Name = name,
                    ProjectId = addition.ProjectId
                };
                await _command.SaveAdditionGroupAsync(group);
                AdditionGroups.Add(group);
                addition.AdditionGroupId = group.Id;
            }
        }
    }

    /// <summary>
    /// The group is deleted only when the command reports it unused for this addition; otherwise an
    /// error is shown and nothing changes. After a delete, the addition's group id is cleared so
    /// the lookup no longer points at a removed row.
    /// </summary>
    private async Task DeleteAdditionGroupAsync(AdditionGroup group, Domain.Entities.Addition addition)
    {
        if (addition is null)
        {
            return;
        }
        if (group is not null && group.Id != Guid.Empty)
        {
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

    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and the data bindings. Check boxes, radio groups and text fields bind
    /// either to bindSrcAddition (warning, worker, reference, offer period, group) or to
    /// bindSrcAdditionNs8407 (reason, price change, deadline, cost flags). Only the second source
    /// triggers automatic saves. The description editor binds its RtfText to
    /// bindSrcDescriptionText.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Ns8407GeneralView));
        EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
        luAddGroups = new LookUpEdit();
        bindSrcAddition = new BindingSource(components);
        bindSrcAdditionGrop = new BindingSource(components);
        layoutControl1 = new LayoutControl();
        prevVersions = new LabelControl();
        nextVersions = new LabelControl();
        checkEdit1 = new CheckEdit();
        labelControl1 = new LabelControl();
        dateEdit1 = new DateEdit();
        bindSrcAdditionNs8407 = new BindingSource(components);
        rgCostSpec = new RadioGroup();
        richDescriptionText = new RichEditControlEx();
        bindSrcDescriptionText = new BindingSource(components);
        textEdit4 = new TextEdit();
        dateEdit2 = new DateEdit();
        lookUpEdit1 = new Misazo.MeldeVan.Module.Controls2.LookUpWorker();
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
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlGroup4 = new LayoutControlGroup();
        layoutControlItem1 = new LayoutControlItem();
        layoutControlItem2 = new LayoutControlItem();
        layoutControlItem10 = new LayoutControlItem();
        layoutControlGroup5 = new LayoutControlGroup();
        layoutControlItem11 = new LayoutControlItem();
        layoutControlItem12 = new LayoutControlItem();
        layoutControlItem13 = new LayoutControlItem();
        layoutControlItem3 = new LayoutControlItem();
        layoutControlItem6 = new LayoutControlItem();
        layoutControlItem14 = new LayoutControlItem();
        layoutControlItem15 = new LayoutControlItem();
        layoutControlItem16 = new LayoutControlItem();
        layoutControlGroup6 = new LayoutControlGroup();
        layoutControlItem17 = new LayoutControlItem();
        layoutControlGroup7 = new LayoutControlGroup();
        layoutControlItem18 = new LayoutControlItem();
        layoutControlItem19 = new LayoutControlItem();
        layoutControlGroup8 = new LayoutControlGroup();
        layoutControlItem4 = new LayoutControlItem();
        layoutControlItem5 = new LayoutControlItem();
        layoutControlItem7 = new LayoutControlItem();
        layoutControlItem9 = new LayoutControlItem();
        layoutControlGroup2 = new LayoutControlGroup();
        layoutControlItem8 = new LayoutControlItem();
        groupVersions = new LayoutControlGroup();
        itemPrevVersions = new LayoutControlItem();
        itemNextVersions = new LayoutControlItem();
        dockManager1 = new DockManager(components);
        hideContainerRight = new AutoHideContainer();
        notesPanel = new DockPanel();
        dockPanel1_Container = new ControlContainer();
        ((ISupportInitialize)luAddGroups.Properties).BeginInit();
        ((ISupportInitialize)bindSrcAddition).BeginInit();
        ((ISupportInitialize)bindSrcAdditionGrop).BeginInit();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)checkEdit1.Properties).BeginInit();
        ((ISupportInitialize)dateEdit1.Properties).BeginInit();
        ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)bindSrcAdditionNs8407).BeginInit();
        ((ISupportInitialize)rgCostSpec.Properties).BeginInit();
        ((ISupportInitialize)bindSrcDescriptionText).BeginInit();
        ((ISupportInitialize)textEdit4.Properties).BeginInit();
        ((ISupportInitialize)dateEdit2.Properties).BeginInit();
        ((ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)lookUpEdit1.Properties).BeginInit();
        ((ISupportInitialize)rgPriceChange.Properties).BeginInit();
        ((ISupportInitialize)checkEdit5.Properties).BeginInit();
        ((ISupportInitialize)checkEdit4.Properties).BeginInit();
        ((ISupportInitialize)checkEdit3.Properties).BeginInit();
        ((ISupportInitialize)textEdit3.Properties).BeginInit();
        ((ISupportInitialize)textEdit2.Properties).BeginInit();
        ((ISupportInitialize)rgReason.Properties).BeginInit();
        ((ISupportInitialize)checkEdit2.Properties).BeginInit();
        ((ISupportInitialize)checkEditPriceAdjus.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlGroup4).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem10).BeginInit();
        ((ISupportInitialize)layoutControlGroup5).BeginInit();
        ((ISupportInitialize)layoutControlItem11).BeginInit();
        ((ISupportInitialize)layoutControlItem12).BeginInit();
        ((ISupportInitialize)layoutControlItem13).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)layoutControlItem6).BeginInit();
        ((ISupportInitialize)layoutControlItem14).BeginInit();
        ((ISupportInitialize)layoutControlItem15).BeginInit();
        ((ISupportInitialize)layoutControlItem16).BeginInit();
        ((ISupportInitialize)layoutControlGroup6).BeginInit();
        ((ISupportInitialize)layoutControlItem17).BeginInit();
        ((ISupportInitialize)layoutControlGroup7).BeginInit();
        ((ISupportInitialize)layoutControlItem18).BeginInit();
        ((ISupportInitialize)layoutControlItem19).BeginInit();
        ((ISupportInitialize)layoutControlGroup8).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)layoutControlItem5).BeginInit();
        ((ISupportInitialize)layoutControlItem7).BeginInit();
        ((ISupportInitialize)layoutControlItem9).BeginInit();
        ((ISupportInitialize)layoutControlGroup2).BeginInit();
        ((ISupportInitialize)layoutControlItem8).BeginInit();
        ((ISupportInitialize)groupVersions).BeginInit();
        ((ISupportInitialize)itemPrevVersions).BeginInit();
        ((ISupportInitialize)itemNextVersions).BeginInit();
        ((ISupportInitialize)dockManager1).BeginInit();
        hideContainerRight.SuspendLayout();
        notesPanel.SuspendLayout();
        SuspendLayout();
        // 
        // luAddGroups
        // 
        luAddGroups.DataBindings.Add(new Binding("EditValue", bindSrcAddition, "AdditionGroupId", true));
        resources.ApplyResources(luAddGroups, "luAddGroups");
        luAddGroups.Name = "luAddGroups";
        luAddGroups.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton((ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons")),
            new EditorButton((ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons1"), resources.GetString("luAddGroups.Properties.Buttons2"), (int)resources.GetObject("luAddGroups.Properties.Buttons3"), (bool)resources.GetObject("luAddGroups.Properties.Buttons4"), (bool)resources.GetObject("luAddGroups.Properties.Buttons5"), (bool)resources.GetObject("luAddGroups.Properties.Buttons6"), editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("luAddGroups.Properties.Buttons7"), resources.GetString("luAddGroups.Properties.Buttons8"), (SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons9"), (ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons10")),
            new EditorButton((ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons11"), resources.GetString("luAddGroups.Properties.Buttons12"), (int)resources.GetObject("luAddGroups.Properties.Buttons13"), (bool)resources.GetObject("luAddGroups.Properties.Buttons14"), (bool)resources.GetObject("luAddGroups.Properties.Buttons15"), (bool)resources.GetObject("luAddGroups.Properties.Buttons16"), editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("luAddGroups.Properties.Buttons17"), resources.GetString("luAddGroups.Properties.Buttons18"), (SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons19"), (ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons20"))
        });
        luAddGroups.Properties.Columns.AddRange(new LookUpColumnInfo[]
        {
            new LookUpColumnInfo(resources.GetString("luAddGroups.Properties.Columns"), resources.GetString("luAddGroups.Properties.Columns1"), (int)resources.GetObject("luAddGroups.Properties.Columns2"), (FormatType)resources.GetObject("luAddGroups.Properties.Columns3"), resources.GetString("luAddGroups.Properties.Columns4"), (bool)resources.GetObject("luAddGroups.Properties.Columns5"), (HorzAlignment)resources.GetObject("luAddGroups.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("luAddGroups.Properties.Columns7"), (DefaultBoolean)resources.GetObject("luAddGroups.Properties.Columns8"))
        });
        luAddGroups.Properties.DataSource = bindSrcAdditionGrop;
        luAddGroups.Properties.DisplayMember = "Name";
        luAddGroups.Properties.ValueMember = "Id";
        luAddGroups.StyleController = layoutControl1;
        // 
        // bindSrcAddition
        // 
        bindSrcAddition.DataSource = typeof(Domain.Entities.Addition);
        // 
        // bindSrcAdditionGrop
        // 
        bindSrcAdditionGrop.DataSource = typeof(AdditionGroup);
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
        checkEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAddition, "IsWarned", true));
        resources.ApplyResources(checkEdit1, "checkEdit1");
        checkEdit1.Name = "checkEdit1";
        checkEdit1.Properties.Appearance.Options.UseTextOptions = true;
        checkEdit1.Properties.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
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
        dateEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "AnswerDeadlineDate", true));
        resources.ApplyResources(dateEdit1, "dateEdit1");
        dateEdit1.Name = "dateEdit1";
        dateEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("dateEdit1.Properties.Buttons")) });
        dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEdit1.StyleController = layoutControl1;
        // 
        // bindSrcAdditionNs8407
        // 
        bindSrcAdditionNs8407.DataSource = typeof(AdditionNs);
        // 
        // rgCostSpec
        // 
        resources.ApplyResources(rgCostSpec, "rgCostSpec");
        rgCostSpec.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "AdditionCostSpecification", true));
        rgCostSpec.Name = "rgCostSpec";
        rgCostSpec.Properties.AllowMouseWheel = false;
        rgCostSpec.Properties.Appearance.BackColor = Color.Transparent;
        rgCostSpec.Properties.Appearance.Options.UseBackColor = true;
        rgCostSpec.Properties.BorderStyle = BorderStyles.NoBorder;
        rgCostSpec.Properties.Columns = 1;
        rgCostSpec.StyleController = layoutControl1;
        // 
        // richDescriptionText
        // 
        richDescriptionText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        resources.ApplyResources(richDescriptionText, "richDescriptionText");
        richDescriptionText.Appearance.Text.Font = (Font)resources.GetObject("richDescriptionText.Appearance.Text.Font");
        richDescriptionText.Appearance.Text.ForeColor = Color.Black;
        richDescriptionText.Appearance.Text.Options.UseFont = true;
        richDescriptionText.Appearance.Text.Options.UseForeColor = true;
        richDescriptionText.DataBindings.Add(new Binding("RtfText", bindSrcDescriptionText, "Rtf", true));
        richDescriptionText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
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
        textEdit4.DataBindings.Add(new Binding("EditValue", bindSrcAddition, "Reference", true));
        textEdit4.Name = "textEdit4";
        textEdit4.StyleController = layoutControl1;
        // 
        // dateEdit2
        // 
        dateEdit2.DataBindings.Add(new Binding("EditValue", bindSrcAddition, "WarningDate", true));
        resources.ApplyResources(dateEdit2, "dateEdit2");
        dateEdit2.Name = "dateEdit2";
        dateEdit2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("dateEdit2.Properties.Buttons")) });
        dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEdit2.StyleController = layoutControl1;
        // 
        // lookUpEdit1
        // 
        lookUpEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAddition, "WorkerId", true));
        resources.ApplyResources(lookUpEdit1, "lookUpEdit1");
        lookUpEdit1.Name = "lookUpEdit1";
        lookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("lookUpEdit1.Properties.Buttons")) });
        lookUpEdit1.StyleController = layoutControl1;
        // 
        // rgPriceChange
        // 
        resources.ApplyResources(rgPriceChange, "rgPriceChange");
        rgPriceChange.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "AdditionPriceChange", true));
        rgPriceChange.Name = "rgPriceChange";
        rgPriceChange.Properties.AllowMouseWheel = false;
        rgPriceChange.Properties.Appearance.BackColor = Color.Transparent;
        rgPriceChange.Properties.Appearance.Options.UseBackColor = true;
        rgPriceChange.Properties.BorderStyle = BorderStyles.NoBorder;
        rgPriceChange.Properties.Columns = 1;
        rgPriceChange.StyleController = layoutControl1;
        // 
        // checkEdit5
        // 
        resources.ApplyResources(checkEdit5, "checkEdit5");
        checkEdit5.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "IsUnitPriceChanged", true));
        checkEdit5.Name = "checkEdit5";
        checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
        checkEdit5.StyleController = layoutControl1;
        // 
        // checkEdit4
        // 
        resources.ApplyResources(checkEdit4, "checkEdit4");
        checkEdit4.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "IsCostChanged", true));
        checkEdit4.Name = "checkEdit4";
        checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
        checkEdit4.StyleController = layoutControl1;
        // 
        // checkEdit3
        // 
        resources.ApplyResources(checkEdit3, "checkEdit3");
        checkEdit3.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "IsBasisCostChanged", true));
        checkEdit3.Name = "checkEdit3";
        checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
        checkEdit3.StyleController = layoutControl1;
        // 
        // textEdit3
        // 
        textEdit3.DataBindings.Add(new Binding("EditValue", bindSrcAddition, "OfferActualPeriod", true));
        resources.ApplyResources(textEdit3, "textEdit3");
        textEdit3.Name = "textEdit3";
        textEdit3.StyleController = layoutControl1;
        // 
        // textEdit2
        // 
        resources.ApplyResources(textEdit2, "textEdit2");
        textEdit2.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "DeadlineDelayReason", true));
        textEdit2.Name = "textEdit2";
        textEdit2.StyleController = layoutControl1;
        // 
        // rgReason
        // 
        rgReason.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "AdditionReason", true));
        resources.ApplyResources(rgReason, "rgReason");
        rgReason.Name = "rgReason";
        rgReason.Properties.AllowMouseWheel = false;
        rgReason.Properties.Appearance.BackColor = Color.Transparent;
        rgReason.Properties.Appearance.Options.UseBackColor = true;
        rgReason.Properties.Appearance.Options.UseTextOptions = true;
        rgReason.Properties.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        rgReason.Properties.BorderStyle = BorderStyles.NoBorder;
        rgReason.Properties.Columns = 1;
        rgReason.StyleController = layoutControl1;
        // 
        // checkEdit2
        // 
        checkEdit2.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "IsDeadlineChanged", true));
        resources.ApplyResources(checkEdit2, "checkEdit2");
        checkEdit2.Name = "checkEdit2";
        checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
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
        checkEditPriceAdjus.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8407, "IsPriceChanged", true));
        resources.ApplyResources(checkEditPriceAdjus, "checkEditPriceAdjus");
        checkEditPriceAdjus.Name = "checkEditPriceAdjus";
        checkEditPriceAdjus.Properties.Caption = resources.GetString("checkEditPriceAdjus.Properties.Caption");
        checkEditPriceAdjus.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup4, layoutControlGroup5, layoutControlGroup6, layoutControlGroup7, layoutControlGroup8, layoutControlGroup2, groupVersions });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
        layoutControlGroup1.Size = new Size(1056, 1010);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlGroup4
        // 
        layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem10 });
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
        layoutControlGroup5.Items.AddRange(new BaseLayoutItem[] { layoutControlItem11, layoutControlItem12, layoutControlItem13, layoutControlItem3, layoutControlItem6, layoutControlItem14, layoutControlItem15, layoutControlItem16 });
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
        layoutControlGroup6.Items.AddRange(new BaseLayoutItem[] { layoutControlItem17 });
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
        layoutControlGroup7.Items.AddRange(new BaseLayoutItem[] { layoutControlItem18, layoutControlItem19 });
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
        layoutControlGroup8.Items.AddRange(new BaseLayoutItem[] { layoutControlItem4, layoutControlItem5, layoutControlItem7, layoutControlItem9 });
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
        layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem8 });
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
        layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
        layoutControlItem8.TextVisible = false;
        // 
        // groupVersions
        // 
        groupVersions.Items.AddRange(new BaseLayoutItem[] { itemPrevVersions, itemNextVersions });
        groupVersions.Location = new Point(0, 0);
        groupVersions.Name = "groupVersions";
        groupVersions.OptionsItemText.TextAlignMode = TextAlignModeGroup.AlignLocal;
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
        dockManager1.AutoHideContainers.AddRange(new AutoHideContainer[] { hideContainerRight });
        dockManager1.Form = this;
        dockManager1.TopZIndexControls.AddRange(new string[]
        {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"
        });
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
        notesPanel.Dock = DockingStyle.Right;
        notesPanel.ID = new Guid("e2106246-8709-420e-b8d5-8ab5e6d402b2");
        resources.ApplyResources(notesPanel, "notesPanel");
        notesPanel.Name = "notesPanel";
        notesPanel.OriginalSize = new Size(290, 200);
        notesPanel.SavedDock = DockingStyle.Right;
        notesPanel.SavedIndex = 0;
        notesPanel.Visibility = DockVisibility.AutoHide;
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // Ns8407GeneralView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Controls.Add(hideContainerRight);
        Name = "Ns8407GeneralView";
        ((ISupportInitialize)luAddGroups.Properties).EndInit();
        ((ISupportInitialize)bindSrcAddition).EndInit();
        ((ISupportInitialize)bindSrcAdditionGrop).EndInit();
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)checkEdit1.Properties).EndInit();
        ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit1.Properties).EndInit();
        ((ISupportInitialize)bindSrcAdditionNs8407).EndInit();
        ((ISupportInitialize)rgCostSpec.Properties).EndInit();
        ((ISupportInitialize)bindSrcDescriptionText).EndInit();
        ((ISupportInitialize)textEdit4.Properties).EndInit();
        ((ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit2.Properties).EndInit();
        ((ISupportInitialize)lookUpEdit1.Properties).EndInit();
        ((ISupportInitialize)rgPriceChange.Properties).EndInit();
        ((ISupportInitialize)checkEdit5.Properties).EndInit();
        ((ISupportInitialize)checkEdit4.Properties).EndInit();
        ((ISupportInitialize)checkEdit3.Properties).EndInit();
        ((ISupportInitialize)textEdit3.Properties).EndInit();
        ((ISupportInitialize)textEdit2.Properties).EndInit();
        ((ISupportInitialize)rgReason.Properties).EndInit();
        ((ISupportInitialize)checkEdit2.Properties).EndInit();
        ((ISupportInitialize)checkEditPriceAdjus.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlGroup4).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem10).EndInit();
        ((ISupportInitialize)layoutControlGroup5).EndInit();
        ((ISupportInitialize)layoutControlItem11).EndInit();
        ((ISupportInitialize)layoutControlItem12).EndInit();
        ((ISupportInitialize)layoutControlItem13).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)layoutControlItem6).EndInit();
        ((ISupportInitialize)layoutControlItem14).EndInit();
        ((ISupportInitialize)layoutControlItem15).EndInit();
        ((ISupportInitialize)layoutControlItem16).EndInit();
        ((ISupportInitialize)layoutControlGroup6).EndInit();
        ((ISupportInitialize)layoutControlItem17).EndInit();
        ((ISupportInitialize)layoutControlGroup7).EndInit();
        ((ISupportInitialize)layoutControlItem18).EndInit();
        ((ISupportInitialize)layoutControlItem19).EndInit();
        ((ISupportInitialize)layoutControlGroup8).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)layoutControlItem5).EndInit();
        ((ISupportInitialize)layoutControlItem7).EndInit();
        ((ISupportInitialize)layoutControlItem9).EndInit();
        ((ISupportInitialize)layoutControlGroup2).EndInit();
        ((ISupportInitialize)layoutControlItem8).EndInit();
        ((ISupportInitialize)groupVersions).EndInit();
        ((ISupportInitialize)itemPrevVersions).EndInit();
        ((ISupportInitialize)itemNextVersions).EndInit();
        ((ISupportInitialize)dockManager1).EndInit();
        hideContainerRight.ResumeLayout(false);
        notesPanel.ResumeLayout(false);
        ResumeLayout(false);
    }

    private IContainer components;
    private Misazo.MeldeVan.Module.Controls2.LookUpWorker lookUpEdit1;
    /// <summary>
    /// Holds the Addition currently shown; the notes chat and the version labels read from the same
    /// record.
    /// </summary>
    private BindingSource bindSrcAddition;
    private RichEditControlEx richDescriptionText;
    private BindingSource bindSrcDescriptionText;
    private DateEdit dateEdit2;
    private TextEdit textEdit4;
    /// <summary>
    /// Holds the addition's AdditionNs record; its ItemChanged events trigger SaveAdditionNsAsync.
    /// </summary>
    private BindingSource bindSrcAdditionNs8407;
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
    private LookUpEdit luAddGroups;
    /// <summary>
    /// Supplies the rows of the luAddGroups lookup, which shows Name and stores Id.
    /// </summary>
    private BindingSource bindSrcAdditionGrop;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlGroup layoutControlGroup4;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem10;
    private LayoutControlGroup layoutControlGroup5;
    private LayoutControlItem layoutControlItem11;
    private LayoutControlItem layoutControlItem12;
    private LayoutControlItem layoutControlItem13;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem6;
    private LayoutControlItem layoutControlItem14;
    private LayoutControlItem layoutControlItem15;
    private LayoutControlItem layoutControlItem16;
    private LayoutControlGroup layoutControlGroup6;
    private LayoutControlItem layoutControlItem17;
    private LayoutControlGroup layoutControlGroup7;
    private LayoutControlItem layoutControlItem18;
    private LabelControl labelControl1;
    private LayoutControlItem layoutControlItem19;
    private LayoutControlGroup layoutControlGroup8;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItem5;
    private LayoutControlItem layoutControlItem7;
    private LayoutControlItem layoutControlItem9;
    private DockManager dockManager1;
    private AutoHideContainer hideContainerRight;
    private DockPanel notesPanel;
    private ControlContainer dockPanel1_Container;
    private CheckEdit checkEdit1;
    private LayoutControlGroup layoutControlGroup2;
    private LayoutControlItem layoutControlItem8;
    private LabelControl prevVersions;
    private LabelControl nextVersions;
    private LayoutControlGroup groupVersions;
    private LayoutControlItem itemPrevVersions;
    private LayoutControlItem itemNextVersions;
}
