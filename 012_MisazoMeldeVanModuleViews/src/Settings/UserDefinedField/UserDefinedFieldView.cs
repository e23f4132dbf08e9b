/*
 * Lets the user edit custom field definitions for several entity kinds, where each kind's fields
 * live in one OpenAPI object schema. The command's ViewReadyAsync fills Entities and Schemas, then
 * the entity list drives which schema is shown. On a selection change, that schema's properties
 * become SchemaProperty rows bound to the grid. Grid events restrict which cells can be edited,
 * pick an editor to match each row's type, and reset dependent values. Validating a row or
 * deleting one rebuilds the selected schema's properties from every bound row and saves it through
 * the command.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.ListManager;
using System.Drawing;
using Microsoft.OpenApi;
using System.Text.Json.Nodes;

namespace Misazo.MeldeVan.Module.Views.Settings.UserDefinedField;

[Localization("6b8ff629-5863-4da4-a664-66dc2f3a30f6")]
public class UserDefinedFieldView : MeldeVan.Controls.UserControlWithProgressBar, IUserDefinedFieldView
{
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand. Loading, the write-right check,
    /// saving and help all go through whichever command is current.
    /// </summary>
    private IUserDefinedFieldViewCommand _command = null!;

    public UserDefinedFieldView(IUserDefinedFieldViewCommand command)
    {
        _command = command;
        InitializeComponent();
        // Validation and key handling are asynchronous, so they are registered here through the
        // grid extensions rather than as designer event handlers.
        gridView1.OnAsyncValidateRow(gridView1_ValidateRowAsync);
        gridView1.OnAsyncKeyUp(gridView1_KeyUpAsync);
    }

    private System.ComponentModel.IContainer components = null!;
    private DevExpress.XtraGrid.GridControl gridControl1 = null!;
    private GroupControl groupControl1 = null!;
    private BindingSource bindSrcEntity = null!;
    private BindingSource bindSrcSchema = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colTitle = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colType = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colDefaultValue = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colPrecision = null!;
    private BindingSource bindSrcType = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1 = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1 = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1 = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemIntEdit1 = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemNumEdit1 = null!;
    private MeldeVan.Controls.GridView gridView1 = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemEnumEdit1 = null!;
    private ListBoxControl listBoxControl1 = null!;
    private SplitContainerControl splitContainerControl1 = null!;

    public void WithCommand(IUserDefinedFieldViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// ViewReadyAsync reads Entities[0] right after the command's ViewReadyAsync, so this list must
    /// hold at least one item by then.
    /// </summary>
    public List<ListItem> Entities { get; } = [];

    /// <summary>
    /// Data for the Type column's lookup, which shows Text and stores Value. Each field type has
    /// exactly one entry, so a new SchemaPropertyType needs a new entry here.
    /// </summary>
    private List<ListItem> Types { get; } =
    [
        new(WrittingSystem.I("7af85220-dad6-4d29-c338-264019ce0077", "String"), SchemaPropertyType.String) ,
        new(WrittingSystem.I("8a082458-5313-4bd2-827d-1e7b880996eb", "Integer"), SchemaPropertyType.Integer),
        new(WrittingSystem.I("7f5d04b2-0b8a-4a3f-95fd-38bdaa52af36", "Number"), SchemaPropertyType.Number),
        new(WrittingSystem.I("5b18e97b-67de-48ac-a039-aa1602fe2e29", "Datetime"), SchemaPropertyType.Datetime),
        new(WrittingSystem.I("7f29bc3d-86a9-4fde-97af-060bdbcbf140", "Boolean"), SchemaPropertyType.Boolean),
        new(WrittingSystem.I("3ce2e0d0-d628-4d22-b142-e4c1bf2dcb4f", "Enum"), SchemaPropertyType.Enum),
    ];

    /// <summary>
    /// Keyed by entity kind. Saving mutates these schema objects in place before handing them to
    /// the command.
    /// </summary>
    public Dictionary<UserDefinedFieldType, IOpenApiSchema> Schemas { get; set; } = new();

    /// <summary>
    /// The cast goes through object, so SelectedValue must hold a boxed UserDefinedFieldType. Any
    /// other type throws InvalidCastException.
    /// </summary>
    private UserDefinedFieldType CurrentEntity => (UserDefinedFieldType)(object)listBoxControl1.SelectedValue;

    /// <summary>
    /// Returns null for None or for an entity without a schema. Every caller checks for null before
    /// using it.
    /// </summary>
    private IOpenApiSchema CurrentSchema => CurrentEntity != UserDefinedFieldType.None && Schemas.TryGetValue(CurrentEntity, out var schema) 
        ? schema : null!;

    /// <summary>
    /// The command runs first so Entities is filled before it is bound. The first entity is then
    /// selected, and the grid rows come from listBoxControl1_SelectedIndexChanged. Without the
    /// write right, the whole grid is read only.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);
        bindSrcEntity.DataSource = Entities;
        bindSrcType.DataSource = Types;
        listBoxControl1.SelectedValue = Entities[0].Value;
        gridView1.OptionsBehavior.Editable = _command.HasWriteRight(Domain.Enums.Right.SettingsUserDefinedFields);
    }

    private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (CurrentSchema != null)
        {
            // Each selection builds a fresh row list, with the property key carried in Field.
            // SaveCurrentSchemaAsync only saves when the DataSource is such a
            // List<SchemaProperty>. If no schema exists, the previous rows stay bound.
            bindSrcSchema.DataSource = CurrentSchema.Properties.Select(p => new SchemaProperty(p.Value) { Field = p.Key }).ToList();
        }
    }

    /// <summary>
    /// Precision can be edited only on Number rows. Type can be edited only in the new-item row, so
    /// an existing field can never change its type.
    /// </summary>
    private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
    {
        var currentSchema = gridView1.GetRow(gridView1.FocusedRowHandle) as SchemaProperty;
        
        if (gridView1.FocusedColumn == colPrecision)
        {
            if (currentSchema == null || currentSchema.Type != SchemaPropertyType.Number)
            {
                e.Cancel = true;
            }
        }
        
        if (gridView1.FocusedColumn == colType && !gridView1.IsNewItemRow(gridView1.FocusedRowHandle))
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Greys exactly the cells that gridView1_ShowingEditor refuses to open, so the display matches
    /// the editing rules.
    /// </summary>
    private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
    {
        var currentSchema = gridView1.GetRow(e.RowHandle) as SchemaProperty;
        if (e.Column == colPrecision)
        {
            if (currentSchema == null || currentSchema.Type != SchemaPropertyType.Number)
            {
                e.Appearance.BackColor = SystemColors.ControlLight;
            }
        }

        if (e.Column == colType && !gridView1.IsNewItemRow(e.RowHandle))
        {
            e.Appearance.BackColor = SystemColors.ControlLight;
        }
    }


    /// <summary>
    /// Changing the type invalidates the old default value, so it is cleared. For example,
    /// switching a row to Number gives DefaultValue null and Precision 2, and switching to any
    /// other type gives Precision null.
    /// </summary>
    private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        int defaultPrecision = 2;
        if (e.Column == colType)
        {
            var currentSchema = gridView1.GetRow(e.RowHandle) as SchemaProperty;
            if (currentSchema != null)
            {
                currentSchema.DefaultValue = null;
                currentSchema.Precision = (SchemaPropertyType)e.Value == SchemaPropertyType.Number ? defaultPrecision : null;
            }
        }
    }

    /// <summary>
    /// Chooses the DefaultValue editor from the row's type, and String rows keep the column's own
    /// editor. The repository items are shared by all rows, so the Number mask and the Enum items
    /// are rewritten on every call. For example, Precision 2 gives the mask "n2", and a null
    /// Precision gives "n".
    /// </summary>
    private void gridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        var currentSchema = gridView1.GetRow(e.RowHandle) as SchemaProperty;
        if (currentSchema != null)
        {
            if (e.Column == colDefaultValue)
            {
                switch (currentSchema.Type)
                {
                    case SchemaPropertyType.Boolean:
                        e.RepositoryItem = repositoryItemCheckEdit1;
                        break;
                    case SchemaPropertyType.Datetime:
                        e.RepositoryItem = repositoryItemDateEdit1;
                        break;
                    case SchemaPropertyType.Integer:
                        e.RepositoryItem = repositoryItemIntEdit1;
                        break;
                    case SchemaPropertyType.Number :
                        repositoryItemNumEdit1.Mask.EditMask = "n" + currentSchema.Precision;
                        e.RepositoryItem = repositoryItemNumEdit1;
                        break;
                    case SchemaPropertyType.Enum:
                        e.RepositoryItem = repositoryItemEnumEdit1;
                        repositoryItemEnumEdit1.Items.Clear();
                        if(currentSchema.Enums != null)
                            foreach (var p in currentSchema.Enums)
                            {
                                repositoryItemEnumEdit1.Items.Add(p);
                            }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// The ellipsis button edits the allowed values. It passes the current Enums to a
    /// ListManagerView as a list and reads the same list back after Show returns.
    /// </summary>
    private void repositoryItemEnumEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
        {
            var currentSchema = gridView1.GetRow(gridView1.FocusedRowHandle) as SchemaProperty;
            var listItems = currentSchema.Enums?.Select(p => new ListManagerView.ListItem { Name = p }).ToList() ?? new List<ListManagerView.ListItem>();
            using var view = new ListManagerView(new ListManagerViewCommand(() => Task.FromResult(listItems) , null));
            view.ClearSorting();
            view.Caption = Resources.UserDefinedFields;
            view.Show();

            currentSchema.Enums = listItems.Select(p => p.Name).ToArray();
            // A default that is no longer allowed is dropped. For example, with values A and B and
            // a default of C, the default becomes null.
            if (!currentSchema.Enums.Contains(currentSchema.DefaultValue?.ToString()))
            {
                currentSchema.DefaultValue = null;
            }

            // The combo box items are refilled at once so the editor that is open shows the new
            // values.
            repositoryItemEnumEdit1.Items.Clear();
            if (currentSchema.Enums != null)
                foreach (var p in currentSchema.Enums)
                {
                    repositoryItemEnumEdit1.Items.Add(p);
                }

            gridView1.DataController.BeginCurrentRowEdit();
        }
    }

    private void bindSrcSchema_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
    {
        // Each new row gets a generated key, such as "F1a2b3c4d", made from "F" and the first
        // eight characters of a GUID. This key becomes the property name in the saved schema.
        e.NewObject = new SchemaProperty() { Field = "F"+Guid.NewGuid().ToString().Substring(0,8)};
    }

    /// <summary>
    /// An Enum row with no values is rejected and nothing is saved. Any other row that passes
    /// triggers a save of the whole selected schema.
    /// </summary>
    private Task gridView1_ValidateRowAsync(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        if (e.Row is not SchemaProperty row)
            return Task.CompletedTask;

        if (row.Type == SchemaPropertyType.Enum)
        {
            if (row.Enums == null || row.Enums.Length == 0)
            {
                e.Valid = false;
                return Task.CompletedTask;
            }
        }

        return SaveCurrentSchemaAsync();
    }

    private Task gridView1_KeyUpAsync(object sender, KeyEventArgs e)
    {
        // Row handles of zero or more are data rows, so this excludes the new-item row. The
        // deletion is saved only after the user confirms it.
        if( e.KeyCode == Keys.Delete && gridView1.FocusedRowHandle >= 0)
        {
            if (ShowYesNoWarning(Resources.Delete2))
            {
                gridView1.DeleteRow(gridView1.FocusedRowHandle);
                return SaveCurrentSchemaAsync();
            }
        }
        return Task.CompletedTask;
    }

    private void groupControl1_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
    {
        // The help header button is recognised by its Tag value "HELP".
        if ((string)e.Button.Properties.Tag == "HELP")
        {
            _command.ShowHelp(Infrastructure.Constants.HelpChapters.UserDefinedFields);
        }
    }

    /// <summary>
    /// Rebuilds the schema's property map from all bound rows in grid order, replacing every
    /// earlier entry, then saves under the progress bar. The method does nothing until an entity
    /// list has been bound, because the designer leaves bindSrcSchema holding only the
    /// SchemaProperty type.
    /// </summary>
    private async Task SaveCurrentSchemaAsync()
    {
        if (CurrentSchema != null)
        {
            if (bindSrcSchema.DataSource is List<SchemaProperty> props)
            {
                CurrentSchema.Properties.Clear();
                CurrentSchema.Required.Clear();

                foreach (var prop in props)
                {
                    var schema = prop.ToOpenApiSchema();
                    CurrentSchema.Properties.Add(prop.Field, schema);
                }
                await WithProgressBarAsync(() => _command.SaveAsync(CurrentEntity, CurrentSchema));
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the entity list sits in the left panel and the field grid in the right,
    /// inside a group box that carries the help button. Grid, editor and binding-source events are
    /// wired here.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(UserDefinedFieldView));
        DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        bindSrcSchema = new BindingSource(components);
        gridView1 = new MeldeVan.Controls.GridView();
        colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
        colType = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcType = new BindingSource(components);
        colDefaultValue = new DevExpress.XtraGrid.Columns.GridColumn();
        colPrecision = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        repositoryItemIntEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        repositoryItemNumEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        repositoryItemEnumEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        bindSrcEntity = new BindingSource(components);
        groupControl1 = new GroupControl();
        listBoxControl1 = new ListBoxControl();
        splitContainerControl1 = new SplitContainerControl();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcSchema).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcType).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemIntEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemNumEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemEnumEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcEntity).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
        groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)listBoxControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        SuspendLayout();
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindSrcSchema;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit1, repositoryItemDateEdit1, repositoryItemCheckEdit1, repositoryItemIntEdit1, repositoryItemNumEdit1, repositoryItemEnumEdit1 });
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        // 
        // bindSrcSchema
        // 
        bindSrcSchema.DataSource = typeof(SchemaProperty);
        bindSrcSchema.AddingNew += bindSrcSchema_AddingNew;
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colTitle, colType, colDefaultValue, colPrecision });
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.OptionsDetail.EnableMasterViewMode = false;
        gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        gridView1.OptionsView.ShowDetailButtons = false;
        gridView1.OptionsView.ShowGroupPanel = false;
        gridView1.CustomDrawCell += gridView1_CustomDrawCell;
        gridView1.CustomRowCellEdit += gridView1_CustomRowCellEdit;
        gridView1.ShowingEditor += gridView1_ShowingEditor;
        gridView1.CellValueChanged += gridView1_CellValueChanged;
        // 
        // colTitle
        // 
        resources.ApplyResources(colTitle, "colTitle");
        colTitle.FieldName = "Title";
        colTitle.Name = "colTitle";
        // 
        // colType
        // 
        resources.ApplyResources(colType, "colType");
        colType.ColumnEdit = repositoryItemLookUpEdit1;
        colType.FieldName = "Type";
        colType.Name = "colType";
        // 
        // repositoryItemLookUpEdit1
        // 
        resources.ApplyResources(repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
        repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit1.Buttons")) });
        repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1")) });
        repositoryItemLookUpEdit1.DataSource = bindSrcType;
        repositoryItemLookUpEdit1.DisplayMember = "Text";
        repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        repositoryItemLookUpEdit1.ShowFooter = false;
        repositoryItemLookUpEdit1.ShowHeader = false;
        repositoryItemLookUpEdit1.ValueMember = "Value";
        // 
        // bindSrcType
        // 
        bindSrcType.DataSource = typeof(ListItem);
        // 
        // colDefaultValue
        // 
        resources.ApplyResources(colDefaultValue, "colDefaultValue");
        colDefaultValue.FieldName = "DefaultValue";
        colDefaultValue.Name = "colDefaultValue";
        // 
        // colPrecision
        // 
        resources.ApplyResources(colPrecision, "colPrecision");
        colPrecision.FieldName = "Precision";
        colPrecision.Name = "colPrecision";
        // 
        // repositoryItemDateEdit1
        // 
        resources.ApplyResources(repositoryItemDateEdit1, "repositoryItemDateEdit1");
        repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.Buttons")) });
        repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Buttons")) });
        repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        // 
        // repositoryItemCheckEdit1
        // 
        resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemIntEdit1
        // 
        resources.ApplyResources(repositoryItemIntEdit1, "repositoryItemIntEdit1");
        repositoryItemIntEdit1.Mask.EditMask = resources.GetString("repositoryItemIntEdit1.Mask.EditMask");
        repositoryItemIntEdit1.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemIntEdit1.Mask.MaskType");
        repositoryItemIntEdit1.Name = "repositoryItemIntEdit1";
        // 
        // repositoryItemNumEdit1
        // 
        resources.ApplyResources(repositoryItemNumEdit1, "repositoryItemNumEdit1");
        repositoryItemNumEdit1.Mask.EditMask = resources.GetString("repositoryItemNumEdit1.Mask.EditMask");
        repositoryItemNumEdit1.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemNumEdit1.Mask.MaskType");
        repositoryItemNumEdit1.Name = "repositoryItemNumEdit1";
        // 
        // repositoryItemEnumEdit1
        // 
        resources.ApplyResources(repositoryItemEnumEdit1, "repositoryItemEnumEdit1");
        repositoryItemEnumEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemEnumEdit1.Buttons")), new DevExpress.XtraEditors.Controls.EditorButton() });
        repositoryItemEnumEdit1.Name = "repositoryItemEnumEdit1";
        repositoryItemEnumEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        repositoryItemEnumEdit1.ButtonClick += repositoryItemEnumEdit1_ButtonClick;
        // 
        // bindSrcEntity
        // 
        bindSrcEntity.DataSource = typeof(ListItem);
        // 
        // groupControl1
        // 
        groupControl1.Controls.Add(splitContainerControl1);
        resources.ApplyResources(buttonImageOptions1, "buttonImageOptions1");
        groupControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] { new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(resources.GetString("groupControl1.CustomHeaderButtons"), (bool)resources.GetObject("groupControl1.CustomHeaderButtons1"), buttonImageOptions1, (DevExpress.XtraBars.Docking2010.ButtonStyle)resources.GetObject("groupControl1.CustomHeaderButtons2"), resources.GetString("groupControl1.CustomHeaderButtons3"), (int)resources.GetObject("groupControl1.CustomHeaderButtons4"), (bool)resources.GetObject("groupControl1.CustomHeaderButtons5"), (DevExpress.Utils.SuperToolTip)resources.GetObject("groupControl1.CustomHeaderButtons6"), (bool)resources.GetObject("groupControl1.CustomHeaderButtons7"), (bool)resources.GetObject("groupControl1.CustomHeaderButtons8"), (bool)resources.GetObject("groupControl1.CustomHeaderButtons9"), resources.GetString("groupControl1.CustomHeaderButtons10"), (int)resources.GetObject("groupControl1.CustomHeaderButtons11")) });
        groupControl1.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
        resources.ApplyResources(groupControl1, "groupControl1");
        groupControl1.Name = "groupControl1";
        groupControl1.CustomButtonClick += groupControl1_CustomButtonClick;
        // 
        // listBoxControl1
        // 
        listBoxControl1.DataSource = bindSrcEntity;
        listBoxControl1.DisplayMember = "Text";
        resources.ApplyResources(listBoxControl1, "listBoxControl1");
        listBoxControl1.Name = "listBoxControl1";
        listBoxControl1.ValueMember = "Value";
        listBoxControl1.SelectedIndexChanged += listBoxControl1_SelectedIndexChanged;
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Name = "splitContainerControl1";
        splitContainerControl1.Panel1.Controls.Add(listBoxControl1);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        splitContainerControl1.Panel2.Controls.Add(gridControl1);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 200;
        // 
        // UserDefinedFieldView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(groupControl1);
        Name = "UserDefinedFieldView";
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcSchema).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcType).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemIntEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemNumEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemEnumEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcEntity).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
        groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)listBoxControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// An editable row form of one schema property. It converts from a schema in its constructor
    /// and back through ToOpenApiSchema.
    /// </summary>
    private class SchemaProperty
    {
        public string Field { get; set; } = null!;
        public string Title { get; set; } = null!;
        public SchemaPropertyType Type { get; set; }
        public object? DefaultValue { get; set; }
        public decimal? Precision { get; set; }

        /// <summary>
        /// Filled only for Enum rows.
        /// </summary>
        public string[] Enums { get; set; }
        public SchemaProperty()
        {
            
        }

        /// <summary>
        /// Flags are tested in the order Boolean, Integer, Number, then String, so a combined type
        /// takes the first match. A missing type counts as String, and a type with none of these
        /// flags throws.
        /// </summary>
        public SchemaProperty(IOpenApiSchema schema)
        {
            Title = schema.Title;
            Precision = schema.MultipleOf;
            DefaultValue = schema.GetDefaultValue().Value;
            var t = schema.Type ?? JsonSchemaType.String;
            if (t.HasFlag(JsonSchemaType.Boolean))
            {
                Type = SchemaPropertyType.Boolean;
                return;
            }
            if (t.HasFlag(JsonSchemaType.Integer))
            {
                Type = SchemaPropertyType.Integer;
                return;
            }
            if (t.HasFlag(JsonSchemaType.Number))
            {
                Type = SchemaPropertyType.Number;
                return;
            }
            if (t.HasFlag(JsonSchemaType.String))
            {
                // The String flag is tested with HasFlag, so the String|Null type that
                // ToOpenApiSchema writes for dates is read back as Datetime through this format.
                if (schema.Format == "date-time")
                {
                    Type = SchemaPropertyType.Datetime;
                    return;
                }
                if (schema.Enum?.Count > 0)
                {
                    Type = SchemaPropertyType.Enum;
                    // Enum values are read as strings. Values of any other JSON kind fail in
                    // GetValue<string>.
                    Enums = schema.Enum.Select(p=>p.GetValue<string>()).ToArray();
                    return;
                }

                Type = SchemaPropertyType.String;
                return;
            }
            
            throw new ArgumentOutOfRangeException();

        }

        /// <summary>
        /// Reverses the constructor's mapping. Precision is written as MultipleOf, and DefaultValue
        /// is written as a JSON value.
        /// </summary>
        public IOpenApiSchema ToOpenApiSchema()
        {
            var schema = new OpenApiSchema()
            {
                Title = Title,
                MultipleOf = Precision,
                Default = System.Text.Json.Nodes.JsonValue.Create(DefaultValue)
            };
            switch (Type)
            {
                case SchemaPropertyType.String:
                    schema.Type = JsonSchemaType.String;
                    break;
                case SchemaPropertyType.Integer:
                    schema.Type = JsonSchemaType.Integer;
                    schema.Format = "int32";
                    break;
                case SchemaPropertyType.Number:
                    schema.Type = JsonSchemaType.Number;
                    schema.Format = "decimal";
                    break;
                case SchemaPropertyType.Datetime:
                    schema.Type = JsonSchemaType.String | JsonSchemaType.Null;
                    schema.Format = "date-time";
                    // A DateTime default is stored as a DateTimeOffset built from its Kind,
                    // replacing the generic default set above.
                    if (DefaultValue is DateTime dt)
                        schema.Default = JsonValue.Create(new DateTimeOffset(dt));
                    break;
                case SchemaPropertyType.Boolean:
                    schema.Type = JsonSchemaType.Boolean;
                    break;
                case SchemaPropertyType.Enum:
                    schema.Type = JsonSchemaType.String;
                    schema.Enum = new List<JsonNode>();
                    // gridView1_ValidateRowAsync rejects Enum rows with no values, so an Enum row
                    // only reaches a save with at least one value.
                    foreach (var p in Enums)
                    {
                        schema.Enum.Add(p);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return schema;
        }
    }

    /// <summary>
    /// Also the value type of the Types lookup list and the key for the DefaultValue editor choice.
    /// </summary>
    private enum SchemaPropertyType
    {
        String,
        Integer,
        Number,
        Datetime,
        Boolean,
        Enum
    }
}
