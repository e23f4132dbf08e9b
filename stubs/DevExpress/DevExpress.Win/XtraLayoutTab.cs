// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.LookAndFeel, Skins, Utils.Localization, XtraTab and XtraLayout (items keep their settings; no layout engine).
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
    public static class SkinStyle
    {
        public const string WXICompact = "WXI Compact";
    }

    public class UserLookAndFeel
    {
        public UserLookAndFeel(object owner) { Owner = owner; }
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);
        public object Owner { get; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; set; } = SkinStyle.WXICompact;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string ActiveSvgPaletteName { get; set; }
        /// <summary>
        /// SetSkinStyle here only stores the skin and palette names and raises StyleChanged; no
        /// skin is loaded or painted, unlike DevExpress, which applies the skin to the controls
        /// that use this look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
        public void SetSkinStyle(string skinName, string paletteName) { ActiveSvgPaletteName = paletteName; SetSkinStyle(skinName); }
        public event EventHandler StyleChanged;
    }
}

namespace DevExpress.Utils.Localization
{
    public class XtraLocalizer<T> where T : struct, Enum
    {
        /// <summary>
        /// Returns the enum member's name, so DialogsStringId.FileName gives "FileName", whereas
        /// DevExpress returns the localized caption text for the id.
        /// </summary>
        public virtual string GetLocalizedString(T id) => id.ToString();
    }
    public class XtraResXLocalizer<T> : XtraLocalizer<T> where T : struct, Enum
    {
        public static XtraLocalizer<T> Active { get; set; }
    }
}

namespace DevExpress.Dialogs.Core.Localization
{
    public enum DialogsStringId { None, OK, Cancel, Open, Save, FileName, FileType, Folder }
    public class DialogsLocalizer : DevExpress.Utils.Localization.XtraLocalizer<DialogsStringId>
    {
        public static DialogsLocalizer Active { get; set; } = new DialogsLocalizer();
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }

    public class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs() { }
        public TabPageEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPageImageOptions
    {
        public Image Image { get; set; }
    }

    public class XtraTabPage : DevExpress.XtraEditors.XtraPanel
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) { Text = text; }
        public bool PageVisible { get; set; } = true;
        public bool PageEnabled { get; set; } = true;
        public SuperToolTip SuperTip { get; set; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public int ImageIndex { get; set; } = -1;
        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();
        public DefaultBoolean ShowCloseButton { get; set; }
    }
    public class PageAppearance
    {
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl _owner;
        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }
        private IEnumerable<XtraTabPage> Pages => _owner.Controls.OfType<XtraTabPage>();
        public int Count => Pages.Count();
        public XtraTabPage this[int index] => Pages.ElementAt(index);
        public XtraTabPage Add() => Add(string.Empty);
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page) { _owner.Controls.Add(page); if (_owner.SelectedTabPage == null) _owner.SelectedTabPage = page; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Remove(XtraTabPage page)
        {
            _owner.Controls.Remove(page);
            if (_owner.SelectedTabPage == page) _owner.SelectedTabPage = Pages.FirstOrDefault();
        }
        public int IndexOf(XtraTabPage page) => Pages.ToList().IndexOf(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => Pages.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : DevExpress.XtraEditors.BaseControl
    {
        private XtraTabPage _selected;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public XtraTabPageCollection TabPages { get; }
        public XtraTabPage SelectedTabPage
        {
            get => _selected;
            set
            {
                if (_selected == value) return;
                var prev = _selected;
                var changing = new TabPageChangingEventArgs(prev, value);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                _selected = value;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
                Selected?.Invoke(this, new TabPageEventArgs(value));
            }
        }
        public int SelectedTabPageIndex { get => _selected == null ? -1 : TabPages.IndexOf(_selected); set => SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
        public DevExpress.XtraTab.Buttons.CustomHeaderButtonCollection CustomHeaderButtons { get; } = new DevExpress.XtraTab.Buttons.CustomHeaderButtonCollection();
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageEventHandler Selected;
        public DefaultBoolean MultiLine { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        /// <summary>
        /// In this stub only RaiseCloseButtonClick raises CloseButtonClick, and nothing raises
        /// CustomHeaderButtonClick, so user clicks never reach their handlers; DevExpress raises
        /// them when a page close button or a header button is clicked.
        /// </summary>
        public event EventHandler CloseButtonClick;
        public event DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler CustomHeaderButtonClick;
        protected void RaiseCloseButtonClick(EventArgs e) => CloseButtonClick?.Invoke(this, e);
    }
}

namespace DevExpress.XtraTab.Buttons
{

    public class CustomHeaderButton : DevExpress.XtraEditors.ButtonPanel.BaseButton, IDisposable
    {
        public CustomHeaderButton() { }
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        public void Dispose() { }
        public CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// This overload and the next one ignore imageLocation and appearance, and this one also
        /// ignores enableImageTransparency, unlike DevExpress, which keeps them on the button.
        /// </summary>
        public CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines kind, string caption, int width, bool enabled, bool visible,
            DevExpress.XtraEditors.ImageLocation imageLocation, Image image, DevExpress.Utils.SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; Image = image; ToolTip = toolTip; Tag = tag; SuperTip = superTip; }
        public CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines kind, string caption, int width, bool enabled, bool visible,
            DevExpress.XtraEditors.ImageLocation imageLocation, Image image, DevExpress.Utils.SerializableAppearanceObject appearance, string toolTip)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; Image = image; ToolTip = toolTip; }
        public CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines kind, object caption, int width, bool enabled, bool visible,
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions imageOptions, DevExpress.Utils.SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
        { Kind = kind; Caption = caption?.ToString(); Width = width; Enabled = enabled; Visible = visible; ToolTip = toolTip; Tag = tag; SuperTip = superTip; if (imageOptions != null) ImageOptions = imageOptions; }
        public DevExpress.XtraEditors.Controls.ButtonPredefines Kind { get; set; }
        public int Width { get; set; } = -1;
        public DevExpress.XtraEditors.Controls.EditorButtonImageOptions ImageOptions { get; private set; } = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
    }
    public class CustomHeaderButtonCollection : List<CustomHeaderButton>
    {
        public void AddRange(CustomHeaderButton[] buttons) => base.AddRange(buttons);
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }
}

namespace DevExpress.XtraTab.ViewInfo
{
    // The arguments of a page's close button click: the page whose button was clicked.
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(object page) { Page = page; }
        public object Page { get; }
    }
    public class CustomHeaderButtonEventArgs : EventArgs
    {
        /// <summary>
        /// Button and ActivePage have no setter and no constructor fills them, so they are always
        /// null in this stub; DevExpress passes the clicked button and the current page.
        /// </summary>
        public DevExpress.XtraTab.Buttons.CustomHeaderButton Button { get; }
        public XtraTabPage ActivePage { get; }
    }
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutMode { Regular, Flow, Table }
    public enum LayoutType { Horizontal, Vertical }

    public struct Padding
    {
        public Padding(int all) { Left = Right = Top = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width => Left + Right;
    }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;
    using Padding = DevExpress.XtraLayout.Utils.Padding;

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AlignInGroups, UseAlignInLayoutControl }
    public enum TextAlignModeGroup { UseParentOptions, AutoSize, CustomSize, AlignLocal, AlignWithChildren }
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum SimpleLabelAutoSizeMode { None, Default, Horizontal, Vertical }

    public class OptionsTableLayoutItem
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public int ColumnSpan { get; set; } = 1;
    }
    public class ColumnDefinition
    {
        public ColumnDefinition() { }
        public double Width { get; set; }
        public SizeType SizeType { get; set; }
    }
    public class RowDefinition
    {
        public RowDefinition() { }
        public double Height { get; set; }
        public SizeType SizeType { get; set; }
    }
    public class ColumnDefinitions : List<ColumnDefinition> { public void AddRange(ColumnDefinition[] items) => base.AddRange(items); }
    public class RowDefinitions : List<RowDefinition> { public void AddRange(RowDefinition[] items) => base.AddRange(items); }
    public class OptionsTableLayoutGroup
    {
        public ColumnDefinitions ColumnDefinitions { get; } = new ColumnDefinitions();
        public RowDefinitions RowDefinitions { get; } = new RowDefinitions();
    }

    public class BaseLayoutItem : Component
    {
        private LayoutVisibility _visibility;
        public string Name { get; set; }
        public string Text { get; set; } = string.Empty;
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public Locations TextLocation { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public Rectangle Bounds => new Rectangle(Location, Size);
        public Padding Padding { get; set; }
        public Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public object Tag { get; set; }
        public LayoutVisibility Visibility { get => _visibility; set => _visibility = value; }
        public bool Visible => Visibility is LayoutVisibility.Always or LayoutVisibility.OnlyInRuntime;
        public bool Enabled { get; set; } = true;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public LayoutControlGroup Parent { get; internal set; }
        public LayoutControl Owner => Parent?.Owner;
        public TextAlignModeItem TextAlignMode { get; set; }
        public BaseLayoutItemImageOptions ImageOptions { get; } = new BaseLayoutItemImageOptions();
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class BaseLayoutItemImageOptions
    {
        public Image Image { get; set; }
    }

    public class LayoutControlItem : BaseLayoutItem, ISupportInitialize
    {
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; }
        public Control Control { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public VertAlignment ContentVertAlignment { get; set; }
        public bool ContentVisible { get; set; } = true;
    }
    public class EmptySpaceItem : BaseLayoutItem, ISupportInitialize
    {
        public EmptySpaceItem() { TextVisible = false; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }
    public class SimpleLabelItem : EmptySpaceItem
    {
        public SimpleLabelItem() { TextVisible = true; }
        public SimpleLabelAutoSizeMode AutoSizeMode { get; set; }
    }
    public class SimpleSeparator : EmptySpaceItem { }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        private readonly LayoutControlGroup _owner;
        public LayoutGroupItemCollection(LayoutControlGroup owner) { _owner = owner; }
        public new void Add(BaseLayoutItem item) { item.Parent = _owner; base.Add(item); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
    }

    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        private LayoutControl _owner;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutControlGroup(LayoutControl owner) : this() { _owner = owner; }
        public new LayoutControl Owner { get => _owner ?? Parent?.Owner; internal set => _owner = value; }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public LayoutMode LayoutMode { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public Size MinSize { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; } = new DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection();
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text) { var i = AddItem(); i.Text = text; return i; }
        public LayoutControlItem AddItem(string text, Control control) { var i = AddItem(text); i.Control = control; return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// CustomButtonClick is never raised in this stub; DevExpress raises it when a button in
        /// the group header is clicked.
        /// </summary>
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;
    }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
    }
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
    public class OptionsItemText
    {
        public TextAlignModeGroup TextAlignMode { get; set; }
        public bool AlignControlsWithHiddenText { get; set; }
    }

    public class LayoutControl : DevExpress.XtraEditors.BaseControl, DevExpress.XtraEditors.IStyleController
    {
        private LayoutControlGroup _root;
        public LayoutControl() { _root = new LayoutControlGroup(this); }
        public LayoutControlGroup Root { get => _root; set { _root = value; if (value != null) value.Owner = this; } }
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public List<BaseLayoutItem> Items => Flatten(_root).ToList();
        public AutoSizeMode AutoSizeMode { get; set; }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing because this stub computes no layout; in
        /// DevExpress, EndUpdate recalculates and repaints the layout that was held back since
        /// BeginUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public LayoutControlItem AddItem(string text, Control control) => _root.AddItem(text, control);
        public BaseLayoutItem AddItem(BaseLayoutItem item) => _root.AddItem(item);
        private static IEnumerable<BaseLayoutItem> Flatten(LayoutControlGroup group)
        {
            if (group == null) yield break;
            yield return group;
            foreach (var item in group.Items)
            {
                if (item is LayoutControlGroup g) foreach (var x in Flatten(g)) yield return x;
                else yield return item;
            }
        }
        public event EventHandler LayoutUpdate;
    }
}

namespace DevExpress.XtraLayout.Helpers { internal static class Placeholder { } }

namespace DevExpress.XtraDataLayout { internal static class Placeholder { } }
