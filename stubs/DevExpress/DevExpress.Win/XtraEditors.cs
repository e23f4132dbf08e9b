// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.XtraEditors: forms, user controls and editors as plain WinForms controls. Values are kept, events raised; no drawing.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// These classes model DevExpress editors, forms, buttons and list boxes as plain WinForms
    /// controls that keep their values and raise their events but mostly draw nothing. An editor
    /// takes its settings object from the last registered editor entry whose name matches its
    /// EditorTypeName, falling back to its own CreateRepositoryItem override. Setting EditValue
    /// does nothing when the value is equal. Otherwise it raises the changing event, which can
    /// cancel or replace the value, then stores it, marks the editor modified and raises the
    /// changed event. XtraMessageBox and XtraDialogForm map message arguments onto standard message
    /// boxes or a modal form with buttons laid out right to left. List boxes read their rows from
    /// an IList, an IListSource, any enumerable, or else their own Items.
    /// </summary>
    public interface IStyleController { }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum RadioItemHorzAlignment { Near, Center, Far, Left, Right }
    public enum VistaCalendarViewStyle { Default, MonthView = 1, YearView = 2, QuarterView = 4, YearsGroupView = 8, CenturyView = 16 }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    // Application-wide settings: kept, no effect without a painting engine.
    public static class WindowsFormsSettings
    {
        public static DefaultBoolean OptimizeRemoteConnectionPerformance { get; set; }
        public static bool IsDpiAware { get; private set; }
        public static void SetDPIAware() => IsDpiAware = true;
        public static void SetPerMonitorDpiAware() => IsDpiAware = true;
        public static void ForceDirectXPaint() { }
        public static void ForcePaintApiDiagnostics(DevExpress.Utils.Diagnostics.PaintApiDiagnosticsLevel level, Func<object, bool> filter) { }
    }

    public class BaseControl : Control, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public IStyleController StyleController { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BaseStyleControl : BaseControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public virtual BorderStyles BorderStyle { get; set; }
    }

    public class XtraUserControl : UserControl
    {
    }

    public class FormIconOptions
    {
        public Icon Icon { get; set; }
        public Image Image { get; set; }
    }

    public class XtraForm : Form
    {
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public string HtmlText { get; set; }
    }

    public class XtraPanel : Panel { }

    // Shown as WinForms message boxes: the answer is the user's.
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        // The args' buttons become the nearest standard set, and their default button its place in that set.
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            var given = args.Buttons ?? [];
            var buttons = given.Contains(DialogResult.Yes) ? given.Contains(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo
                : given.Contains(DialogResult.Retry) ? given.Contains(DialogResult.Abort) ? MessageBoxButtons.AbortRetryIgnore : MessageBoxButtons.RetryCancel
                : given.Contains(DialogResult.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            var index = args.DefaultButtonIndex >= 0 && args.DefaultButtonIndex < given.Length ? Array.IndexOf(Results(buttons), given[args.DefaultButtonIndex]) : 0;
            return MessageBox.Show(args.Owner, args.Text, args.Caption, buttons, MessageBoxIcon.None, (MessageBoxDefaultButton)(Math.Max(index, 0) * 256));
        }

        private static DialogResult[] Results(MessageBoxButtons buttons) => buttons switch
        {
            MessageBoxButtons.OKCancel => [DialogResult.OK, DialogResult.Cancel],
            MessageBoxButtons.AbortRetryIgnore => [DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore],
            MessageBoxButtons.YesNoCancel => [DialogResult.Yes, DialogResult.No, DialogResult.Cancel],
            MessageBoxButtons.YesNo => [DialogResult.Yes, DialogResult.No],
            MessageBoxButtons.RetryCancel => [DialogResult.Retry, DialogResult.Cancel],
            _ => [DialogResult.OK],
        };
    }

    public class XtraBaseArgs
    {
        public IWin32Window Owner { get; set; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public DialogResult[] Buttons { get; set; }
        public int DefaultButtonIndex { get; set; }
        public event EventHandler<XtraMessageShowingArgs> Showing;
        internal void RaiseShowing(object sender, XtraMessageShowingArgs e) => Showing?.Invoke(sender, e);
    }
    public class XtraMessageBoxArgs : XtraBaseArgs
    {
        public XtraMessageBoxArgs() { }
    }
    public class MessageButtonCollection
    {
        private readonly Dictionary<DialogResult, SimpleButton> _buttons = new();
        public MessageButtonCollection(IEnumerable<DialogResult> results) { foreach (var r in results ?? []) _buttons[r] = new SimpleButton { DialogResult = r, Text = r.ToString(), Size = new Size(75, 23) }; }
        public SimpleButton this[DialogResult result] => _buttons.TryGetValue(result, out var b) ? b : null;
        internal IEnumerable<SimpleButton> All => _buttons.Values;
    }
    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(XtraBaseArgs args) { Buttons = new MessageButtonCollection(args.Buttons); }
        public MessageButtonCollection Buttons { get; }
        public XtraForm Form { get; set; }
    }
    public class XtraDialogForm : XtraForm
    {
        private Control _content;
        public bool CloseBox { get; set; } = true;
        public Rectangle ContentRectangle => _content?.Bounds ?? ClientRectangle;
        // The args' content over a row of their buttons, shown modally: the button the user clicks is the answer.
        public DialogResult ShowMessageBoxDialog(XtraBaseArgs args)
        {
            Text = args.Caption;
            StartPosition = FormStartPosition.CenterParent;
            _content = (args as XtraDialogArgs)?.Content;
            if (_content != null) { _content.Location = new Point(12, 12); Controls.Add(_content); }
            var showing = new XtraMessageShowingArgs(args) { Form = this };
            var buttons = showing.Buttons.All.ToList();
            Controls.AddRange(buttons.ToArray());
            CancelButton = showing.Buttons[DialogResult.Cancel] ?? showing.Buttons[DialogResult.No];
            args.RaiseShowing(this, showing);
            var top = (_content?.Bottom ?? 0) + 12;
            ClientSize = new Size(Math.Max((_content?.Width ?? 0) + 24, buttons.Sum(b => b.Width + 12) + 12), top + (buttons.FirstOrDefault()?.Height ?? 0) + 12);
            var right = ClientSize.Width - 12;
            foreach (var button in Enumerable.Reverse(buttons))
            {
                button.Location = new Point(right - button.Width, top);
                right -= button.Width + 12;
            }
            return ShowDialog(args.Owner);
        }
    }

    public class XtraDialogArgs : XtraBaseArgs
    {
        public XtraDialogArgs() { }
        public XtraDialogArgs(IWin32Window owner, Control content, string caption) { Owner = owner; Content = content; Caption = caption; }
        public Control Content { get; set; }
    }

    public class LabelControlImageOptions
    {
        public Image Image { get; set; }
        public ContentAlignment Alignment { get; set; }
    }

    public class LabelControl : BaseStyleControl
    {
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }
        public int IndentBetweenImageAndText { get; set; }
        public event HyperlinkClickEventHandler HyperlinkClick;
        // Only the text is drawn, so that a dialog's question can be read.
        protected override void OnPaint(PaintEventArgs e) => TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
    }

    public class HyperlinkLabelControl : LabelControl { public bool LinkVisited { get; set; } }

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class BaseButton : BaseStyleControl, IButtonControl
    {
        public DialogResult DialogResult { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }
        public void NotifyDefault(bool value) { }
        public void PerformClick() => OnClick(EventArgs.Empty);
        // As a WinForms button: drawn with its text, and a click gives its form the button's DialogResult.
        protected override void OnPaint(PaintEventArgs e) { ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Text, Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal); }
        protected override void OnClick(EventArgs e)
        {
            if (DialogResult != DialogResult.None && FindForm() is { } form) form.DialogResult = DialogResult;
            base.OnClick(e);
        }
    }

    public class SimpleButton : BaseButton
    {
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public BaseButtonPaintStyle PaintStyle { get; set; }
    }
    public enum BaseButtonPaintStyle { Default, Light }

    public class PanelControl : BaseStyleControl
    {
    }

    public class GroupControl : PanelControl
    {
        public bool ShowCaption { get; set; } = true;
        public DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; } = new DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection();
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonChecked;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonUnchecked;
    }

    public class SplitGroupPanel : PanelControl
    {
        public string Caption { get; set; }
    }

    public class SplitContainerControl : BaseStyleControl
    {
        private bool _collapsed;
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Name = "Panel1" };
            Panel2 = new SplitGroupPanel { Name = "Panel2" };
            Controls.Add(Panel1);
            Controls.Add(Panel2);
        }
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get; set; } = true;
        public SplitFixedPanel FixedPanel { get; set; } = SplitFixedPanel.Panel1;
        public int SplitterPosition { get; set; } = 100;
        public SplitPanelVisibility PanelVisibility { get; set; }
        public bool Collapsed { get => _collapsed; set => _collapsed = value; }
    }

    // Editors: the value lives in EditValue; the editor's events are the Properties' events, as in the original.
    public class BaseEdit : BaseControl
    {
        private object _editValue;
        private readonly RepositoryItem _properties;
        public BaseEdit()
        {
            // As in the original, a registered editor name (EditorRegistrationInfo) decides the settings class.
            var info = DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.FindLast(e => e.Name == EditorTypeName);
            _properties = (info?.RepositoryType != null ? Activator.CreateInstance(info.RepositoryType) as RepositoryItem : null) ?? CreateRepositoryItem();
            _properties.OwnerEdit = this;
        }
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        public RepositoryItem Properties => _properties;
        public virtual string EditorTypeName => GetType().Name;
        public virtual object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                var args = new ChangingEventArgs(_editValue, value);
                Properties.RaiseEditValueChanging(this, args);
                if (args.Cancel) return;
                OldEditValue = _editValue;
                _editValue = args.NewValue;
                IsModified = true;
                OnEditValueChanged();
            }
        }
        protected virtual void OnEditValueChanged()
        {
            base.Text = _editValue?.ToString() ?? string.Empty;
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }
        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        public virtual bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public IDXMenuManager MenuManager { get; set; }
        /// <summary>
        /// DoValidate always returns true here and raises no validation events. DevExpress runs the
        /// editor's validation and returns its outcome.
        /// </summary>
        public virtual bool DoValidate() => true;
        /// <summary>
        /// SelectAll does nothing here. In DevExpress it selects the editor's whole text.
        /// </summary>
        public virtual void SelectAll() { }
        public virtual void Refresh() => base.Refresh();
        public event EventHandler EditValueChanged { add => Properties.EditValueChanged += value; remove => Properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => Properties.EditValueChanging += value; remove => Properties.EditValueChanging -= value; }
    }

    public class TextEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public override string Text { get => EditValue?.ToString() ?? string.Empty; set => EditValue = value; }
        /// <summary>
        /// ScrollToCaret and Copy have empty bodies here. In DevExpress, Copy places the editor's
        /// selected text on the clipboard.
        /// </summary>
        public void ScrollToCaret() { }
        public void Copy() { }
    }

    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public void PerformClick(EditorButton button) => Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
    }

    public class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public bool IsPopupOpen { get; private set; }
        public virtual void ClosePopup() { if (!IsPopupOpen) return; IsPopupOpen = false; Properties.RaiseClosed(this); }
        public event EventHandler Popup { add => Properties.Popup += value; remove => Properties.Popup -= value; }
        public event CloseUpEventHandler CloseUp { add => Properties.CloseUp += value; remove => Properties.CloseUp -= value; }
    }

    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
        public event EventHandler SelectedValueChanged { add => Properties.SelectedValueChanged += value; remove => Properties.SelectedValueChanged -= value; }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this);
        }
    }

    public class LookUpEditBase : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        public object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue);
        public event ProcessNewValueEventHandler ProcessNewValue { add => Properties.ProcessNewValue += value; remove => Properties.ProcessNewValue -= value; }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        public int ItemIndex
        {
            get { var list = Properties.GetList(); var row = GetSelectedDataRow(); return row == null ? -1 : list.IndexOf(row); }
            set { var list = Properties.GetList(); EditValue = value >= 0 && value < list.Count ? Properties.GetKeyValue(list[value]) : null; }
        }
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEditBase();
        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)base.Properties;
    }
    public class GridLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
    }

    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
    }

    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit() { base.EditValue = false; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public bool Checked { get => EditValue is bool b ? b : Equals(EditValue, Properties.ValueChecked); set => EditValue = value; }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        protected override void OnEditValueChanged()
        {
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }
        public event EventHandler CheckedChanged { add => Properties.CheckedChanged += value; remove => Properties.CheckedChanged -= value; }
        public event EventHandler CheckStateChanged { add => Properties.CheckStateChanged += value; remove => Properties.CheckStateChanged -= value; }
        public void Toggle() => Checked = !Checked;
    }

    public class RadioGroup : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public int SelectedIndex
        {
            get => Properties.Items.GetItemIndexByValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this);
        }
        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
    }

    public class PictureEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => EditValue as Image; set => EditValue = value; }
        /// <summary>
        /// LoadAsync completes at once and leaves Image unchanged. DevExpress instead loads the
        /// image at the given address into the editor.
        /// </summary>
        public Task LoadAsync(string url) => Task.CompletedTask;
    }

    public class BaseProgressBarControl : BaseEdit { }
    public class MarqueeProgressBarControl : BaseProgressBarControl
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
    }

    // List boxes keep their items and selection.
    public class BaseListBoxControl : BaseStyleControl
    {
        private object _dataSource;
        private int _selectedIndex = -1;
        public object DataSource { get => _dataSource; set { _dataSource = value; DataSourceChanged?.Invoke(this, EventArgs.Empty); } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool HorizontalScrollbar { get; set; }
        public SelectionMode SelectionMode { get; set; } = SelectionMode.One;
        public bool SortOrder { get; set; }
        protected virtual IList GetList()
        {
            if (_dataSource is IList list) return list;
            if (_dataSource is IListSource source) return source.GetList();
            if (_dataSource is IEnumerable e) return e.Cast<object>().ToList();
            return ItemsList;
        }
        protected virtual IList ItemsList => new ArrayList();
        public int SelectedIndex
        {
            get => _selectedIndex;
            set { if (_selectedIndex == value) return; _selectedIndex = value; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); SelectedValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public object SelectedItem { get => GetItem(SelectedIndex); set => SelectedIndex = GetList().IndexOf(value); }
        public object SelectedValue
        {
            get => GetItemValue(SelectedIndex);
            set { var list = GetList(); for (int i = 0; i < list.Count; i++) if (Equals(GetItemValue(i), value)) { SelectedIndex = i; return; } SelectedIndex = -1; }
        }
        public object GetItem(int index) { var list = GetList(); return index >= 0 && index < list.Count ? list[index] : null; }
        public object GetItemValue(int index) => Member(GetItem(index), ValueMember);
        public void BeginUpdate() { }
        public void EndUpdate() { }
        private static object Member(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return item is ListBoxItem li ? li.Value : item;
            return TypeDescriptor.GetProperties(item)[member]?.GetValue(item);
        }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event EventHandler DataSourceChanged;
    }

    public class ListBoxControl : BaseListBoxControl
    {
        public ListBoxItemCollection Items { get; } = new ListBoxItemCollection();
        protected override IList ItemsList => Items;
    }

    public class CheckedListBoxControl : BaseListBoxControl
    {
        public CheckedListBoxControl() { Items.Owner = this; }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        protected override IList ItemsList => Items;
        public bool CheckOnClick { get; set; }
        public IEnumerable<object> CheckedItems => Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value);
        public void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);
        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= Items.Count || Items[index].CheckState == state) return;
            Items[index].CheckState = state;
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));
        }
        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public Rectangle Bounds { get; set; }
        public object EditValue { get; set; }
        public void CalcViewInfo(Graphics g) { }
    }
    public class TextEditViewInfo : BaseEditViewInfo { public Rectangle ContextImageBounds { get; set; } }
    public class CheckEditViewInfo : BaseEditViewInfo { }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter { public void Draw(ControlGraphicsInfoArgs info) { } }
    public class TextEditPainter : BaseEditPainter { }
    public class CheckEditPainter : BaseEditPainter { }
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo viewInfo, DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type repositoryType, Type viewInfoType, object painter, bool designTimeVisible)
        { Name = name; EditorType = editorType; RepositoryType = repositoryType; }
        public EditorClassInfo(string name, Type editorType, Type repositoryType, Type viewInfoType, object painter, bool designTimeVisible, Image image, Type accessibleType)
            : this(name, editorType, repositoryType, viewInfoType, painter, designTimeVisible) { }
        public string Name { get; }
        public Type EditorType { get; }
        public Type RepositoryType { get; }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public List<EditorClassInfo> Editors { get; } = new List<EditorClassInfo>();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, DateTimeOffset }

    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
    }
}

namespace DevExpress.Accessibility
{
    public class BaseAccessible { }
    public class TextEditAccessible : BaseAccessible { }
}

namespace DevExpress.Skins
{
    public class DpiProvider
    {
        public static DpiProvider Default { get; } = new DpiProvider();
        /// <summary>
        /// The scale factor is fixed at 1 here. DevExpress reports the factor for the current DPI,
        /// so sizes scaled by it stay unscaled on high-DPI screens.
        /// </summary>
        public float DpiScaleFactor => 1f;
    }
}
