/*
 * Edits one Addition, its AdditionNs details and its rich-text description through three binding
 * sources, whose controls are wired up in InitializeComponent. SetAdditionAsync first tells the
 * command about the new addition, then filters the worker list, fills the version labels and swaps
 * the data sources. ViewReadyAsync fills the radio groups, hooks list-changed handlers that save
 * through the command, and creates the notes chat the first time its panel expands. While a save
 * runs, all three sources stop raising ListChanged, so changes made during the save do not
 * re-enter these handlers. Buttons on the group lookup add and delete addition groups, with checks
 * for names and groups already in use.
 */
using System.ComponentModel;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

[Localization("290b6610-edef-44a6-8553-83bd4f4179bd")]
public class Ns8405GeneralView : UserControlWithProgressBar, INsGeneralView, IAddition
{
    /// <summary>
    /// Set in the constructor and replaceable through WithCommand, so it is never read before being
    /// assigned.
    /// </summary>
    private INsGeneralViewCommand _command = null!;
    /// <summary>
    /// Stays null until the notes panel first expands; the expansion handler and the dispose
    /// callback both test for null.
    /// </summary>
    private Chat _chat = null!;

    /// <summary>
    /// Holds the binding sources and the dock manager, and Dispose disposes it.
    /// </summary>
    private IContainer? components;
    private RadioGroup rgReason;
    private RichEditControlEx richDescriptionText;
    private RadioGroup rgPriceChange;
    private CheckEdit checkEdit2;
    private CheckEdit checkEdit1;
    private DateEdit dateEdit1;
    private LabelControl NoAnswerLabel;
    private RadioGroup rgCostSpec;
    private CheckEdit checkEdit5;
    private CheckEdit checkEdit4;
    private CheckEdit checkEdit3;
    private TextEdit textEdit3;
    private TextEdit textEdit2;
    private DateEdit dateEdit2;
    private Misazo.MeldeVan.Module.Controls2.LookUpWorker lookUpEdit1;
    private TextEdit textEdit4;
    /// <summary>
    /// Feeds the controls bound to Addition fields: group, warned flag, offer period, reference,
    /// warning date and worker.
    /// </summary>
    private BindingSource bindSrcAddition;
    /// <summary>
    /// Feeds the AdditionNs controls; only ItemChanged on this source triggers a save.
    /// </summary>
    private BindingSource bindSrcAdditionNs8405;
    /// <summary>
    /// Binds the rich editor's RtfText to Text.Rtf.
    /// </summary>
    private BindingSource bindSrcDescriptionText;
    private LabelControl labelControl4;
    private LookUpEdit luAddGroups;
    private BindingSource bindingSource_AdditionGroup;
    private CheckEdit checkEdit6;
    private DockManager dockManager1;
    private DockPanel notesPanel;
    private ControlContainer dockPanel1_Container;
    private AutoHideContainer hideContainerRight;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private CheckEdit checkEdit7;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private LabelControl nextVersions;
    private LabelControl prevVersions;
    private DevExpress.XtraLayout.LayoutControlGroup groupVersions;
    private DevExpress.XtraLayout.LayoutControlItem itemPrevVersions;
    private DevExpress.XtraLayout.LayoutControlItem itemNextVersions;

    public void WithCommand(INsGeneralViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// The getter returns null until a real Addition is assigned, because InitializeComponent sets
    /// DataSource to a Type object, which the as-cast rejects.
    /// </summary>
    private Domain.Entities.Addition? Addition
    {
        get => bindSrcAddition.DataSource as Domain.Entities.Addition;
        set => bindSrcAddition.DataSource = value;
    }

    private AdditionNs? AdditionNs8405
    {
        set => bindSrcAdditionNs8405.DataSource = value;
    }

    private Text? DescriptionText
    {
        get => bindSrcDescriptionText.DataSource as Text;
        set => bindSrcDescriptionText.DataSource = value;
    }
        
    public List<AdditionGroup>? AdditionGroups
    {   
        get => bindingSource_AdditionGroup.DataSource as List<AdditionGroup>;
        set => bindingSource_AdditionGroup.DataSource = value;
    }
        
    public ILookUpWorker LookUpWorker => lookUpEdit1;
        
    /// <summary>
    /// AdditionGroups starts as an empty list, so the non-null assertions in the group handlers
    /// hold until the list is replaced from outside.
    /// </summary>
    public Ns8405GeneralView(INsGeneralViewCommand command)
    {
        _command = command;
        InitializeComponent();

        AdditionGroups = new();
        luAddGroups.AddClearButton();

        // Runs after InitializeComponent and so replaces the font loaded from resources.
        richDescriptionText.Appearance.Text.Font = new("Arial", 12, FontStyle.Regular);

        // When the view is disposed, the chat is disposed if it was created and all sources are
        // muted so no save fires during teardown.
        DisposeWith(() =>
        {
            _chat?.Dispose();
            RaiseListChangedEvents(false);
        });

        luAddGroups.OnAsyncButtonClick(luAddGroups_ButtonClickAsync);
    }
        
    /// <summary>
    /// Each call adds the enum radio items and the event hooks again; nothing here guards against
    /// running twice.
    /// </summary>
    protected override Task ViewReadyAsync()
    {
        SetEnums();
            
        // The chat is bound to Addition.Notes through bindSrcAddition, so it follows whichever
        // addition is assigned later.
        notesPanel.Expanded += (_, _) =>
        {
            if (_chat is not null)
                return;

            _chat = new() {Dock = DockStyle.Fill};
            _chat.Bind(bindSrcAddition, nameof(Domain.Entities.Addition.Notes));
            _chat.MessagePrefix = _command.GetMessagePrefix;

            notesPanel.ControlContainer.Controls.Add(_chat);
        };

        bindSrcAdditionNs8405.OnAsyncListChanged(BindSrcAdditionNs8405ListChangedAsync);
        bindSrcDescriptionText.OnAsyncListChanged(BindSrcDescriptionTextListChangedAsync);

        // Hides the group lookup row when the command reports that groups are not in use.
        if (!_command.UseAdditionGroups())
            layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
           
        // Copies the label's localized text into the editor title, which InitializeComponent set
        // to null.
        richDescriptionText.Title = labelControl4.Text;
            
        return Task.CompletedTask;
    }

    /// <summary>
    /// Saves the whole AdditionNs whenever one of its bound properties changes; adds, resets and
    /// other change types are ignored.
    /// </summary>
    private async Task BindSrcAdditionNs8405ListChangedAsync(object? sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            RaiseListChangedEvents(false);
            try
            {
                await this.WithProgressBarAsync(() => _command.SaveAdditionNsAsync());
            }
            finally
            {
                RaiseListChangedEvents(true);
            }
        }
    }
        
    /// <summary>
    /// Does nothing while the view is hidden, so edits made then are not saved.
    /// </summary>
    private async Task BindSrcDescriptionTextListChangedAsync(object? sender, ListChangedEventArgs e)
    {
        if (!Visible)
            return;
        
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            RaiseListChangedEvents(false);

            try
            {
                // Plain is refreshed from the editor's text before saving, so the plain copy
                // matches the bound Rtf.
                DescriptionText!.Plain = richDescriptionText.Text;

                await this.WithProgressBarAsync(() => _command.SaveTextAsync(DescriptionText));
            }
            finally
            {
                RaiseListChangedEvents(true);
            }

            // Links the text to the addition once. For a new addition, SetAdditionAsync created a
            // Text with a fresh Id; the first save sets DescriptionTextId to that Id, and later
            // saves leave it unchanged.
            if (Addition!.DescriptionTextId == null)
                Addition.DescriptionTextId = DescriptionText!.Id;
        }
    }

    private void checkEdit1_CheckedChanged(object sender, EventArgs e)
    {
        rgPriceChange.Enabled = checkEdit1.Checked;
    }

    private void checkEdit2_CheckedChanged(object sender, EventArgs e)
    {
        textEdit2.Enabled = checkEdit2.Checked;
        textEdit3.Enabled = checkEdit2.Checked;
    }

    /// <summary>
    /// Buttons are told apart by their Tag strings from resources. Any other button, such as the
    /// clear button added in the constructor, falls through to a completed task.
    /// </summary>
    private Task luAddGroups_ButtonClickAsync(object? sender, ButtonPressedEventArgs e)
    {
        switch (e.Button?.Tag?.ToString())
        {
            case "ADD":
                return AddAdditionGroupAsync("", Addition);
            case "DELETE":
                // Deletion proceeds only when the edit value parses to a non-empty Guid.
                if (Guid.TryParse(luAddGroups.EditValue?.ToString(), out var id) && id != Guid.Empty)
                {
                    var group = AdditionGroups!.Find(c => c.Id == id);
                    return DeleteAdditionGroupAsync(group, Addition);
                }
                break;
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// The command is awaited before the data sources change, so it sees the new addition before
    /// any bound control does.
    /// </summary>
    public async Task SetAdditionAsync(Domain.Entities.Addition? addition)
    {
        await _command.AdditionChangedAsync(addition);

        // Keeps the worker already assigned to this addition, plus any worker whose first name is
        // not "Slettet ansatt" and whose ActualDate is null or no earlier than today. A worker
        // whose ActualDate was yesterday is shown only if already assigned.
        LookUpWorker.FilterWorkers(p => (p.Id == addition?.WorkerId) || (p.Firstname != "Slettet ansatt" && (p.ActualDate is null || p.ActualDate >= DateTime.Now.Date)));
        SetVersions(addition);

        Addition = addition;
        AdditionNs8405 = addition?.AdditionNs;
        // An addition without a description gets a new Text with a version-7 Id, which
        // BindSrcDescriptionTextListChangedAsync later links to it.
        DescriptionText = addition?.DescriptionText ?? new Text { Id = Guid.CreateVersion7() };
    }

    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcAddition.RaiseListChangedEvents = raise;
        bindSrcAdditionNs8405.RaiseListChangedEvents = raise;
        bindSrcDescriptionText.RaiseListChangedEvents = raise;
    }

    /// <summary>
    /// Example: versions numbered 1, 2 and 3, named A, B and C, with current version 2, give the
    /// previous label "A" and the next label "C". With current version 1 the previous label is
    /// empty and its row hidden. The group is shown whenever there are at least two versions,
    /// whatever the labels hold.
    /// </summary>
    private void SetVersions(Domain.Entities.Addition? addition)
    {
        if (addition != null)
        {
            prevVersions.Text = string.Join(", ", addition.Versions.Where(p => p.VersionNr < addition.VersionNr).Select(p => p.Name));
            nextVersions.Text = string.Join(", ", addition.Versions.Where(p => p.VersionNr > addition.VersionNr).Select(p => p.Name));

            itemPrevVersions.Visibility = (string.IsNullOrWhiteSpace(prevVersions.Text)) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            itemNextVersions.Visibility = (string.IsNullOrWhiteSpace(nextVersions.Text)) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                
            groupVersions.Visibility = (addition.Versions.Count > 1) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        else
            groupVersions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
    }

    /// <summary>
    /// Each radio item pairs an enum value, which is what the binding stores, with its display
    /// name.
    /// </summary>
    private void SetEnums()
    {
        rgReason.Properties.Items.Add(new RadioGroupItem(AdditionReason.After87, AdditionReason.After87.GetName()));
        rgReason.Properties.Items.Add(new RadioGroupItem(AdditionReason.Before87, AdditionReason.Before87.GetName()));
        rgPriceChange.Properties.Items.Add(new RadioGroupItem(AdditionPriceChange.AvBudget, AdditionPriceChange.AvBudget.GetName()));
        rgPriceChange.Properties.Items.Add(new RadioGroupItem(AdditionPriceChange.AvOffer, AdditionPriceChange.AvOffer.GetName()));

        AdditionCostSpecification.Unknown.ToListItem(false).ForEach(p => rgCostSpec.Properties.Items.Add(new RadioGroupItem(p.Value, p.Text)));
    }

    /// <summary>
    /// A null addition returns before any dialog opens. Cancel, or OK with a blank name, changes
    /// nothing. A name already in use shows a warning and reopens the dialog with that name filled
    /// in, repeating until the name is unique, blank or cancelled.
    /// </summary>
    private async Task AddAdditionGroupAsync(string? groupName, Domain.Entities.Addition? addition)
    {
        if (addition is null)
            return;

        using var dlg = new InputDialog
        {
            Caption = Resources.AddAdditionGroup,
            InputValue = groupName
        };

        if (dlg.Show() == DialogResult.OK) {
            var name = dlg.InputValue;

            if (!string.IsNullOrWhiteSpace(name))
            {
                if (await _command.IsGroupNameInUseAsync(name))
                {
                    this.ShowWarning(Resources.AdditionGroupNameInUse);
                    await AddAdditionGroupAsync(name, addition);
                    return;   
                }
                    
                // The new group takes the addition's ProjectId and is saved before it is added to
                // the list.
                var group = new AdditionGroup() { Id = Guid.CreateVersion7(), Name = name, ProjectId = addition.ProjectId };
                await _command.SaveAdditionGroupAsync(group);

                // The group is added to the list first so the lookup's source holds the id that
                // the next line binds.
                AdditionGroups!.Add(group);
                    
                addition.AdditionGroupId = group.Id;
            }
        }
    }
        
    /// <summary>
    /// Removes a group only if the command reports it is not in use; it is deleted through the
    /// command, dropped from the list and cleared from the addition. A null group or an empty Id
    /// does nothing.
    /// </summary>
    private async Task DeleteAdditionGroupAsync(AdditionGroup? group, Domain.Entities.Addition? addition)
    {
        if (addition is null)
            return;
            
        if (group != null && group.Id != Guid.Empty)
        {
            if (!await _command.IsGroupInUseAsync(group, addition))
            {
                await _command.DeleteAdditionGroupAsync(group);
                AdditionGroups!.Remove(group);

                addition.AdditionGroupId = null;
            }
            else
                this.ShowError(Resources.OnDeleteAdditionGroupInUse);
        }
    }

    /// <summary>
    /// Disposes the components container, which holds the binding sources and the dock manager,
    /// before the base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and binds each control to its source field. The notes panel starts
    /// auto-hidden on the right, and checkEdit1 and checkEdit2 get handlers that enable the fields
    /// that depend on them.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Ns8405GeneralView));
        EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
        luAddGroups = new LookUpEdit();
        bindSrcAddition = new BindingSource(components);
        bindingSource_AdditionGroup = new BindingSource(components);
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        nextVersions = new LabelControl();
        prevVersions = new LabelControl();
        checkEdit7 = new CheckEdit();
        textEdit3 = new TextEdit();
        textEdit4 = new TextEdit();
        dateEdit2 = new DateEdit();
        lookUpEdit1 = new Misazo.MeldeVan.Module.Controls2.LookUpWorker();
        textEdit2 = new TextEdit();
        bindSrcAdditionNs8405 = new BindingSource(components);
        NoAnswerLabel = new LabelControl();
        dateEdit1 = new DateEdit();
        rgCostSpec = new RadioGroup();
        checkEdit6 = new CheckEdit();
        labelControl4 = new LabelControl();
        richDescriptionText = new RichEditControlEx();
        bindSrcDescriptionText = new BindingSource(components);
        checkEdit5 = new CheckEdit();
        rgPriceChange = new RadioGroup();
        checkEdit4 = new CheckEdit();
        checkEdit3 = new CheckEdit();
        checkEdit2 = new CheckEdit();
        rgReason = new RadioGroup();
        checkEdit1 = new CheckEdit();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        groupVersions = new DevExpress.XtraLayout.LayoutControlGroup();
        itemPrevVersions = new DevExpress.XtraLayout.LayoutControlItem();
        itemNextVersions = new DevExpress.XtraLayout.LayoutControlItem();
        dockManager1 = new DockManager(components);
        hideContainerRight = new AutoHideContainer();
        notesPanel = new DockPanel();
        dockPanel1_Container = new ControlContainer();
        ((ISupportInitialize)luAddGroups.Properties).BeginInit();
        ((ISupportInitialize)bindSrcAddition).BeginInit();
        ((ISupportInitialize)bindingSource_AdditionGroup).BeginInit();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)checkEdit7.Properties).BeginInit();
        ((ISupportInitialize)textEdit3.Properties).BeginInit();
        ((ISupportInitialize)textEdit4.Properties).BeginInit();
        ((ISupportInitialize)dateEdit2.Properties).BeginInit();
        ((ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)lookUpEdit1.Properties).BeginInit();
        ((ISupportInitialize)textEdit2.Properties).BeginInit();
        ((ISupportInitialize)bindSrcAdditionNs8405).BeginInit();
        ((ISupportInitialize)dateEdit1.Properties).BeginInit();
        ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)rgCostSpec.Properties).BeginInit();
        ((ISupportInitialize)checkEdit6.Properties).BeginInit();
        ((ISupportInitialize)bindSrcDescriptionText).BeginInit();
        ((ISupportInitialize)checkEdit5.Properties).BeginInit();
        ((ISupportInitialize)rgPriceChange.Properties).BeginInit();
        ((ISupportInitialize)checkEdit4.Properties).BeginInit();
        ((ISupportInitialize)checkEdit3.Properties).BeginInit();
        ((ISupportInitialize)checkEdit2.Properties).BeginInit();
        ((ISupportInitialize)rgReason.Properties).BeginInit();
        ((ISupportInitialize)checkEdit1.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlGroup4).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem9).BeginInit();
        ((ISupportInitialize)layoutControlItem10).BeginInit();
        ((ISupportInitialize)layoutControlGroup5).BeginInit();
        ((ISupportInitialize)layoutControlItem12).BeginInit();
        ((ISupportInitialize)layoutControlItem11).BeginInit();
        ((ISupportInitialize)layoutControlItem13).BeginInit();
        ((ISupportInitialize)layoutControlItem14).BeginInit();
        ((ISupportInitialize)layoutControlItem15).BeginInit();
        ((ISupportInitialize)layoutControlItem16).BeginInit();
        ((ISupportInitialize)layoutControlItem17).BeginInit();
        ((ISupportInitialize)layoutControlItem5).BeginInit();
        ((ISupportInitialize)layoutControlItem6).BeginInit();
        ((ISupportInitialize)layoutControlGroup6).BeginInit();
        ((ISupportInitialize)layoutControlItem18).BeginInit();
        ((ISupportInitialize)layoutControlGroup7).BeginInit();
        ((ISupportInitialize)layoutControlItem19).BeginInit();
        ((ISupportInitialize)layoutControlItem20).BeginInit();
        ((ISupportInitialize)layoutControlGroup8).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)layoutControlItem7).BeginInit();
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
            new EditorButton((ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons1"), resources.GetString("luAddGroups.Properties.Buttons2"), (int)resources.GetObject("luAddGroups.Properties.Buttons3"), (bool)resources.GetObject("luAddGroups.Properties.Buttons4"), (bool)resources.GetObject("luAddGroups.Properties.Buttons5"), (bool)resources.GetObject("luAddGroups.Properties.Buttons6"), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("luAddGroups.Properties.Buttons7"), resources.GetString("luAddGroups.Properties.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons9"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons10")),
            new EditorButton((ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons11"), resources.GetString("luAddGroups.Properties.Buttons12"), (int)resources.GetObject("luAddGroups.Properties.Buttons13"), (bool)resources.GetObject("luAddGroups.Properties.Buttons14"), (bool)resources.GetObject("luAddGroups.Properties.Buttons15"), (bool)resources.GetObject("luAddGroups.Properties.Buttons16"), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("luAddGroups.Properties.Buttons17"), resources.GetString("luAddGroups.Properties.Buttons18"), (DevExpress.Utils.SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons19"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons20"))
        });
        luAddGroups.Properties.Columns.AddRange(new LookUpColumnInfo[]
        {
            new LookUpColumnInfo(resources.GetString("luAddGroups.Properties.Columns"), resources.GetString("luAddGroups.Properties.Columns1"), (int)resources.GetObject("luAddGroups.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("luAddGroups.Properties.Columns3"), resources.GetString("luAddGroups.Properties.Columns4"), (bool)resources.GetObject("luAddGroups.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("luAddGroups.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("luAddGroups.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("luAddGroups.Properties.Columns8"))
        });
        luAddGroups.Properties.DataSource = bindingSource_AdditionGroup;
        luAddGroups.Properties.DisplayMember = "Name";
        luAddGroups.Properties.ShowFooter = false;
        luAddGroups.Properties.ShowHeader = false;
        luAddGroups.Properties.ValueMember = "Id";
        luAddGroups.StyleController = layoutControl1;
        // 
        // bindSrcAddition
        // 
        bindSrcAddition.DataSource = typeof(Domain.Entities.Addition);
        // 
        // bindingSource_AdditionGroup
        // 
        bindingSource_AdditionGroup.DataSource = typeof(AdditionGroup);
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(nextVersions);
        layoutControl1.Controls.Add(prevVersions);
        layoutControl1.Controls.Add(checkEdit7);
        layoutControl1.Controls.Add(luAddGroups);
        layoutControl1.Controls.Add(textEdit3);
        layoutControl1.Controls.Add(textEdit4);
        layoutControl1.Controls.Add(dateEdit2);
        layoutControl1.Controls.Add(lookUpEdit1);
        layoutControl1.Controls.Add(textEdit2);
        layoutControl1.Controls.Add(NoAnswerLabel);
        layoutControl1.Controls.Add(dateEdit1);
        layoutControl1.Controls.Add(rgCostSpec);
        layoutControl1.Controls.Add(checkEdit6);
        layoutControl1.Controls.Add(labelControl4);
        layoutControl1.Controls.Add(richDescriptionText);
        layoutControl1.Controls.Add(checkEdit5);
        layoutControl1.Controls.Add(rgPriceChange);
        layoutControl1.Controls.Add(checkEdit4);
        layoutControl1.Controls.Add(checkEdit3);
        layoutControl1.Controls.Add(checkEdit2);
        layoutControl1.Controls.Add(rgReason);
        layoutControl1.Controls.Add(checkEdit1);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(223, 313, 650, 400);
        layoutControl1.Root = layoutControlGroup1;
        // 
        // nextVersions
        // 
        resources.ApplyResources(nextVersions, "nextVersions");
        nextVersions.Name = "nextVersions";
        nextVersions.StyleController = layoutControl1;
        // 
        // prevVersions
        // 
        resources.ApplyResources(prevVersions, "prevVersions");
        prevVersions.Name = "prevVersions";
        prevVersions.StyleController = layoutControl1;
        // 
        // checkEdit7
        // 
        checkEdit7.DataBindings.Add(new Binding("EditValue", bindSrcAddition, "IsWarned", true));
        resources.ApplyResources(checkEdit7, "checkEdit7");
        checkEdit7.Name = "checkEdit7";
        checkEdit7.Properties.Appearance.Options.UseTextOptions = true;
        checkEdit7.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        checkEdit7.Properties.Caption = resources.GetString("checkEdit7.Properties.Caption");
        checkEdit7.StyleController = layoutControl1;
        // 
        // textEdit3
        // 
        textEdit3.DataBindings.Add(new Binding("EditValue", bindSrcAddition, "OfferActualPeriod", true));
        resources.ApplyResources(textEdit3, "textEdit3");
        textEdit3.Name = "textEdit3";
        textEdit3.StyleController = layoutControl1;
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
        // textEdit2
        // 
        resources.ApplyResources(textEdit2, "textEdit2");
        textEdit2.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "DeadlineDelayReason", true));
        textEdit2.Name = "textEdit2";
        textEdit2.StyleController = layoutControl1;
        // 
        // bindSrcAdditionNs8405
        // 
        bindSrcAdditionNs8405.DataSource = typeof(AdditionNs);
        // 
        // NoAnswerLabel
        // 
        resources.ApplyResources(NoAnswerLabel, "NoAnswerLabel");
        NoAnswerLabel.Name = "NoAnswerLabel";
        NoAnswerLabel.StyleController = layoutControl1;
        // 
        // dateEdit1
        // 
        dateEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "AnswerDeadlineDate", true));
        resources.ApplyResources(dateEdit1, "dateEdit1");
        dateEdit1.Name = "dateEdit1";
        dateEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("dateEdit1.Properties.Buttons")) });
        dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEdit1.StyleController = layoutControl1;
        // 
        // rgCostSpec
        // 
        rgCostSpec.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "AdditionCostSpecification", true));
        resources.ApplyResources(rgCostSpec, "rgCostSpec");
        rgCostSpec.Name = "rgCostSpec";
        rgCostSpec.Properties.AllowMouseWheel = false;
        rgCostSpec.Properties.Appearance.BackColor = Color.Transparent;
        rgCostSpec.Properties.Appearance.Options.UseBackColor = true;
        rgCostSpec.Properties.Appearance.Options.UseTextOptions = true;
        rgCostSpec.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        rgCostSpec.Properties.BorderStyle = BorderStyles.NoBorder;
        rgCostSpec.Properties.Columns = 1;
        rgCostSpec.StyleController = layoutControl1;
        // 
        // checkEdit6
        // 
        resources.ApplyResources(checkEdit6, "checkEdit6");
        checkEdit6.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "IsUnknownChanged", true));
        checkEdit6.Name = "checkEdit6";
        checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
        checkEdit6.StyleController = layoutControl1;
        // 
        // labelControl4
        // 
        resources.ApplyResources(labelControl4, "labelControl4");
        labelControl4.Name = "labelControl4";
        labelControl4.StyleController = layoutControl1;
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
        bindSrcDescriptionText.DataSource = typeof(Text);
        // 
        // checkEdit5
        // 
        resources.ApplyResources(checkEdit5, "checkEdit5");
        checkEdit5.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "IsUnitPriceChanged", true));
        checkEdit5.Name = "checkEdit5";
        checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
        checkEdit5.StyleController = layoutControl1;
        // 
        // rgPriceChange
        // 
        rgPriceChange.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "AdditionPriceChange", true));
        resources.ApplyResources(rgPriceChange, "rgPriceChange");
        rgPriceChange.Name = "rgPriceChange";
        rgPriceChange.Properties.AllowMouseWheel = false;
        rgPriceChange.Properties.Appearance.BackColor = Color.Transparent;
        rgPriceChange.Properties.Appearance.Options.UseBackColor = true;
        rgPriceChange.Properties.Appearance.Options.UseTextOptions = true;
        rgPriceChange.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        rgPriceChange.Properties.BorderStyle = BorderStyles.NoBorder;
        rgPriceChange.Properties.Columns = 1;
        rgPriceChange.StyleController = layoutControl1;
        // 
        // checkEdit4
        // 
        resources.ApplyResources(checkEdit4, "checkEdit4");
        checkEdit4.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "IsCostChanged", true));
        checkEdit4.Name = "checkEdit4";
        checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
        checkEdit4.StyleController = layoutControl1;
        // 
        // checkEdit3
        // 
        resources.ApplyResources(checkEdit3, "checkEdit3");
        checkEdit3.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "IsBasisCostChanged", true));
        checkEdit3.Name = "checkEdit3";
        checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
        checkEdit3.StyleController = layoutControl1;
        // 
        // checkEdit2
        // 
        checkEdit2.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "IsDeadlineChanged", true));
        resources.ApplyResources(checkEdit2, "checkEdit2");
        checkEdit2.Name = "checkEdit2";
        checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
        checkEdit2.StyleController = layoutControl1;
        checkEdit2.CheckedChanged += checkEdit2_CheckedChanged;
        // 
        // rgReason
        // 
        rgReason.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "AdditionReason", true));
        resources.ApplyResources(rgReason, "rgReason");
        rgReason.Name = "rgReason";
        rgReason.Properties.AllowMouseWheel = false;
        rgReason.Properties.Appearance.BackColor = Color.Transparent;
        rgReason.Properties.Appearance.Options.UseBackColor = true;
        rgReason.Properties.Appearance.Options.UseTextOptions = true;
        rgReason.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        rgReason.Properties.BorderStyle = BorderStyles.NoBorder;
        rgReason.Properties.Columns = 1;
        rgReason.StyleController = layoutControl1;
        // 
        // checkEdit1
        // 
        checkEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8405, "IsPriceChanged", true));
        resources.ApplyResources(checkEdit1, "checkEdit1");
        checkEdit1.Name = "checkEdit1";
        checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
        checkEdit1.StyleController = layoutControl1;
        checkEdit1.CheckedChanged += checkEdit1_CheckedChanged;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup4, layoutControlGroup5, layoutControlGroup6, layoutControlGroup7, layoutControlGroup8, layoutControlGroup2, groupVersions });
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
        layoutControlGroup1.Size = new System.Drawing.Size(1162, 1054);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlGroup4
        // 
        layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem9, layoutControlItem10 });
        layoutControlGroup4.Location = new System.Drawing.Point(0, 79);
        layoutControlGroup4.Name = "layoutControlGroup4";
        layoutControlGroup4.Size = new System.Drawing.Size(1154, 290);
        resources.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = rgReason;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(1130, 44);
        layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem9
        // 
        layoutControlItem9.Control = richDescriptionText;
        layoutControlItem9.Location = new System.Drawing.Point(0, 61);
        layoutControlItem9.Name = "layoutControlItem9";
        layoutControlItem9.Size = new System.Drawing.Size(1130, 184);
        layoutControlItem9.TextVisible = false;
        // 
        // layoutControlItem10
        // 
        layoutControlItem10.Control = labelControl4;
        layoutControlItem10.Location = new System.Drawing.Point(0, 44);
        layoutControlItem10.Name = "layoutControlItem10";
        layoutControlItem10.Size = new System.Drawing.Size(1130, 17);
        layoutControlItem10.TextVisible = false;
        // 
        // layoutControlGroup5
        // 
        layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem12, layoutControlItem11, layoutControlItem13, layoutControlItem14, layoutControlItem15, layoutControlItem16, layoutControlItem17, layoutControlItem5, layoutControlItem6 });
        layoutControlGroup5.Location = new System.Drawing.Point(0, 369);
        layoutControlGroup5.Name = "layoutControlGroup5";
        layoutControlGroup5.Size = new System.Drawing.Size(1154, 281);
        resources.ApplyResources(layoutControlGroup5, "layoutControlGroup5");
        // 
        // layoutControlItem12
        // 
        layoutControlItem12.Control = rgPriceChange;
        layoutControlItem12.Location = new System.Drawing.Point(0, 24);
        layoutControlItem12.Name = "layoutControlItem12";
        layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
        layoutControlItem12.Size = new System.Drawing.Size(1130, 44);
        layoutControlItem12.TextVisible = false;
        // 
        // layoutControlItem11
        // 
        layoutControlItem11.Control = checkEdit1;
        layoutControlItem11.Location = new System.Drawing.Point(0, 0);
        layoutControlItem11.Name = "layoutControlItem11";
        layoutControlItem11.Size = new System.Drawing.Size(1130, 24);
        layoutControlItem11.TextVisible = false;
        // 
        // layoutControlItem13
        // 
        layoutControlItem13.Control = checkEdit2;
        layoutControlItem13.Location = new System.Drawing.Point(0, 68);
        layoutControlItem13.Name = "layoutControlItem13";
        layoutControlItem13.Size = new System.Drawing.Size(1130, 24);
        layoutControlItem13.TextVisible = false;
        // 
        // layoutControlItem14
        // 
        layoutControlItem14.Control = checkEdit3;
        layoutControlItem14.Location = new System.Drawing.Point(0, 140);
        layoutControlItem14.Name = "layoutControlItem14";
        layoutControlItem14.Size = new System.Drawing.Size(1130, 24);
        layoutControlItem14.TextVisible = false;
        // 
        // layoutControlItem15
        // 
        layoutControlItem15.Control = checkEdit4;
        layoutControlItem15.Location = new System.Drawing.Point(0, 164);
        layoutControlItem15.Name = "layoutControlItem15";
        layoutControlItem15.Size = new System.Drawing.Size(1130, 24);
        layoutControlItem15.TextVisible = false;
        // 
        // layoutControlItem16
        // 
        layoutControlItem16.Control = checkEdit5;
        layoutControlItem16.Location = new System.Drawing.Point(0, 188);
        layoutControlItem16.Name = "layoutControlItem16";
        layoutControlItem16.Size = new System.Drawing.Size(1130, 24);
        layoutControlItem16.TextVisible = false;
        // 
        // layoutControlItem17
        // 
        layoutControlItem17.Control = checkEdit6;
        layoutControlItem17.Location = new System.Drawing.Point(0, 212);
        layoutControlItem17.Name = "layoutControlItem17";
        layoutControlItem17.Size = new System.Drawing.Size(1130, 24);
        layoutControlItem17.TextVisible = false;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = textEdit2;
        layoutControlItem5.Location = new System.Drawing.Point(0, 92);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
        layoutControlItem5.Size = new System.Drawing.Size(1130, 24);
        resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
        layoutControlItem5.TextSize = new System.Drawing.Size(106, 13);
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = textEdit3;
        layoutControlItem6.Location = new System.Drawing.Point(0, 116);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
        layoutControlItem6.Size = new System.Drawing.Size(1130, 24);
        resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
        layoutControlItem6.TextSize = new System.Drawing.Size(106, 13);
        // 
        // layoutControlGroup6
        // 
        layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem18 });
        layoutControlGroup6.Location = new System.Drawing.Point(0, 650);
        layoutControlGroup6.Name = "layoutControlGroup6";
        layoutControlGroup6.Size = new System.Drawing.Size(1154, 89);
        resources.ApplyResources(layoutControlGroup6, "layoutControlGroup6");
        // 
        // layoutControlItem18
        // 
        layoutControlItem18.Control = rgCostSpec;
        layoutControlItem18.Location = new System.Drawing.Point(0, 0);
        layoutControlItem18.Name = "layoutControlItem18";
        layoutControlItem18.Size = new System.Drawing.Size(1130, 44);
        layoutControlItem18.TextVisible = false;
        // 
        // layoutControlGroup7
        // 
        layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem19, layoutControlItem20 });
        layoutControlGroup7.Location = new System.Drawing.Point(0, 739);
        layoutControlGroup7.Name = "layoutControlGroup7";
        layoutControlGroup7.Size = new System.Drawing.Size(1154, 86);
        resources.ApplyResources(layoutControlGroup7, "layoutControlGroup7");
        // 
        // layoutControlItem19
        // 
        layoutControlItem19.Control = dateEdit1;
        layoutControlItem19.Location = new System.Drawing.Point(0, 17);
        layoutControlItem19.Name = "layoutControlItem19";
        layoutControlItem19.Size = new System.Drawing.Size(1130, 24);
        layoutControlItem19.TextVisible = false;
        // 
        // layoutControlItem20
        // 
        layoutControlItem20.Control = NoAnswerLabel;
        layoutControlItem20.Location = new System.Drawing.Point(0, 0);
        layoutControlItem20.Name = "layoutControlItem20";
        layoutControlItem20.Size = new System.Drawing.Size(1130, 17);
        layoutControlItem20.TextVisible = false;
        // 
        // layoutControlGroup8
        // 
        layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem7 });
        layoutControlGroup8.Location = new System.Drawing.Point(0, 905);
        layoutControlGroup8.Name = "layoutControlGroup8";
        layoutControlGroup8.Size = new System.Drawing.Size(1154, 141);
        resources.ApplyResources(layoutControlGroup8, "layoutControlGroup8");
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = lookUpEdit1;
        layoutControlItem2.Location = new System.Drawing.Point(0, 0);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new System.Drawing.Size(1130, 24);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextSize = new System.Drawing.Size(106, 13);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = dateEdit2;
        layoutControlItem3.Location = new System.Drawing.Point(0, 24);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new System.Drawing.Size(1130, 24);
        resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
        layoutControlItem3.TextSize = new System.Drawing.Size(106, 13);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = textEdit4;
        layoutControlItem4.Location = new System.Drawing.Point(0, 48);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new System.Drawing.Size(1130, 24);
        resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
        layoutControlItem4.TextSize = new System.Drawing.Size(106, 13);
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = luAddGroups;
        layoutControlItem7.Location = new System.Drawing.Point(0, 72);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Size = new System.Drawing.Size(1130, 24);
        resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
        layoutControlItem7.TextSize = new System.Drawing.Size(106, 13);
        // 
        // layoutControlGroup2
        // 
        layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem8 });
        layoutControlGroup2.Location = new System.Drawing.Point(0, 825);
        layoutControlGroup2.Name = "layoutControlGroup2";
        layoutControlGroup2.Size = new System.Drawing.Size(1154, 80);
        resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = checkEdit7;
        layoutControlItem8.Location = new System.Drawing.Point(0, 0);
        layoutControlItem8.MaxSize = new System.Drawing.Size(700, 0);
        layoutControlItem8.MinSize = new System.Drawing.Size(1, 35);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Size = new System.Drawing.Size(1130, 35);
        layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem8.TextVisible = false;
        // 
        // groupVersions
        // 
        groupVersions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { itemPrevVersions, itemNextVersions });
        groupVersions.Location = new System.Drawing.Point(0, 0);
        groupVersions.Name = "groupVersions";
        groupVersions.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
        groupVersions.Size = new System.Drawing.Size(1154, 79);
        resources.ApplyResources(groupVersions, "groupVersions");
        // 
        // itemPrevVersions
        // 
        itemPrevVersions.Control = prevVersions;
        itemPrevVersions.Location = new System.Drawing.Point(0, 0);
        itemPrevVersions.Name = "itemPrevVersions";
        itemPrevVersions.Size = new System.Drawing.Size(1130, 17);
        resources.ApplyResources(itemPrevVersions, "itemPrevVersions");
        itemPrevVersions.TextSize = new System.Drawing.Size(88, 13);
        // 
        // itemNextVersions
        // 
        itemNextVersions.Control = nextVersions;
        itemNextVersions.Location = new System.Drawing.Point(0, 17);
        itemNextVersions.Name = "itemNextVersions";
        itemNextVersions.Size = new System.Drawing.Size(1130, 17);
        resources.ApplyResources(itemNextVersions, "itemNextVersions");
        itemNextVersions.TextSize = new System.Drawing.Size(88, 13);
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
        notesPanel.ID = new Guid("809c994a-ceaf-4054-85bf-dd793f732c25");
        resources.ApplyResources(notesPanel, "notesPanel");
        notesPanel.Name = "notesPanel";
        notesPanel.Options.ShowCloseButton = false;
        notesPanel.Options.ShowMaximizeButton = false;
        notesPanel.OriginalSize = new System.Drawing.Size(290, 200);
        notesPanel.SavedDock = DockingStyle.Right;
        notesPanel.SavedIndex = 0;
        notesPanel.Visibility = DockVisibility.AutoHide;
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // Ns8405GeneralView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Controls.Add(hideContainerRight);
        Name = "Ns8405GeneralView";
        ((ISupportInitialize)luAddGroups.Properties).EndInit();
        ((ISupportInitialize)bindSrcAddition).EndInit();
        ((ISupportInitialize)bindingSource_AdditionGroup).EndInit();
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)checkEdit7.Properties).EndInit();
        ((ISupportInitialize)textEdit3.Properties).EndInit();
        ((ISupportInitialize)textEdit4.Properties).EndInit();
        ((ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit2.Properties).EndInit();
        ((ISupportInitialize)lookUpEdit1.Properties).EndInit();
        ((ISupportInitialize)textEdit2.Properties).EndInit();
        ((ISupportInitialize)bindSrcAdditionNs8405).EndInit();
        ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit1.Properties).EndInit();
        ((ISupportInitialize)rgCostSpec.Properties).EndInit();
        ((ISupportInitialize)checkEdit6.Properties).EndInit();
        ((ISupportInitialize)bindSrcDescriptionText).EndInit();
        ((ISupportInitialize)checkEdit5.Properties).EndInit();
        ((ISupportInitialize)rgPriceChange.Properties).EndInit();
        ((ISupportInitialize)checkEdit4.Properties).EndInit();
        ((ISupportInitialize)checkEdit3.Properties).EndInit();
        ((ISupportInitialize)checkEdit2.Properties).EndInit();
        ((ISupportInitialize)rgReason.Properties).EndInit();
        ((ISupportInitialize)checkEdit1.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlGroup4).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem9).EndInit();
        ((ISupportInitialize)layoutControlItem10).EndInit();
        ((ISupportInitialize)layoutControlGroup5).EndInit();
        ((ISupportInitialize)layoutControlItem12).EndInit();
        ((ISupportInitialize)layoutControlItem11).EndInit();
        ((ISupportInitialize)layoutControlItem13).EndInit();
        ((ISupportInitialize)layoutControlItem14).EndInit();
        ((ISupportInitialize)layoutControlItem15).EndInit();
        ((ISupportInitialize)layoutControlItem16).EndInit();
        ((ISupportInitialize)layoutControlItem17).EndInit();
        ((ISupportInitialize)layoutControlItem5).EndInit();
        ((ISupportInitialize)layoutControlItem6).EndInit();
        ((ISupportInitialize)layoutControlGroup6).EndInit();
        ((ISupportInitialize)layoutControlItem18).EndInit();
        ((ISupportInitialize)layoutControlGroup7).EndInit();
        ((ISupportInitialize)layoutControlItem19).EndInit();
        ((ISupportInitialize)layoutControlItem20).EndInit();
        ((ISupportInitialize)layoutControlGroup8).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)layoutControlItem7).EndInit();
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
}
