// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.XtraEditors.Controls and .Repository: editor settings (repository items), buttons, items and event arguments.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using CheckedListBoxControl = DevExpress.XtraEditors.CheckedListBoxControl;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Imitates DevExpress editor types. Repository items hold editor settings and the events that
    /// editor controls forward to them through internal Raise methods, with the editor as sender.
    /// The Controls types supply buttons, list items, lookup columns and event arguments. Lookup
    /// items resolve display text by reading the ValueMember and DisplayMember properties of rows
    /// taken from the data source.
    /// </summary>
    public enum ButtonPredefines { Glyph = -1, Close = 0, Right, Left, Up, Down, Ellipsis, Undo, Redo, Delete, Plus, Minus, OK, Combo, SpinUp, SpinDown, SpinLeft, SpinRight, Search, Clear, Separator, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum SearchMode { AutoSearch, AutoComplete, AutoFilter, OnlyInPopup }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public enum CheckStyles { Standard, Radio, Style1, UserDefined }
    public enum StringId { None, OK, Cancel, Apply, TextEditMenuCopy, TextEditMenuPaste }

    public class Localizer : DevExpress.Utils.Localization.XtraLocalizer<StringId>
    {
        public static Localizer Active { get; set; } = new Localizer();
    }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    public class EditorButton : IDisposable
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor) : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Tag = tag; ToolTip = toolTip; SuperTip = superTip;
            if (imageOptions != null) ImageOptions = imageOptions;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public int Index { get; internal set; }
        public void Dispose() { }
    }

    public class EditorButtonCollection : CollectionBase, IEnumerable<EditorButton>
    {
        IEnumerator<EditorButton> IEnumerable<EditorButton>.GetEnumerator() => InnerList.Cast<EditorButton>().GetEnumerator();
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton button) { button.Index = Count; return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        /// <summary>
        /// Unlike Add, Insert leaves the button's Index unset and does not renumber the buttons
        /// after it, whereas in DevExpress the index always follows the button's position in the
        /// collection.
        /// </summary>
        public void Insert(int index, EditorButton button) => List.Insert(index, button);
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public string ErrorText { get; set; }
        /// <summary>
        /// Nothing sets Value in this stub, so it is always null, whereas DevExpress passes the
        /// rejected value.
        /// </summary>
        public object Value { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        public Exception Exception { get; set; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class ProcessNewValueEventArgs : EventArgs
    {
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(DevExpress.XtraEditors.PopupCloseMode closeMode) { CloseMode = closeMode; }
        public DevExpress.XtraEditors.PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public object Value { get; set; }
        public bool AcceptValue { get; set; } = true;
        public DevExpress.XtraEditors.PopupCloseMode CloseMode { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder) { AllowSort = allowSort; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] => (LookUpColumnInfo)List[index];
        public LookUpColumnInfo this[string fieldName] => List.Cast<LookUpColumnInfo>().FirstOrDefault(c => c.FieldName == fieldName);
        public int Add(LookUpColumnInfo column) => List.Add(column);
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        public RadioGroupItem this[int index] => (RadioGroupItem)List[index];
        public int Add(RadioGroupItem item) => List.Add(item);
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        public void AddRange(ICollection items) { foreach (var i in items) Add(i); }
        public bool Contains(object item) => List.Contains(item);
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, while in DevExpress they defer change
        /// notifications until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public IEnumerable<object> Where(Func<object, bool> predicate) => InnerList.Cast<object>().Where(predicate);
    }

    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Description ?? Value?.ToString() ?? string.Empty;
    }
    public class ListBoxItemCollection : ComboBoxItemCollection { }

    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : base(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
    }
    public class CheckedListBoxItemCollection : ListBoxItemCollection, IEnumerable<CheckedListBoxItem>
    {
        IEnumerator<CheckedListBoxItem> IEnumerable<CheckedListBoxItem>.GetEnumerator() => InnerList.Cast<CheckedListBoxItem>().GetEnumerator();
        internal object Owner { get; set; }
        public new CheckedListBoxItem this[int index] => (CheckedListBoxItem)List[index];
        public void Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public void Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
        public void Add(object value, string description, CheckState checkState, bool enabled) => Add(new CheckedListBoxItem(value, description, checkState, enabled));
        public new int Add(object item) => base.Add(item as CheckedListBoxItem ?? new CheckedListBoxItem(item));
    }
}

namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject { }
    public enum ToolTipAnchor { Default, Cursor, Object }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }
    public enum GridLookUpSearchMode { AutoFilter, AutoSearch, AutoComplete }

    public class MaskSettings
    {
        private readonly Dictionary<string, object> _values = new();
        /// <summary>
        /// Values are only stored and never read, so they configure no mask, unlike DevExpress,
        /// where Set applies the named mask setting.
        /// </summary>
        public void Set(string name, object value) => _values[name] = value;
    }

    // Editor settings. Editors forward their events here; RaiseXxx calls them with the editor as sender.
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public BaseEdit OwnerEdit { get; internal set; }
        public bool ReadOnly { get; set; }
        public bool Enabled { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public ExportMode ExportMode { get; set; }
        public string NullText { get; set; } = string.Empty;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public bool IsDisposed { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// These are empty in this stub, while in DevExpress they batch property changes so the
        /// editor refreshes once at EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public virtual string GetDisplayText(object editValue) => editValue?.ToString() ?? string.Empty;
        /// <summary>
        /// The format argument is ignored in this stub, whereas DevExpress formats the value with
        /// it.
        /// </summary>
        public virtual string GetDisplayText(FormatInfo format, object editValue) => GetDisplayText(editValue);
        protected override void Dispose(bool disposing) { IsDisposed = true; base.Dispose(disposing); }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        /// <summary>
        /// ParseEditValue, KeyDown, Leave and Validating have no raiser in this stub, so their
        /// handlers never run, whereas DevExpress raises them from the editor.
        /// </summary>
        public event ConvertEditValueEventHandler ParseEditValue;
        public event KeyEventHandler KeyDown;
        public event EventHandler Leave;
        public event CancelEventHandler Validating;
        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public int Add(RepositoryItem item) => List.Contains(item) ? List.IndexOf(item) : List.Add(item);
        /// <summary>
        /// Returns null and adds nothing, whereas DevExpress creates a repository item for the
        /// named editor type, adds it and returns it.
        /// </summary>
        public RepositoryItem Add(string editorTypeName) => null;
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public int MaxLength { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public event EventHandler Click;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        /// <summary>
        /// ButtonPressed is never raised in this stub, whereas DevExpress raises it when a button
        /// is pressed, before ButtonClick.
        /// </summary>
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public ShowDropDown ShowDropDown { get; set; }
        public Size PopupFormSize { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
        public bool PopupSizeable { get; set; } = true;
        public event EventHandler Popup;
        /// <summary>
        /// QueryPopUp and CloseUp are never raised in this stub, so a handler cannot cancel the
        /// popup or reject its value as it can in DevExpress.
        /// </summary>
        public event CancelEventHandler QueryPopUp;
        public event ClosedEventHandler Closed;
        public event CloseUpEventHandler CloseUp;
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        /// <summary>
        /// Always reports PopupCloseMode.Normal, whereas DevExpress reports how the popup was
        /// actually closed.
        /// </summary>
        internal void RaiseClosed(object sender) => Closed?.Invoke(sender, new ClosedEventArgs(DevExpress.XtraEditors.PopupCloseMode.Normal));
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DevExpress.XtraEditors.VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
    }
    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
    }
    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
    }
    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object _dataSource;
        public object DataSource { get => _dataSource; set { _dataSource = value; DataSourceChanged?.Invoke(this, EventArgs.Empty); } }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public BestFitMode BestFitMode { get; set; }
        public DefaultBoolean AcceptEditorTextAsNewValue { get; set; }
        public event ProcessNewValueEventHandler ProcessNewValue;
        public event EventHandler DataSourceChanged;

        public IList GetList()
        {
            var ds = _dataSource;
            if (ds is IListSource source) ds = source.GetList();
            if (ds is IList list) return list;
            if (ds is IEnumerable e) return e.Cast<object>().ToList();
            return new ArrayList();
        }
        internal static object GetMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            return TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
        }
        public object GetKeyValue(object row) => GetMember(row, ValueMember);
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            if (keyValue == null) return null;
            foreach (var row in GetList()) if (Equals(GetKeyValue(row), keyValue)) return row;
            return null;
        }
        public object GetDisplayValueByKeyValue(object keyValue) => GetMember(GetDataSourceRowByKeyValue(keyValue), DisplayMember);
        public override string GetDisplayText(object editValue) => GetDisplayValueByKeyValue(editValue)?.ToString() ?? NullText;
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public SearchMode SearchMode { get; set; }
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        private DevExpress.XtraGrid.Views.Base.ColumnView _popupView;
        public DevExpress.XtraGrid.Views.Base.ColumnView PopupView { get => _popupView ??= new DevExpress.XtraGrid.Views.Grid.GridView(); set => _popupView = value; }
        public DevExpress.XtraGrid.Views.Grid.GridView View => PopupView as DevExpress.XtraGrid.Views.Grid.GridView;
        public GridLookUpSearchMode SearchMode { get; set; }
    }
    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase { }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public bool ShowPopupCloseButton { get; set; } = true;
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        private object _dataSource;
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public object DataSource { get => _dataSource; set => _dataSource = value; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool SelectAllItemVisible { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public char SeparatorChar { get; set; } = ',';
        public EditValueTypeCollection EditValueType { get; set; }
        public event GetCheckedComboBoxItemEnabledEventHandler GetItemEnabled;
    }
    public enum EditValueTypeCollection { CSV, List }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }
    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public bool ShowIcon { get; set; } = true;
        public event DevExpress.XtraEditors.PopupButtonsEventHandler PopupButtonsCreating;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; } = string.Empty;
        public object ValueChecked { get; set; } = true;
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo CreateViewInfo() => new DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo();
        public DevExpress.XtraEditors.Drawing.CheckEditPainter CreatePainter() => new DevExpress.XtraEditors.Drawing.CheckEditPainter();
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public RadioItemHorzAlignment ItemHorzAlignment { get; set; }
        public Padding Padding { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool AllowScrollViaMouseDrag { get; set; }
        public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
        public bool ShowMenu { get; set; } = true;
    }
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public bool Stopped { get; set; }
    }

    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public DevExpress.XtraRichEdit.DocumentFormat DocumentFormat { get; set; }
        public bool ShowCaretInReadOnly { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public class EditorValueException : Exception
    {
        /// <summary>
        /// Never set in this stub, so it is always null, whereas DevExpress carries the underlying
        /// exception here.
        /// </summary>
        public Exception SourceException { get; }
    }
    public class GetCheckedComboBoxItemEnabledEventArgs : EventArgs
    {
        /// <summary>
        /// ListBox and Index are never set in this stub, so they are always null and 0, whereas
        /// DevExpress fills them for the item being queried.
        /// </summary>
        public CheckedListBoxControl ListBox { get; }
        public int Index { get; }
        public int ListSourceRowIndex => Index;
        public bool Enabled { get; set; } = true;
    }
    public delegate void GetCheckedComboBoxItemEnabledEventHandler(object sender, GetCheckedComboBoxItemEnabledEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class ContextImageOptions
    {
        public Image Image { get; set; }
        public ContextImageAlignment Alignment { get; set; }
    }
    public enum ContextImageAlignment { Near, Far }
}

namespace DevExpress.XtraEditors
{
    public class PopupButtonsEventArgs : EventArgs { public bool ShowButtons { get; set; } = true; }
    public delegate void PopupButtonsEventHandler(object sender, PopupButtonsEventArgs e);
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }
}
