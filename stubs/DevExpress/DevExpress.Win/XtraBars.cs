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
    }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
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
        public string Description { get; set; }
        public bool Enabled { get => _enabled; set => _enabled = value; }
        public BarItemVisibility Visibility { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public SuperToolTip SuperTip { get; set; }
        public int Width { get; set; }
        public BarItemLinkCollection Links { get; } = new BarItemLinkCollection();
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Raises only this item's ItemClick, passing the first link or null; the manager's
        /// ItemClick is never raised in this stub, while DevExpress also raises
        /// BarManager.ItemClick for item clicks.
        /// </summary>
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this, Links.Count > 0 ? Links[0] : null));
        public void Refresh() { }
        protected override void Dispose(bool disposing) { IsDisposed = true; base.Dispose(disposing); }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
    }

    public class BarButtonItem : BarItem
    {
        private bool _down;
        public BarButtonItem() { }
        /// <summary>
        /// Only stores the manager; the item is not added to manager.Items in this stub, unlike
        /// DevExpress, where giving an item a manager adds it to that manager's Items.
        /// </summary>
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupControl DropDownControl { get; set; }
        /// <summary>
        /// Raises DownChanged only on a real change, with a null link; GroupIndex and AllowAllUp
        /// are not applied here, so pressing one button leaves others of its group down, unlike
        /// DevExpress check buttons in a group.
        /// </summary>
        public bool Down { get => _down; set { if (_down == value) return; _down = value; DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public event ItemClickEventHandler DownChanged;
    }

    public class BarCheckItem : BarItem
    {
        private bool _checked;
        public BarCheckItem() { }
        /// <summary>
        /// GroupIndex is not applied in this stub either: checking one item does not uncheck the
        /// others of its group, as DevExpress does for grouped check items.
        /// </summary>
        public bool Checked { get => _checked; set { if (_checked == value) return; _checked = value; CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        public BarCheckStyles CheckStyle { get; set; }
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler CheckedChanged;
    }

    public class BarToggleSwitchItem : BarCheckItem
    {
    }

    public class BarStaticItem : BarItem
    {
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public int LeftIndent { get; set; }
    }

    public class BarEditItem : BarItem, IBindableComponent
    {
        private object _editValue;
        private ControlBindingsCollection _bindings;
        public BarEditItem() { }
        public RepositoryItem Edit { get; set; }
        public object EditValue { get => _editValue; set { if (Equals(_editValue, value)) return; _editValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public ControlBindingsCollection DataBindings => _bindings ??= new ControlBindingsCollection(this);
        public BindingContext BindingContext { get; set; } = new BindingContext();
        public event EventHandler EditValueChanged;
    }

    public class BarLinkContainerItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
    }

    public class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        /// <summary>
        /// GetItemData and Popup are never raised in this stub, since no submenu is ever opened;
        /// DevExpress raises them before the submenu is shown.
        /// </summary>
        public event EventHandler GetItemData;
        public event EventHandler Popup;
    }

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
    }

    public class BarEditItemLink : BarItemLink
    {
        public BarEditItemLink(BarEditItem item) : base(item) { }
        public void PostEditor() { }
        public void CloseEditor() { }
    }

    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { var link = new BarItemLink(item); Add(link); if (!item.Links.Contains(link) && item.Links != this) item.Links.Add(link); return link; }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) : this(item, beginGroup) { UserDefine = userDefine; }
        /// <summary>
        /// In this overload and the ones below, the editable, glyph and key tip arguments are
        /// dropped in this stub; DevExpress keeps them in the link info.
        /// </summary>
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
        public bool RotateWhenVertical { get; set; } = true;
    }

    public class Bar
    {
        private bool _visible = true;
        public Bar() { }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public int BarItemHorzIndent { get; set; }
        public bool Visible { get => _visible; set => _visible = value; }
        public DefaultBoolean HideWhenMerging { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        /// <summary>
        /// LinksPersistInfo and ItemLinks stay separate in this stub and nothing turns persisted
        /// entries into links, unlike DevExpress, where initialization builds a bar's ItemLinks
        /// from its LinksPersistInfo.
        /// </summary>
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class Bars : List<Bar>
    {
        public void AddRange(Bar[] bars) => base.AddRange(bars);
        public new Bar Add(Bar bar) { base.Add(bar); return bar; }
    }

    public class BarItems : List<BarItem>
    {
        public void AddRange(BarItem[] items) => base.AddRange(items);
    }

    public class BarDockControls : List<BarDockControl>
    {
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
        /// <summary>
        /// Setting Form only stores the control in this stub; DevExpress attaches the bars to it
        /// and creates the dock controls, so DockControls stays empty here.
        /// </summary>
        public Control Form { get => _form; set => _form = value; }
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public bool HideBarsWhenMerging { get; set; } = true;
        public DefaultBoolean TransparentEditorsMode { get; set; }
        public bool IsDisposed { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ForceInitialize() { }
        protected override void Dispose(bool disposing) { IsDisposed = true; base.Dispose(disposing); }
        public BarEditItemLink ActiveEditItemLink { get; set; }
        /// <summary>
        /// Never raised in this stub, since BarItem.PerformClick reaches only the item's own
        /// handlers.
        /// </summary>
        public event ItemClickEventHandler ItemClick;
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();
    }
    public class BarAndDockingControllerPropertiesBar
    {
        public bool AllowLinkLighting { get; set; } = true;
    }

    public class BarDockControl : Control
    {
        public BarDockControl() { }
        public BarManager Manager { get; set; }
    }
    public class StandaloneBarDockControl : BarDockControl
    {
    }

    public class PopupControl : Component
    {
        public BarManager Manager { get; set; }
        /// <summary>
        /// Visible stays false and Popup is never raised in this stub; DevExpress sets Visible and
        /// raises Popup when a menu is shown with ShowPopup.
        /// </summary>
        public bool Visible { get; private set; }
        public event EventHandler Popup;
    }

    public class PopupMenu : PopupControl
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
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
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }

    public class CustomHeaderButtonImageOptions
    {
        public Image Image { get; set; }
    }

    public class CustomHeaderButton : DevExpress.XtraEditors.ButtonPanel.BaseButton
    {
        public CustomHeaderButton() { }
        public CustomHeaderButton(string caption, bool isChecked, CustomHeaderButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, AppearanceObject appearance, object tag, int visibleIndex)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, appearance, tag, visibleIndex) { if (imageOptions != null) ImageOptions = imageOptions; }
        public CustomHeaderButtonImageOptions ImageOptions { get; private set; } = new CustomHeaderButtonImageOptions();
    }
    public class CustomHeaderButtonCollection : DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection { }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public class ActivePanelChangedEventArgs : DockPanelEventArgs
    {
        public ActivePanelChangedEventArgs(DockPanel panel, DockPanel oldPanel) : base(panel) { OldPanel = oldPanel; }
        public DockPanel OldPanel { get; }
    }
    public delegate void ActivePanelChangedEventHandler(object sender, ActivePanelChangedEventArgs e);

    public class ControlContainer : Panel { }
    public class AutoHideContainer : Panel
    {
    }

    public class DockPanel : Panel, ISupportInitialize
    {
        private DockVisibility _visibility;
        private DockPanel _activeChild;
        private DockingStyle _dock = DockingStyle.Float;
        public DockPanel() { }
        public new DockingStyle Dock { get => _dock; set { _dock = value; DockChanged?.Invoke(this, EventArgs.Empty); } }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public bool SavedTabbed { get; set; }
        public Guid ID { get; set; } = Guid.NewGuid();
        public Size FloatSize { get; set; }
        public bool FloatVertical { get; set; }
        /// <summary>
        /// Always null in this stub; DevExpress returns the floating form while the panel floats.
        /// </summary>
        public Form FloatForm => null;
        public double SavedSizeFactor { get; set; }
        public Size OriginalSize { get; set; }
        public bool Tabbed { get; set; }
        public TabsPosition TabsPosition { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DockPanelImageOptions ImageOptions { get; } = new DockPanelImageOptions();
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();
        public DockPanel ParentPanel => Parent as DockPanel;
        public int Index => ParentPanel?.Controls.OfType<DockPanel>().ToList().IndexOf(this) ?? 0;
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public DockPanel ActiveChild
        {
            get => _activeChild;
            set { if (_activeChild == value) return; _activeChild = value; ActiveChildChanged?.Invoke(this, new DockPanelEventArgs(value)); }
        }
        public DockVisibility Visibility
        {
            get => _visibility;
            // Only stores the value and raises VisibilityChanged in this stub; the panel is not
            // hidden or shown, unlike DevExpress, where Hidden hides the panel and AutoHide moves
            // it to an auto-hide container.
            set { if (_visibility == value) return; _visibility = value; VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value)); }
        }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Only raises Collapsed in this stub and hides nothing, and Expanded is never raised;
        /// DevExpress hides a slid-out auto-hide panel.
        /// </summary>
        public void HideSliding() { Collapsed?.Invoke(this, new DockPanelEventArgs(this)); }
        public event DockPanelEventHandler ActiveChildChanged;
        public event DockPanelEventHandler Expanded;
        public event DockPanelEventHandler Collapsed;
        public event EventHandler DockChanged;
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DevExpress.XtraBars.Docking2010.ButtonEventHandler CustomButtonClick;
        public event DevExpress.XtraBars.Docking2010.ButtonEventHandler CustomButtonChecked;
        private string _tabText;
        public string TabText { get => _tabText ?? Text; set => _tabText = value; }
        public DockManager DockManager { get; internal set; }
        // Docks this panel as a tab beside the given one; returns the tab container holding both.
        public DockPanel DockAsTab(DockPanel panel)
        {
            DockPanel container = panel.ParentPanel is { Tabbed: true } tabs ? tabs : null;
            if (container == null)
            {
                container = new DockPanel { Dock = panel.Dock, Tabbed = true, DockManager = panel.DockManager };
                if (container.DockManager != null)
                {
                    container.DockManager.Panels.Add(container);
                    container.DockManager.RootPanels.Remove(panel);
                    container.DockManager.RootPanels.Add(container);
                }
                container.Controls.Add(panel);
            }
            DockManager?.RootPanels.Remove(this);
            Dock = container.Dock;
            container.Controls.Add(this);
            container.ActiveChild = this;
            return container;
        }
    }
    public class DockPanelImageOptions
    {
        public Image Image { get; set; }
    }
    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility) : base(panel) { Visibility = visibility; }
        public DockVisibility Visibility { get; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class DockPanelCollection : List<DockPanel>
    {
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
        public AutoHideContainerCollection AutoHideContainers { get; } = new AutoHideContainerCollection();
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public List<string> TopZIndexControls { get; } = new List<string>();
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ForceInitialize() { }
        public DockPanel ActivePanel
        {
            get => _activePanel;
            set { if (_activePanel == value) return; var old = _activePanel; _activePanel = value; ActivePanelChanged?.Invoke(this, new ActivePanelChangedEventArgs(value, old)); }
        }
        public DockPanel AddPanel(DockingStyle dock)
        {
            // The new panel is not placed on the manager's Form in this stub, so it has no parent
            // until a caller adds it somewhere; DevExpress docks a new panel onto that form.
            var panel = new DockPanel { Dock = dock, DockManager = this };
            panel.Controls.Add(new ControlContainer { Dock = System.Windows.Forms.DockStyle.Fill });
            Panels.Add(panel);
            RootPanels.Add(panel);
            return panel;
        }
        // Removes the panel from the manager and disposes it (as DevExpress does).
        public void RemovePanel(DockPanel panel)
        {
            if (panel == null) return;
            if (ActivePanel == panel) ActivePanel = null;
            Panels.Remove(panel);
            RootPanels.Remove(panel);
            panel.Parent?.Controls.Remove(panel);
            panel.Dispose();
        }
        public event DockPanelEventHandler ClosedPanel;
        public event ActivePanelChangedEventHandler ActivePanelChanged;
        public event DockPanelEventHandler Collapsed;
        /// <summary>
        /// ClosedPanel, Collapsed and VisibilityChanged are never raised by the manager in this
        /// stub, and panel events are not forwarded to it; DevExpress raises them when any of its
        /// panels closes, collapses or changes visibility.
        /// </summary>
        public event VisibilityChangedEventHandler VisibilityChanged;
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
        /// <summary>
        /// The imageOptions argument is ignored by this base constructor, and the overload below
        /// also drops appearance; subclasses keep image options only in their own ImageOptions,
        /// which Image does not read, unlike DevExpress, where the button keeps them.
        /// </summary>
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
    }
    public class BaseButtonCollection : List<IBaseButton>
    {
        public void AddRange(IBaseButton[] buttons) => base.AddRange(buttons);
    }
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
        public ButtonImageOptions ImageOptions { get; private set; } = new ButtonImageOptions();
    }
    public class ButtonImageOptions
    {
        public Image Image { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton, Separator }

    public interface IButton : DevExpress.XtraEditors.ButtonPanel.IBaseButton { }

    /// <summary>
    /// Button has no constructor or setter that assigns it, so it is always null in this stub, and
    /// the same holds for ButtonEventArgs below; DevExpress passes the clicked button.
    /// </summary>
    public class BaseButtonEventArgs : EventArgs
    {
        public IButton Button { get; }
    }
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
    public class ButtonEventArgs : EventArgs
    {
        public IButton Button { get; }
    }
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);

    public class DocumentManager : Component, ISupportInitialize
    {
        private DevExpress.XtraBars.Docking2010.Views.BaseView _view;
        public DocumentManager() { }
        public DocumentManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// Setting MdiParent only stores it in this stub; DevExpress turns the form's MDI children
        /// into documents of the view.
        /// </summary>
        public ContainerControl MdiParent { get; set; }
        public DevExpress.XtraBars.Docking2010.Views.BaseView View { get => _view; set { _view = value; if (value != null) { value.Manager = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); } } }
        public List<DevExpress.XtraBars.Docking2010.Views.BaseView> ViewCollection { get; } = new List<DevExpress.XtraBars.Docking2010.Views.BaseView>();
        public BarAndDockingController Controller { get; set; }
        public BarAndDockingController BarAndDockingController { get => Controller; set => Controller = value; }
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
        public Form Form => Control as Form;
        public Image Image { get; set; }
        public DevExpress.XtraBars.Docking2010.Views.DocumentProperties Properties { get; } = new DocumentProperties();
        public BaseDocumentImageOptions ImageOptions { get; } = new BaseDocumentImageOptions();
        public object Tag { get; set; }
    }
    public class BaseDocumentImageOptions { public Image Image { get; set; } }
    public class DocumentProperties
    {
        public DefaultBoolean AllowClose { get; set; }
        public DefaultBoolean AllowFloat { get; set; }
    }

    public class DocumentEventArgs : EventArgs
    {
        /// <summary>
        /// Document is never assigned, so it is always null in this stub.
        /// </summary>
        public BaseDocument Document { get; }
    }
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        private BaseDocument _activeDocument;
        public DocumentManager Manager { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public DocumentViewController Controller { get; } = new DocumentViewController();
        /// <summary>
        /// DocumentActivated and EndFloating are never raised, and the view keeps no documents in
        /// this stub.
        /// </summary>
        public event DocumentEventHandler DocumentActivated;
        public event DocumentEventHandler EndFloating;
    }
    public class DocumentViewController
    {
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    using DevExpress.XtraBars.Docking2010.Views;
    public class DocumentGroupProperties
    {
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabbedViewCustomHeaderButtonCollection CustomHeaderButtons { get; } = new TabbedViewCustomHeaderButtonCollection();
    }
    public class TabbedViewCustomHeaderButtonCollection : List<DevExpress.XtraTab.Buttons.CustomHeaderButton>
    {
    }
    public class TabbedView : BaseView
    {
        public TabbedView() { }
        public TabbedView(IContainer container) { container?.Add(this); }
        public DocumentGroupProperties DocumentGroupProperties { get; } = new DocumentGroupProperties();
        public DevExpress.XtraTab.PageAppearance AppearancePage { get; } = new DevExpress.XtraTab.PageAppearance();
    }
}

namespace DevExpress.XtraBars.Docking2010.Customization { internal static class Placeholder { } }
namespace DevExpress.XtraBars.Controls
{
    public class CustomControl : Control { }
    public class CustomBarControl : CustomControl { public BarManager Manager { get; set; } }
    public class DockedBarControl : CustomBarControl { }
}
namespace DevExpress.XtraBars.Commands { internal static class Placeholder { } }
namespace DevExpress.XtraBars.Alerter { internal static class Placeholder { } }

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }
    public enum ScrollBarMode { Default, Auto, Fluent, Touch, Hidden }

    public class AccordionControlElementImageOptions
    {
        public Image Image { get; set; }
    }
    public class AccordionControlElementBase : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public ElementStyle Style { get; set; }
        public AccordionControlElementImageOptions ImageOptions { get; } = new AccordionControlElementImageOptions();
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
    public class AccordionControlElement : AccordionControlElementBase
    {
        public AccordionControlElement() { }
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
    }
    public class AccordionControl : DevExpress.XtraEditors.BaseStyleControl
    {
        private AccordionControlElement _selected;
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public new AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();
        public ScrollBarMode ScrollBarMode { get; set; }
    }
}

namespace DevExpress.Utils
{
    public class PeekFormButton : DevExpress.XtraEditors.ButtonPanel.BaseButton
    {
        public PeekFormButton() { }
        public PeekFormButton(string caption, bool isChecked, DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, AppearanceObject appearance, object tag, int visibleIndex)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, appearance, tag, visibleIndex) { }
        /// <summary>
        /// Both overloads drop imageOptions, and this one also drops useImage, so this button keeps
        /// no image options at all in this stub.
        /// </summary>
        public PeekFormButton(string caption, bool isChecked, DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled,
            SuperToolTip superTip, bool useCaption, bool visible, bool isLeft, object tag, int visibleIndex, bool useImage)
            : base(caption, isChecked, imageOptions, style, toolTip, groupIndex, enabled, superTip, useCaption, visible, isLeft, tag, visibleIndex) { }
    }
}
