// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.XtraBars: bar manager, bars and items, docking, Docking2010 documents, ribbon/gallery/recent items, navigation.
// Items keep their settings and raise their events when performed; nothing is drawn.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarCheckStyles { Standard, Radio }
    public enum CheckBoxVisibility { None, BeforeText, AfterText }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, KeyTip = 8, Width = 16, EditWidth = 32 }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public bool AllowGlyphSkinning { get; set; }
    }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        private bool _enabled = true;
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public bool Enabled { get => _enabled; set => _enabled = value; }
        public BarItemVisibility Visibility { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public BarItemAppearances ItemInMenuAppearance { get; } = new BarItemAppearances();
        public SuperToolTip SuperTip { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public int Width { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool CausesValidation { get; set; }
        public BarItemLinkCollection Links { get; } = new BarItemLinkCollection();
        public bool IsDisposed { get; private set; }
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this, Links.Count > 0 ? Links[0] : null));
        public void Refresh() { }
        public void ResetSuperTip() => SuperTip = null;
        protected override void Dispose(bool disposing) { IsDisposed = true; base.Dispose(disposing); }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;
        public event ItemClickEventHandler ItemPress;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
    }
    public class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; set; }
    }

    public class BarButtonItem : BarItem
    {
        private bool _down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupControl DropDownControl { get; set; }
        public bool DropDownEnabled { get; set; } = true;
        public bool Down { get => _down; set { if (_down == value) return; _down = value; DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public event ItemClickEventHandler DownChanged;
    }

    public class BarBaseButtonItem : BarButtonItem { }

    public class BarCheckItem : BarItem
    {
        private bool _checked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) { Manager = manager; }
        public BarCheckItem(BarManager manager, bool check) { Manager = manager; _checked = check; }
        public bool Checked { get => _checked; set { if (_checked == value) return; _checked = value; CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        public BarCheckStyles CheckStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public event ItemClickEventHandler CheckedChanged;
    }

    public class BarToggleSwitchItem : BarCheckItem
    {
        public int EditorToThumbWidthRatio { get; set; }
        public bool ShowStateText { get; set; }
    }

    public class BarStaticItem : BarItem
    {
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; }
    }
    public enum BarStaticItemSize { None, Content, Spring }
    public class BarHeaderItem : BarItem { }

    public class BarEditItem : BarItem, IBindableComponent
    {
        private object _editValue;
        private ControlBindingsCollection _bindings;
        public BarEditItem() { }
        public BarEditItem(BarManager manager, RepositoryItem edit) { Manager = manager; Edit = edit; }
        public RepositoryItem Edit { get; set; }
        public object EditValue { get => _editValue; set { if (Equals(_editValue, value)) return; _editValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public int EditWidth { get; set; }
        public int EditHeight { get; set; }
        public bool AutoFillWidth { get; set; }
        public bool CanOpenEdit { get; set; } = true;
        public BarItemAppearances EditAppearance { get; } = new BarItemAppearances();
        public ControlBindingsCollection DataBindings => _bindings ??= new ControlBindingsCollection(this);
        public BindingContext BindingContext { get; set; } = new BindingContext();
        public void HideEditor() { }
        public void ShowEditor() { }
        public event EventHandler EditValueChanged;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
    }

    public class BarLinkContainerItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ClearLinks() => ItemLinks.Clear();
    }

    public class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public event EventHandler GetItemData;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
    }
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText, LargeImagesTextDescription }

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public BarItem OwnerItem { get; set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption { get => Item.Caption; set => Item.Caption = value; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public int Width { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle ScreenBounds { get; set; }
        public object Data { get; set; }
        public void Focus() { }
    }

    public class BarEditItemLink : BarItemLink
    {
        public BarEditItemLink(BarEditItem item) : base(item) { }
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get; set; }
        public void PostEditor() { }
        public void CloseEditor() { }
        public void ShowEditor() { }
        public void HideEditor() { }
    }

    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { var link = new BarItemLink(item); Add(link); if (!item.Links.Contains(link) && item.Links != this) item.Links.Add(link); return link; }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        public BarItemLink Insert(int index, BarItem item) { var link = new BarItemLink(item); Insert(index, link); return link; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) => RemoveAll(l => l.Item == item);
        public bool Contains(BarItem item) => Exists(l => l.Item == item);
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) : this(item, beginGroup) { UserDefine = userDefine; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool editable, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
            : this(userDefine, item, beginGroup) { Caption = caption; Visible = visible; Width = width; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool editable, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(userDefine, item, beginGroup) { Caption = caption; Visible = visible; Width = width; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { UserDefine = userDefine; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool editable, int width)
            : this(userDefine, item, beginGroup) { Caption = caption; Visible = visible; Width = width; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle)
            : this(userDefine, item, beginGroup) { PaintStyle = paintStyle; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        public new void AddRange(IEnumerable<LinkPersistInfo> items) => base.AddRange(items);
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool AllowRename { get; set; }
        public bool AllowCollapse { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
    }

    public class Bar
    {
        private bool _visible = true;
        public Bar() { }
        public Bar(BarManager manager) { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; }
        public BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public int BarItemHorzIndent { get; set; }
        public int BarItemVertIndent { get; set; }
        public bool Visible { get => _visible; set => _visible = value; }
        public DefaultBoolean HideWhenMerging { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ClearLinks() => ItemLinks.Clear();
        public void Reset() { }
        public void ApplyDockRowCol() { }
    }

    public class Bars : List<Bar>
    {
        public Bar this[string name] => Find(b => b.BarName == name);
        public void AddRange(Bar[] bars) => base.AddRange(bars);
        public new Bar Add(Bar bar) { base.Add(bar); return bar; }
    }

    public class BarItems : List<BarItem>
    {
        public BarItem this[string name] => Find(i => i.Name == name);
        public void AddRange(BarItem[] items) => base.AddRange(items);
        public BarItem FindById(int id) => Find(i => i.Id == id);
    }

    public class BarDockControls : List<BarDockControl>
    {
        public void AddRange(BarDockControl[] controls) => base.AddRange(controls);
    }

    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        private Control _form;
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; } = new BarItems();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public Font DockWindowTabFont { get; set; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get => _form; set => _form = value; }
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public bool HideBarsWhenMerging { get; set; } = true;
        public DefaultBoolean TransparentEditorsMode { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public bool AutoSaveInRegistry { get; set; }
        public bool ShowShortcutInScreenTips { get; set; } = true;
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public bool IsDisposed { get; private set; }
        public bool IsLoading => false;
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ForceInitialize() { }
        public void ForceLinkCreate() { }
        public int GetNewItemId() => ++MaxItemId;
        public void SetPopupContextMenu(Control control, PopupMenu menu) { }
        public PopupMenu GetPopupContextMenu(Control control) => null;
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        protected override void Dispose(bool disposing) { IsDisposed = true; base.Dispose(disposing); }
        public BarEditItemLink ActiveEditItemLink { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event EventHandler HighlightedLinkChanged;
    }

    public class BarAndDockingController : Component
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();
        public BarAndDockingControllerPropertiesDocking PropertiesDocking { get; } = new BarAndDockingControllerPropertiesDocking();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public BarAndDockingControllerAppearances AppearancesBar { get; } = new BarAndDockingControllerAppearances();
        public BarAndDockingControllerAppearances AppearancesDocking { get; } = new BarAndDockingControllerAppearances();
        public BarAndDockingControllerAppearances AppearancesDocumentManager { get; } = new BarAndDockingControllerAppearances();
    }
    public class BarAndDockingControllerAppearances
    {
        public AppearanceObject ActiveTab { get; } = new AppearanceObject();
        public AppearanceObject Tabs { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject Panel { get; } = new AppearanceObject();
        public AppearanceObject PanelCaption { get; } = new AppearanceObject();
        public AppearanceObject PanelCaptionActive { get; } = new AppearanceObject();
        public AppearanceObject ItemsFont { get; } = new AppearanceObject();
        public AppearanceObject Bar { get; } = new AppearanceObject();
        public AppearanceObject MainMenu { get; } = new AppearanceObject();
        public AppearanceObject StatusBar { get; } = new AppearanceObject();
    }
    public class BarAndDockingControllerPropertiesBar
    {
        public bool AllowLinkLighting { get; set; } = true;
        public DefaultBoolean ScaleEditors { get; set; }
    }
    public class BarAndDockingControllerPropertiesDocking
    {
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
    }

    public class BarDockControl : Control
    {
        public BarDockControl() { }
        public BarManager Manager { get; set; }
    }
    public class StandaloneBarDockControl : BarDockControl
    {
        public bool AutoSize { get; set; }
        public bool IsVertical { get; set; }
    }

    public class PopupControl : Component
    {
        public BarManager Manager { get; set; }
        public bool Visible { get; private set; }
        public void ShowPopup(Point p) { Visible = true; Popup?.Invoke(this, EventArgs.Empty); }
        public void ShowPopup(BarManager manager, Point p) { Manager = manager; ShowPopup(p); }
        public void HidePopup() { Visible = false; CloseUp?.Invoke(this, EventArgs.Empty); }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public event CancelEventHandler BeforePopup;
    }

    public class PopupMenu : PopupControl
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ClearLinks() => ItemLinks.Clear();
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public enum TabsPosition { Bottom, Top, Left, Right }
    public enum DockManagerStringId { None, CommandClose, CommandFloat, CommandDock, CommandAutoHide, CommandMaximize, CommandRestore }

    public class DockManagerResXLocalizer : DevExpress.Utils.Localization.XtraResXLocalizer<DockManagerStringId> { }

    public class DockPanelOptions
    {
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowDockAsTabbedDocument { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMinimizeButton { get; set; }
    }

    public class CustomHeaderButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class CustomHeaderButton : DevExpress.XtraEditors.ButtonPanel.BaseButton
    {
        public CustomHeaderButton() { }
        public CustomHeaderButton(string caption, bool isChecked, CustomHeaderButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, AppearanceObject appearance, object tag, int visibleIndex)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, appearance, tag, visibleIndex) { if (imageOptions != null) ImageOptions = imageOptions; }
        public CustomHeaderButton(string caption, Image image, int imageIndex, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled, object tag)
        { Caption = caption; Style = style; ToolTip = toolTip; GroupIndex = groupIndex; Enabled = enabled; Tag = tag; ImageOptions.Image = image; }
        public CustomHeaderButton(string caption, bool isChecked, CustomHeaderButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled, SuperToolTip superTip, bool useCaption, bool visible, object tag)
        { Caption = caption; Checked = isChecked; Style = style; ToolTip = toolTip; GroupIndex = groupIndex; Enabled = enabled; SuperTip = superTip; UseCaption = useCaption; Visible = visible; Tag = tag; if (imageOptions != null) ImageOptions = imageOptions; }
        public CustomHeaderButtonImageOptions ImageOptions { get; private set; } = new CustomHeaderButtonImageOptions();
    }
    public class CustomHeaderButtonCollection : DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection { }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public class ActivePanelChangedEventArgs : DockPanelEventArgs
    {
        public ActivePanelChangedEventArgs(DockPanel panel, DockPanel oldPanel) : base(panel) { OldPanel = oldPanel; }
        public DockPanel OldPanel { get; }
    }
    public delegate void ActivePanelChangedEventHandler(object sender, ActivePanelChangedEventArgs e);
    public class ClosingPanelEventArgs : DockPanelCancelEventArgs { public ClosingPanelEventArgs(DockPanel panel) : base(panel) { } }
    public delegate void ClosingPanelEventHandler(object sender, ClosingPanelEventArgs e);

    public class ControlContainer : Panel { }
    public class AutoHideContainer : Panel
    {
        public DockingStyle Position { get; set; }
    }

    public class DockPanel : Panel, ISupportInitialize
    {
        private DockVisibility _visibility;
        private DockPanel _activeChild;
        private DockingStyle _dock = DockingStyle.Float;
        public DockPanel() { }
        public DockPanel(bool createControlContainer, DockingStyle dock, DockManager manager) { _dock = dock; DockManager = manager; if (createControlContainer) Controls.Add(new ControlContainer()); }
        public DockManager DockManager { get; internal set; }
        public new DockingStyle Dock { get => _dock; set { _dock = value; DockChanged?.Invoke(this, EventArgs.Empty); } }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public Guid SavedParent { get; set; }
        public bool SavedTabbed { get; set; }
        public Guid ID { get; set; } = Guid.NewGuid();
        public Size FloatSize { get; set; }
        public Point FloatLocation { get; set; }
        public bool FloatVertical { get; set; }
        public Form FloatForm => null;
        public double SavedSizeFactor { get; set; }
        public Size OriginalSize { get; set; }
        public bool Tabbed { get; set; }
        public TabsPosition TabsPosition { get; set; }
        public bool TabsScroll { get; set; }
        public string TabText { get; set; }
        public string Hint { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DockPanelImageOptions ImageOptions { get; } = new DockPanelImageOptions();
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();
        public DockPanel ParentPanel => Parent as DockPanel;
        public DockPanel RootPanel => ParentPanel?.RootPanel ?? this;
        public int Count => Controls.OfType<DockPanel>().Count();
        public DockPanel this[int index] => Controls.OfType<DockPanel>().ElementAt(index);
        public int Index => ParentPanel?.Controls.OfType<DockPanel>().ToList().IndexOf(this) ?? 0;
        public bool IsMdiDocument { get; set; }
        public bool IsActive => DockManager?.ActivePanel == this;
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public DockPanel ActiveChild
        {
            get => _activeChild;
            set { if (_activeChild == value) return; _activeChild = value; ActiveChildChanged?.Invoke(this, new DockPanelEventArgs(value)); }
        }
        public int ActiveChildIndex { get => ActiveChild == null ? -1 : Controls.OfType<DockPanel>().ToList().IndexOf(ActiveChild); set => ActiveChild = value >= 0 && value < Count ? this[value] : null; }
        public DockVisibility Visibility
        {
            get => _visibility;
            set { if (_visibility == value) return; _visibility = value; VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value)); }
        }
        public void BeginInit() { }
        public void EndInit() { }
        public void Close() { ClosingPanel?.Invoke(this, new DockPanelCancelEventArgs(this)); Visibility = DockVisibility.Hidden; ClosedPanel?.Invoke(this, new DockPanelEventArgs(this)); }
        public void Restore() { Visibility = DockVisibility.Visible; }
        public void Show() { Visibility = DockVisibility.Visible; base.Show(); }
        public void ShowSliding() { Expanded?.Invoke(this, new DockPanelEventArgs(this)); }
        public void HideSliding() { Collapsed?.Invoke(this, new DockPanelEventArgs(this)); }
        public void HideImmediately() { Visibility = DockVisibility.Hidden; }
        public void DockTo(DockingStyle dock) => Dock = dock;
        public void DockTo(DockingStyle dock, int index) => Dock = dock;
        public void DockTo(DockPanel panel) { panel.Controls.Add(this); DockManager = panel.DockManager; }
        public void DockTo(DockPanel panel, int index) => DockTo(panel);
        public DockPanel DockAsTab(DockPanel panel) { DockTo(panel); return panel; }
        public DockPanel DockAsTab(DockPanel panel, int index) => DockAsTab(panel);
        public DockPanel AddPanel() { var p = new DockPanel(true, DockingStyle.Fill, DockManager); Controls.Add(p); return p; }
        public void MakeFloat() => Dock = DockingStyle.Float;
        public void MakeFloat(Point location) { FloatLocation = location; Dock = DockingStyle.Float; }
        public event DockPanelEventHandler ActiveChildChanged;
        public event DockPanelEventHandler Expanded;
        public event DockPanelEventHandler Expanding;
        public event DockPanelEventHandler Collapsed;
        public event DockPanelEventHandler Collapsing;
        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler ClosedPanel;
        public event EventHandler DockChanged;
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DevExpress.XtraBars.Docking2010.ButtonEventHandler CustomButtonClick;
        public event DevExpress.XtraBars.Docking2010.ButtonEventHandler CustomButtonChecked;
        public event DevExpress.XtraBars.Docking2010.ButtonEventHandler CustomButtonUnchecked;
    }
    public class DockPanelImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }
    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility) : base(panel) { Visibility = visibility; }
        public DockVisibility Visibility { get; }
        public DockVisibility OldVisibility { get; set; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class DockPanelCollection : List<DockPanel>
    {
        public DockPanel this[string name] => Find(p => p.Name == name || p.Text == name);
        public DockPanel this[Guid id] => Find(p => p.ID == id);
        public void AddRange(DockPanel[] panels) => base.AddRange(panels);
    }
    public class AutoHideContainerCollection : List<AutoHideContainer>
    {
        public void AddRange(AutoHideContainer[] containers) => base.AddRange(containers);
    }

    public class DockManager : Component, ISupportInitialize
    {
        private DockPanel _activePanel;
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public DockPanelCollection Panels { get; } = new DockPanelCollection();
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public DockPanelCollection HiddenPanels { get; } = new DockPanelCollection();
        public AutoHideContainerCollection AutoHideContainers { get; } = new AutoHideContainerCollection();
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public List<string> TopZIndexControls { get; } = new List<string>();
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public object Images { get; set; }
        public DockPanel ActivePanel
        {
            get => _activePanel;
            set { var old = _activePanel; if (old == value) return; _activePanel = value; ActivePanelChanged?.Invoke(this, new ActivePanelChangedEventArgs(value, old)); }
        }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ForceInitialize() { }
        public DockPanel AddPanel(DockingStyle dock)
        {
            var p = new DockPanel(true, dock, this);
            Panels.Add(p);
            RootPanels.Add(p);
            Form?.Controls.Add(p);
            return p;
        }
        public DockPanel AddPanel(DockingStyle dock, DockPanel panel) => AddPanel(dock);
        public void RemovePanel(DockPanel panel) { Panels.Remove(panel); RootPanels.Remove(panel); panel.Parent?.Controls.Remove(panel); }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(Stream stream) { }
        public void RestoreLayoutFromStream(Stream stream) { }
        public void SaveLayoutToRegistry(string path) { }
        public void RestoreLayoutFromRegistry(string path) { }
        public event ActivePanelChangedEventHandler ActivePanelChanged;
        public event DockPanelEventHandler ActiveChildChanged;
        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler ClosedPanel;
        public event DockPanelEventHandler Expanded;
        public event DockPanelEventHandler Collapsed;
        public event DockPanelEventHandler RegisterDockPanel;
        public event DockPanelEventHandler UnregisterDockPanel;
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event EventHandler<DockPanelEventArgs> StartDocking;
        public event EventHandler<DockPanelEventArgs> EndDocking;
    }
    public class DockingOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool HideImmediatelyOnAutoHide { get; set; }
        public bool FloatOnDblClick { get; set; } = true;
        public bool CloseActiveTabOnly { get; set; } = true;
        public DefaultBoolean ShowCaptionImage { get; set; }
        public DefaultBoolean AutoHidePanelVerticalTextOrientation { get; set; }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton
    {
        IButtonProperties Properties { get; }
    }
    public interface IButtonProperties
    {
        string Caption { get; set; }
        string ToolTip { get; set; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool Checked { get; set; }
        bool UseCaption { get; set; }
        int GroupIndex { get; set; }
        object Tag { get; set; }
        Image Image { get; set; }
        DevExpress.XtraBars.Docking2010.ButtonStyle Style { get; set; }
    }
    public class BaseButton : DevExpress.XtraBars.Docking2010.IButton, IButtonProperties
    {
        public BaseButton() { }
        public BaseButton(string caption, bool isChecked, object imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, object tag, int visibleIndex)
        { Caption = caption; Checked = isChecked; Style = style; ToolTip = toolTip; GroupIndex = groupIndex; Enabled = enabled; SuperTip = superTip; UseCaption = useCaption; Visible = visible; IsLeft = isLeft; Tag = tag; VisibleIndex = visibleIndex; }
        public BaseButton(string caption, bool isChecked, object imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, AppearanceObject appearance, object tag, int visibleIndex)
            : this(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, tag, visibleIndex) { }
        public IButtonProperties Properties => this;
        public bool IsLeft { get; set; }
        public int VisibleIndex { get; set; }
        private bool _checked;
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool UseCaption { get; set; } = true;
        public int GroupIndex { get; set; } = -1;
        public object Tag { get; set; }
        public DevExpress.XtraBars.Docking2010.ButtonStyle Style { get; set; }
        public bool Checked { get => _checked; set => _checked = value; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool IsChecked => Checked;
    }
    public class BaseButtonCollection : List<IBaseButton>
    {
        public void AddRange(IBaseButton[] buttons) => base.AddRange(buttons);
        public IButtonProperties this[string caption] => this.Select(b => b.Properties).FirstOrDefault(b => b.Caption == caption);
    }
    public class ButtonsPanel { }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    using DevExpress.XtraEditors.ButtonPanel;
    public class GroupBoxButton : BaseButton
    {
        public GroupBoxButton() { }
        public GroupBoxButton(string caption, bool isChecked, ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, object tag, int visibleIndex)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, tag, visibleIndex) { if (imageOptions != null) ImageOptions = imageOptions; }
        public GroupBoxButton(string caption, bool isChecked, ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, AppearanceObject appearance, object tag, int visibleIndex)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, appearance, tag, visibleIndex) { if (imageOptions != null) ImageOptions = imageOptions; }
        public ButtonImageOptions ImageOptions { get; private set; } = new ButtonImageOptions();
    }
    public class ButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton, Separator }

    public interface IButton : DevExpress.XtraEditors.ButtonPanel.IBaseButton { }

    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(IButton button) { Button = button; }
        public IButton Button { get; }
    }
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(IButton button) { Button = button; }
        public IButton Button { get; }
    }
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);

    public class WindowsUIButton : DevExpress.XtraEditors.ButtonPanel.BaseButton { }

    public class DocumentManager : Component, ISupportInitialize
    {
        private DevExpress.XtraBars.Docking2010.Views.BaseView _view;
        public DocumentManager() { }
        public DocumentManager(IContainer container) { container?.Add(this); }
        public ContainerControl MdiParent { get; set; }
        public Control ContainerControl { get; set; }
        public DevExpress.XtraBars.Docking2010.Views.BaseView View { get => _view; set { _view = value; if (value != null) { value.Manager = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); } } }
        public List<DevExpress.XtraBars.Docking2010.Views.BaseView> ViewCollection { get; } = new List<DevExpress.XtraBars.Docking2010.Views.BaseView>();
        public BarManager MenuManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public BarAndDockingController BarAndDockingController { get => Controller; set => Controller = value; }
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public DefaultBoolean ShowThumbnailsInTaskBar { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseDocument : Component
    {
        public string Caption { get; set; }
        public Control Control { get; set; }
        public string ControlName { get; set; }
        public string ControlTypeName { get; set; }
        public Form Form => Control as Form;
        public Image Image { get; set; }
        public DevExpress.XtraBars.Docking2010.Views.DocumentProperties Properties { get; } = new DocumentProperties();
        public BaseDocumentImageOptions ImageOptions { get; } = new BaseDocumentImageOptions();
        public bool IsFloating { get; set; }
        public bool IsActive { get; set; }
        public bool IsVisible { get; set; } = true;
        public object Tag { get; set; }
        public string Footer { get; set; }
        public string Header { get; set; }
    }
    public class BaseDocumentImageOptions { public Image Image { get; set; } public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; } }
    public class DocumentProperties
    {
        public DefaultBoolean AllowClose { get; set; }
        public DefaultBoolean AllowFloat { get; set; }
        public DefaultBoolean AllowActivate { get; set; }
        public DefaultBoolean AllowPin { get; set; }
        public DefaultBoolean ShowPinButton { get; set; }
        public DefaultBoolean AllowFloatOnDoubleClick { get; set; }
        public DefaultBoolean AllowDock { get; set; }
        public DefaultBoolean AllowDockFill { get; set; }
        public DefaultBoolean AllowTabReordering { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public DefaultBoolean ShowInDocumentSelector { get; set; }
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public class DocumentCancelEventArgs : DocumentEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document) : base(document) { }
        public bool Cancel { get; set; }
    }
    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);
    public class QueryControlEventArgs : DocumentEventArgs
    {
        public QueryControlEventArgs(BaseDocument document) : base(document) { }
        public Control Control { get; set; }
    }
    public delegate void QueryControlEventHandler(object sender, QueryControlEventArgs e);

    public class BaseDocumentCollection : List<BaseDocument> { }

    public class BaseView : Component, ISupportInitialize
    {
        private BaseDocument _activeDocument;
        public DocumentManager Manager { get; internal set; }
        public BaseDocumentCollection Documents { get; } = new BaseDocumentCollection();
        public BaseDocumentCollection FloatDocuments { get; } = new BaseDocumentCollection();
        public BaseDocument ActiveDocument => _activeDocument;
        public DevExpress.XtraBars.Docking2010.Views.OptionsLayout OptionsLayout { get; } = new OptionsLayout();
        public DevExpress.XtraBars.Docking2010.Views.BaseViewAppearanceCollection AppearanceCaption { get; } = new BaseViewAppearanceCollection();
        public FloatingDocumentContainer FloatingDocumentContainer { get; set; }
        public DefaultBoolean UseDocumentSelector { get; set; }
        public DefaultBoolean UseLoadingIndicator { get; set; }
        public bool IsEmpty => Documents.Count == 0;
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public BaseDocument AddDocument(Control control) { var d = new BaseDocument { Control = control, Caption = control.Text }; Documents.Add(d); DocumentAdded?.Invoke(this, new DocumentEventArgs(d)); ActivateDocument(control); return d; }
        public BaseDocument AddDocument(Control control, string caption) { var d = AddDocument(control); d.Caption = caption; return d; }
        public void ActivateDocument(Control control)
        {
            var d = Documents.FirstOrDefault(x => x.Control == control);
            if (d == null || d == _activeDocument) return;
            _activeDocument = d;
            DocumentActivated?.Invoke(this, new DocumentEventArgs(d));
        }
        public DocumentViewController Controller { get; } = new DocumentViewController();
        public void RemoveDocument(Control control) { var d = Documents.FirstOrDefault(x => x.Control == control); if (d != null) { Documents.Remove(d); DocumentRemoved?.Invoke(this, new DocumentEventArgs(d)); } }
        public event DocumentEventHandler DocumentActivated;
        public event DocumentEventHandler DocumentDeactivated;
        public event DocumentEventHandler DocumentAdded;
        public event DocumentEventHandler DocumentRemoved;
        public event DocumentCancelEventHandler DocumentClosing;
        public event DocumentEventHandler DocumentClosed;
        public event DocumentEventHandler Floating;
        public event DocumentEventHandler EndFloating;
        public event DocumentEventHandler BeginFloating;
        public event DocumentEventHandler EndDocking;
        public event QueryControlEventHandler QueryControl;
        public event EventHandler<DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventArgs> PopupMenuShowing;
    }
    public enum FloatingDocumentContainer { Default, SingleDocument, DocumentsHost }
    public class DocumentViewController
    {
        public bool Close(BaseDocument document) => true;
        public bool Activate(BaseDocument document) => true;
        public bool Float(BaseDocument document) => true;
        public bool Dock(BaseDocument document) => true;
        public void CloseAll() { }
    }
    public class OptionsLayout { public bool StoreDocuments { get; set; } }
    public class BaseViewAppearanceCollection
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Active { get; } = new AppearanceObject();
    }
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public DXPopupMenu Menu { get; } = new DXPopupMenu();
        public Point Point { get; set; }
        public bool Allow { get; set; } = true;
        public object HitInfo { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    using DevExpress.XtraBars.Docking2010.Views;

    public class Document : BaseDocument { }
    public class DocumentGroup
    {
        public List<Document> Items { get; } = new List<Document>();
        public DocumentGroupProperties Properties { get; } = new DocumentGroupProperties();
    }
    public class DocumentGroupProperties
    {
        public DefaultBoolean ShowTabHeader { get; set; }
        public DefaultBoolean AllowMultiRow { get; set; }
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public DefaultBoolean ShowPageHeaders { get; set; }
        public DevExpress.XtraTab.TabHeaderLocation HeaderLocation { get; set; }
        public DevExpress.XtraTab.PinPageButtonShowMode PinPageButtonShowMode { get; set; }
        public DefaultBoolean AllowPinTabs { get; set; }
        public int MaxTabWidth { get; set; }
        public TabbedViewCustomHeaderButtonCollection CustomHeaderButtons { get; } = new TabbedViewCustomHeaderButtonCollection();
    }
    public class TabbedViewCustomHeaderButtonCollection : List<DevExpress.XtraTab.Buttons.CustomHeaderButton>
    {
        public void AddRange(DevExpress.XtraTab.Buttons.CustomHeaderButton[] buttons) => base.AddRange(buttons);
    }
    public class TabbedView : BaseView
    {
        public TabbedView() { }
        public TabbedView(IContainer container) { container?.Add(this); }
        public List<DocumentGroup> DocumentGroups { get; } = new List<DocumentGroup>();
        public DocumentGroupProperties DocumentGroupProperties { get; } = new DocumentGroupProperties();
        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();
        public TabbedViewCustomHeaderButtonCollection CustomHeaderButtons { get; } = new TabbedViewCustomHeaderButtonCollection();
        public Orientation Orientation { get; set; }
        public DevExpress.XtraTab.PageAppearance AppearancePage { get; } = new DevExpress.XtraTab.PageAppearance();
        public event DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler CustomHeaderButtonClick;
        public event EventHandler<DocumentEventArgs> DocumentSelected;
    }
}

namespace DevExpress.XtraBars.Docking2010.Customization { internal static class Placeholder { } }
namespace DevExpress.XtraBars.Controls
{
    public class CustomControl : Control { }
    public class CustomBarControl : CustomControl { public BarManager Manager { get; set; } }
    public class DockedBarControl : CustomBarControl { public Bar Bar { get; set; } }
}
namespace DevExpress.XtraBars.Commands { internal static class Placeholder { } }
namespace DevExpress.XtraBars.Alerter
{
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public int AutoFormDelay { get; set; } = 7000;
        public void Show(Form owner, string caption, string text) { }
        public void Show(Form owner, string caption, string text, Image image) { }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }
    public enum ScrollBarMode { Default, Auto, Fluent, Touch, Hidden }

    public class AccordionControlElementImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }
    public class AccordionControlElementBase : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Expanded { get; set; }
        public ElementStyle Style { get; set; }
        public AccordionControlElementImageOptions ImageOptions { get; } = new AccordionControlElementImageOptions();
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
    public class AccordionControlElement : AccordionControlElementBase
    {
        public AccordionControlElement() { }
        public AccordionControlElement(ElementStyle style) { Style = style; }
    }
    public class AccordionControlElementCollection : List<AccordionControlElement>
    {
        public void AddRange(AccordionControlElement[] elements) => base.AddRange(elements);
    }
    public class AccordionItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    public class AccordionControlAppearances
    {
        public AccordionItemAppearances Item { get; } = new AccordionItemAppearances();
        public AccordionItemAppearances Group { get; } = new AccordionItemAppearances();
    }
    public class AccordionControl : DevExpress.XtraEditors.BaseStyleControl
    {
        private AccordionControlElement _selected;
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public new AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();
        public ScrollBarMode ScrollBarMode { get; set; }
        public bool AllowItemSelection { get; set; }
        public AccordionControlElement SelectedElement { get => _selected; set { _selected = value; SelectedElementChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler SelectedElementChanged;
        public event EventHandler<AccordionElementClickEventArgs> ElementClick;
    }
    public class AccordionElementClickEventArgs : EventArgs { public AccordionControlElement Element { get; set; } public bool Handled { get; set; } }
}

namespace DevExpress.Utils
{
    public class PeekFormButton : DevExpress.XtraEditors.ButtonPanel.BaseButton
    {
        public PeekFormButton() { }
        public PeekFormButton(string caption, bool isChecked, DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, object tag, int visibleIndex)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, tag, visibleIndex) { }
        public PeekFormButton(string caption, bool isChecked, DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, AppearanceObject appearance, object tag, int visibleIndex)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, appearance, tag, visibleIndex) { }
        public PeekFormButton(string caption, bool isChecked, DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, object tag, int visibleIndex, bool useImage)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, tag, visibleIndex) { }
    }
}
