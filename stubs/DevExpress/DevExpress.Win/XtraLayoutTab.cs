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
        public const string WXI = "WXI";
        public const string Basic = "Basic";
        public const string Bezier = "The Bezier";
        public const string Office2019Colorful = "Office 2019 Colorful";
    }

    public class UserLookAndFeel
    {
        public UserLookAndFeel(object owner) { Owner = owner; }
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);
        public object Owner { get; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; set; } = SkinStyle.WXICompact;
        public string ActiveSkinName => SkinName;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string ActiveSvgPaletteName { get; set; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
        public void SetSkinStyle(string skinName, string paletteName) { ActiveSvgPaletteName = paletteName; SetSkinStyle(skinName); }
        public void SetDefaultStyle() { }
        public UserLookAndFeel ActiveLookAndFeel => this;
        public event EventHandler StyleChanged;
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
        public static bool AllowFormSkins => true;
    }
}

namespace DevExpress.Utils.Localization
{
    public class XtraLocalizer<T> where T : struct, Enum
    {
        public virtual string GetLocalizedString(T id) => id.ToString();
        public virtual string Language => "English";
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
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum PinPageButtonShowMode { Default, InActiveTabPageHeader, InActiveTabPageHeaderAndOnMouseHover, Never }
    public enum TabMiddleClickFiringMode { Default, MouseDown, MouseUp, None }
    public enum TabPageImagePosition { None, Near, Center, Far }
    public enum TabOrientation { Default, Horizontal, Vertical }

    public class TabPageEventArgs : EventArgs
    {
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
    public class TabPageCancelEventArgs : TabPageEventArgs
    {
        public TabPageCancelEventArgs(XtraTabPage page) : base(page) { }
        public bool Cancel { get; set; }
    }

    public class XtraTabPageImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class XtraTabPage : DevExpress.XtraEditors.XtraPanel
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) { Text = text; }
        public XtraTabControl TabControl => Parent as XtraTabControl;
        public bool PageVisible { get; set; } = true;
        public bool PageEnabled { get; set; } = true;
        public DefaultBoolean ShowCloseButton { get; set; }
        public string Tooltip { get; set; }
        public string TooltipTitle { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int TabPageWidth { get; set; }
        public bool Pinned { get; set; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public int ImageIndex { get; set; } = -1;
        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();
        public PageAppearance Appearance { get; } = new PageAppearance();
    }
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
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
        public void Insert(int index, XtraTabPage page) { Add(page); _owner.Controls.SetChildIndex(page, index); }
        public void Remove(XtraTabPage page)
        {
            _owner.Controls.Remove(page);
            if (_owner.SelectedTabPage == page) _owner.SelectedTabPage = Pages.FirstOrDefault();
        }
        public void RemoveAt(int index) => Remove(this[index]);
        public void Clear() { foreach (var p in Pages.ToList()) Remove(p); }
        public bool Contains(XtraTabPage page) => Pages.Contains(page);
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
            }
        }
        public int SelectedTabPageIndex { get => _selected == null ? -1 : TabPages.IndexOf(_selected); set => SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabHeaderLocation HeaderLocation { get; set; }
        public TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean MultiLine { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public DefaultBoolean ShowToolTips { get; set; }
        public PinPageButtonShowMode PinPageButtonShowMode { get; set; }
        public TabMiddleClickFiringMode TabMiddleClickFiringMode { get; set; }
        public TabPageImagePosition PageImagePosition { get; set; }
        public DevExpress.XtraTab.Buttons.TabButtons HeaderButtons { get; set; }
        public DevExpress.XtraTab.Buttons.TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public DevExpress.XtraTab.Buttons.CustomHeaderButtonCollection CustomHeaderButtons { get; } = new DevExpress.XtraTab.Buttons.CustomHeaderButtonCollection();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public object Images { get; set; }
        public void MakePageVisible(XtraTabPage page) { }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;
        public event DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler CustomHeaderButtonClick;
        public event TabPageEventHandler TabMiddleClick;
        protected void RaiseCloseButtonClick(EventArgs e) => CloseButtonClick?.Invoke(this, e);
    }
}

namespace DevExpress.XtraTab.Buttons
{
    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabButtonShowMode { Default, Always, Never, WhenNeeded }

    public class CustomHeaderButton : DevExpress.XtraEditors.ButtonPanel.BaseButton, IDisposable
    {
        public CustomHeaderButton() { }
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        public void Dispose() { }
        public CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines kind) { Kind = kind; }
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
    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(DevExpress.XtraTab.Buttons.CustomHeaderButton button, XtraTabPage activePage) { Button = button; ActivePage = activePage; }
        public DevExpress.XtraTab.Buttons.CustomHeaderButton Button { get; }
        public XtraTabPage ActivePage { get; }
    }
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(object page, object prevPage) { Page = page; PrevPage = prevPage; }
        public object Page { get; }
        public object PrevPage { get; }
    }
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
        public int All { get => Left; set => Left = Right = Top = Bottom = value; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public static readonly Padding Empty = new Padding(0);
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
        public int RowSpan { get; set; } = 1;
    }
    public class ColumnDefinition
    {
        public ColumnDefinition() { }
        public ColumnDefinition(double width, SizeType sizeType) { Width = width; SizeType = sizeType; }
        public double Width { get; set; }
        public SizeType SizeType { get; set; }
    }
    public class RowDefinition
    {
        public RowDefinition() { }
        public RowDefinition(double height, SizeType sizeType) { Height = height; SizeType = sizeType; }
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

    public class TextOptionsItem
    {
        public TextAlignModeItem TextAlignMode { get; set; }
    }

    public class BaseLayoutItem : Component
    {
        private LayoutVisibility _visibility;
        public string Name { get; set; }
        public string Text { get; set; } = string.Empty;
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public Locations TextLocation { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public Rectangle Bounds => new Rectangle(Location, Size);
        public int X => Location.X;
        public int Y => Location.Y;
        public Padding Padding { get; set; }
        public Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowHtmlStringInCaption { get; set; }
        public object Tag { get; set; }
        public LayoutVisibility Visibility { get => _visibility; set => _visibility = value; }
        public bool Visible => Visibility is LayoutVisibility.Always or LayoutVisibility.OnlyInRuntime;
        public bool Enabled { get; set; } = true;
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceItemCaptionDisabled { get; } = new AppearanceObject();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public LayoutControlGroup Parent { get; internal set; }
        public LayoutControl Owner => Parent?.Owner;
        public TextAlignModeItem TextAlignMode { get; set; }
        public BaseLayoutItemImageOptions ImageOptions { get; } = new BaseLayoutItemImageOptions();
        public bool IsHidden => !Visible;
        public void BeginInit() { }
        public void EndInit() { }
        public void RestoreFromCustomization() { Visibility = LayoutVisibility.Always; }
        public void RestoreFromCustomization(BaseLayoutItem baseItem, InsertType insertType) { Visibility = LayoutVisibility.Always; }
        public void HideToCustomization() { Visibility = LayoutVisibility.Never; }
        public void Move(BaseLayoutItem baseItem, InsertType insertType) { }
    }
    public enum InsertType { Left, Right, Top, Bottom }
    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlString { get; set; }
        public bool EnableIconToolTip { get; set; }
        public string IconToolTip { get; set; }
    }
    public class BaseLayoutItemImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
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
        public bool TrimClientAreaToControl { get; set; } = true;
        public ContentAlignment ControlAlignment { get; set; }
        public bool FillControlToClientArea { get; set; } = true;
    }
    public class LayoutRepositoryItem : LayoutControlItem { }
    public class EmptySpaceItem : BaseLayoutItem, ISupportInitialize
    {
        public EmptySpaceItem() { TextVisible = false; }
        public EmptySpaceItem(LayoutControlGroup parent) : this() { Parent = parent; }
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
    public class SplitterItem : EmptySpaceItem { }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        private readonly LayoutControlGroup _owner;
        public LayoutGroupItemCollection(LayoutControlGroup owner) { _owner = owner; }
        public BaseLayoutItem this[string name] => Find(i => i.Name == name);
        public new void Add(BaseLayoutItem item) { item.Parent = _owner; base.Add(item); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        public BaseLayoutItem FindByName(string name) => this[name];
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
        public TextAlignModeGroup TextAlignModeGroup { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public bool Expanded { get; set; } = true;
        public bool ExpandButtonVisible { get; set; }
        public DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; } = new DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection();
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text) { var i = AddItem(); i.Text = text; return i; }
        public LayoutControlItem AddItem(string text, Control control) { var i = AddItem(text); i.Control = control; return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlGroup AddGroup() { var g = new LayoutControlGroup(); Items.Add(g); return g; }
        public LayoutControlGroup AddGroup(string text) { var g = AddGroup(); g.Text = text; return g; }
        public void Remove(BaseLayoutItem item) => Items.Remove(item);
        public void Clear() => Items.Clear();
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;
    }
    public class TabbedControlGroup : BaseLayoutItem
    {
        public List<LayoutControlGroup> TabPages { get; } = new List<LayoutControlGroup>();
        public LayoutControlGroup SelectedTabPage { get; set; }
        public int SelectedTabPageIndex { get; set; }
    }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
        public AppearanceObject ControlFocused { get; } = new AppearanceObject();
        public AppearanceObject ControlReadOnly { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
    }
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public bool ShowLayoutTreeView { get; set; } = true;
        public bool ShowPropertyGrid { get; set; }
    }
    public class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool AllowItemSkinning { get; set; }
        public bool DrawItemBorders { get; set; }
        public bool HighlightFocusedItem { get; set; }
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public bool UseParentAutoScaleFactor { get; set; }
    }
    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; } = true;
        public bool ActivateSelectedControlOnGotFocus { get; set; } = true;
    }
    public class OptionsItemText
    {
        public TextAlignModeGroup TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; }
        public bool AlignControlsWithHiddenText { get; set; }
    }

    public class LayoutControl : DevExpress.XtraEditors.BaseControl, DevExpress.XtraEditors.IStyleController
    {
        private LayoutControlGroup _root;
        public LayoutControl() { _root = new LayoutControlGroup(this); }
        public LayoutControlGroup Root { get => _root; set { _root = value; if (value != null) value.Owner = this; } }
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public List<BaseLayoutItem> Items => Flatten(_root).ToList();
        public bool AllowCustomization { get; set; } = true;
        public bool AllowCustomizationMenu { get; set; } = true;
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public bool AutoScroll { get; set; }
        public AutoSizeMode AutoSizeMode { get; set; }
        public bool IsUpdateLocked => false;
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BestFit() { }
        public void ShowCustomizationForm() { }
        public void HideCustomizationForm() { }
        public LayoutControlItem GetItemByControl(Control control) => Flatten(_root).OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public BaseLayoutItem GetItemByName(string name) => Flatten(_root).FirstOrDefault(i => i.Name == name);
        public LayoutControlItem AddItem(string text, Control control) => _root.AddItem(text, control);
        public BaseLayoutItem AddItem(BaseLayoutItem item) => _root.AddItem(item);
        public LayoutControlGroup AddGroup(string text) => _root.AddGroup(text);
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(Stream stream) { }
        public void RestoreLayoutFromStream(Stream stream) { }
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
        public event EventHandler ItemAdded;
        public event EventHandler LayoutUpdate;
        public event EventHandler ItemRemoved;
    }
}

namespace DevExpress.XtraLayout.Helpers { internal static class Placeholder { } }

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public bool AllowGeneratingNestedGroups { get; set; }
        public void RetrieveFields() { }
    }
}
