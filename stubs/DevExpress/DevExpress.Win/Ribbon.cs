// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.XtraBars.Ribbon: ribbon, status bar, gallery control and the start page's "recent items" controls. Nothing is drawn.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, OfficeUniversal, TabletOffice, MacOffice }
    public enum RecentPinButtonVisibility { Default, Always, Never, OnHover }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonToolbarLocation { Default, Above, Below, Hidden }
    public enum ImageLayoutMode { Default, Stretch, Squeeze, ZoomInside, ZoomOutside, MiddleCenter }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool ShowCaptionButton { get; set; }
        public bool AllowTextClipping { get; set; } = true;
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
    public class RibbonPageGroupCollection : List<RibbonPageGroup> { public void AddRange(RibbonPageGroup[] groups) => base.AddRange(groups); }
    public class RibbonPage : Component
    {
        public RibbonPage() { }
        public RibbonPage(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }
    public class RibbonPageCollection : List<RibbonPage> { public void AddRange(RibbonPage[] pages) => base.AddRange(pages); }

    public class RibbonBarItems : BarItems
    {
        public void AddRange(BarItem[] items, bool dummy = false) => base.AddRange(items);
    }

    public class RibbonControl : DevExpress.XtraEditors.BaseControl, DevExpress.Utils.Menu.IDXMenuManager
    {
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonPage SelectedPage { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public BarManager Manager { get; } = new BarManager();
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonToolbarLocation ToolbarLocation { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool ShowExpandCollapseButton { get; set; } = true;
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowQatLocationSelector { get; set; }
        public bool ShowItemCaptionsInQAT { get; set; }
        public bool Minimized { get; set; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool AllowKeyTips { get; set; } = true;
        public bool AutoSizeItems { get; set; }
        public bool DrawGroupCaptions { get; set; } = true;
        public DefaultBoolean ShowPageKeyTipsMode { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public void ForceInitialize() { }
    }
    public class RibbonQuickAccessToolbar
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool ShowCustomizeItem { get; set; } = true;
    }
    public class RibbonStatusBar : Control
    {
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    // Recent items (start page).
    public class RecentItemEventArgs : EventArgs
    {
        public RecentItemEventArgs(RecentItemBase item) { Item = item; }
        public RecentItemBase Item { get; }
    }
    public delegate void RecentItemEventHandler(object sender, RecentItemEventArgs e);

    public class RecentItemStateImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }
    public class RecentItemImageOptions
    {
        public RecentItemStateImageOptions ItemNormal { get; } = new RecentItemStateImageOptions();
        public RecentItemStateImageOptions ItemHovered { get; } = new RecentItemStateImageOptions();
        public RecentItemStateImageOptions ItemPressed { get; } = new RecentItemStateImageOptions();
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }
    public class RecentItemAppearances
    {
        public AppearanceObject ItemNormal { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject Normal => ItemNormal;
    }

    public class RecentItemBase : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public SuperToolTip SuperTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RecentItemAppearances AppearanceItem { get; } = new RecentItemAppearances();
        public RecentItemImageOptions ImageOptions { get; } = new RecentItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public RecentStackPanel OwnerPanel { get; internal set; }
        public RecentItemControl RecentControl => OwnerPanel?.RecentControl;
        protected virtual DevExpress.XtraBars.Ribbon.Handler.RecentItemHandlerBase CreateItemHandler() => null;
        public void PerformClick() { ItemClick?.Invoke(this, new RecentItemEventArgs(this)); RecentControl?.RaiseItemClick(this); }
        public event RecentItemEventHandler ItemClick;
    }
    public class RecentLabelItem : RecentItemBase
    {
        public string HtmlText { get; set; }
        public bool AllowSelect { get; set; }
    }
    public class RecentButtonItem : RecentItemBase
    {
        public DevExpress.XtraBars.Ribbon.RecentButtonItemOrientation Orientation { get; set; }
        public bool AutoSize { get; set; }
    }
    public enum RecentButtonItemOrientation { Horizontal, Vertical }
    public class RecentPinItem : RecentItemBase
    {
        public bool ShowDescription { get; set; } = true;
        public bool PinButtonChecked { get; set; }
        public RecentPinButtonVisibility PinButtonVisibility { get; set; }
        public string Path { get; set; }
        public event RecentItemEventHandler PinButtonCheckedChanged;
    }
    public class RecentSeparatorItem : RecentItemBase { }
    public class RecentHyperlinkItem : RecentItemBase { public string Link { get; set; } }
    public class RecentTabItem : RecentItemBase
    {
        public RecentStackPanel TabPanel { get; set; }
    }
    public class RecentControlContainerItem : RecentItemBase
    {
        public RecentControlItemControlContainer ControlContainer { get; set; }
        public bool FillSpace { get; set; }
        public int ClientHeight { get; set; }
    }
    public class RecentControlItemControlContainer : Panel { }

    public class RecentItemCollection : List<RecentItemBase>
    {
        internal RecentStackPanel Owner { get; set; }
        public new void Add(RecentItemBase item) { item.OwnerPanel = Owner; base.Add(item); }
        public void AddRange(RecentItemBase[] items) { foreach (var i in items) Add(i); }
        public new void Insert(int index, RecentItemBase item) { item.OwnerPanel = Owner; base.Insert(index, item); }
    }

    public class RecentPanelBase : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool ShowCaption { get; set; } = true;
        public int CaptionToContentIndent { get; set; }
        public System.Windows.Forms.Padding PanelPadding { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RecentItemControl RecentControl { get; internal set; }
    }
    public class RecentStackPanel : RecentPanelBase
    {
        public RecentStackPanel() { Items = new RecentItemCollection { Owner = this }; }
        public RecentItemCollection Items { get; }
    }

    public class RecentControlAppearances
    {
        public AppearanceObject Title { get; } = new AppearanceObject();
        public AppearanceObject RecentItemControl { get; } = new AppearanceObject();
        public AppearanceObject MainPanel { get; } = new AppearanceObject();
        public AppearanceObject ContentPanel { get; } = new AppearanceObject();
        public AppearanceObject Panel { get; } = new AppearanceObject();
    }

    public class RecentItemControl : DevExpress.XtraEditors.BaseStyleControl
    {
        private RecentStackPanel _main;
        private RecentStackPanel _content;
        public RecentStackPanel MainPanel { get => _main; set { _main = value; if (value != null) value.RecentControl = this; } }
        public RecentStackPanel DefaultContentPanel { get => _content; set { _content = value; if (value != null) value.RecentControl = this; } }
        public RecentStackPanel ContentPanel { get => _content; set => DefaultContentPanel = value; }
        public RecentControlAppearances Appearances { get; } = new RecentControlAppearances();
        public string Title { get; set; }
        public bool ShowTitle { get; set; } = true;
        public int SplitterPosition { get; set; }
        public System.Windows.Forms.Padding TitlePadding { get; set; }
        public bool ShowSplitter { get; set; } = true;
        public int ContentPanelMinWidth { get; set; }
        public int MainPanelMinWidth { get; set; }
        public RecentItemBase SelectedTab { get; set; }
        internal void RaiseItemClick(RecentItemBase item) => ItemClick?.Invoke(this, new RecentItemEventArgs(item));
        public event RecentItemEventHandler ItemClick;
        public event RecentItemEventHandler ItemPressed;
        public event RecentItemEventHandler SelectedTabChanged;
    }
}

namespace DevExpress.XtraBars.Ribbon.Handler
{
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    public class RecentItemHandlerBase
    {
        public RecentItemHandlerBase(RecentItemBase item) { Item = item; }
        public RecentItemBase Item { get; }
    }
    public class RecentPinItemHandler : RecentItemHandlerBase
    {
        public RecentPinItemHandler(RecentPinItem item) : base(item) { RecentItemInfo = new RecentPinItemViewInfo(item); }
        public RecentPinItemViewInfo RecentItemInfo { get; }
    }
}


namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.Gallery;
    public enum RibbonHitTest { None, Item, Gallery, GalleryItem, GalleryImage, GalleryGroupCaption, GalleryFilterItemText }
    public class RibbonHitInfo
    {
        public RibbonHitTest HitTest { get; set; }
        public GalleryItem GalleryItem { get; set; }
        public GalleryItemGroup GalleryItemGroup { get; set; }
        public Point HitPoint { get; set; }
        public bool InGalleryItem => GalleryItem != null;
        public bool InGallery { get; set; }
        public BarItemLink Item { get; set; }
    }


    public class RecentItemViewInfoBase
    {
        public RecentItemViewInfoBase(RecentItemBase item) { Item = item; }
        public RecentItemBase Item { get; }
        public Rectangle Bounds { get; set; }
        public Rectangle GlyphBounds { get; set; }
        public bool IsHovered { get; set; }
        public bool IsPressed { get; set; }
    }
    public class RecentPinItemViewInfo : RecentItemViewInfoBase
    {
        public RecentPinItemViewInfo(RecentPinItem item) : base(item) { }
        public bool IsPinButtonHovered { get; set; }
        public Rectangle PinButtonBounds { get; set; }
    }

    public class BaseGalleryViewInfo
    {
        public BaseGalleryViewInfo(BaseGallery gallery) { Gallery = gallery; }
        public BaseGallery Gallery { get; }
        public Rectangle Bounds { get; set; }
        public List<GalleryItemGroupViewInfo> Groups { get; } = new List<GalleryItemGroupViewInfo>();
        public virtual RibbonHitInfo CalcHitInfo(Point pt) => new RibbonHitInfo { HitPoint = pt };
        public virtual RibbonHitInfo CalcGalleryHitInfo(Point pt) => CalcHitInfo(pt);
    }
    public class GalleryControlGalleryViewInfo : BaseGalleryViewInfo
    {
        public GalleryControlGalleryViewInfo(GalleryControlGallery gallery) : base(gallery) { }
    }
    public class GalleryItemGroupViewInfo
    {
        public GalleryItemGroup Group { get; set; }
        public List<GalleryItemViewInfo> Items { get; } = new List<GalleryItemViewInfo>();
        public Rectangle Bounds { get; set; }
    }
    public class GalleryItemViewInfo
    {
        public GalleryItem Item { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle ImageBounds { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;

    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public GalleryItem(Image image, Image hoverImage, string caption, string description, int imageIndex, int hoverImageIndex, object tag, string hint)
        { Image = image; HoverImage = hoverImage; Caption = caption; Description = description; ImageIndex = imageIndex; Tag = tag; Hint = hint; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public object Value { get; set; }
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public SuperToolTip SuperTip { get; set; }
        public GalleryItemImageOptions ImageOptions { get; } = new GalleryItemImageOptions();
        public GalleryItemGroup GalleryGroup { get; internal set; }
    }
    public class GalleryItemImageOptions
    {
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }
    public class GalleryItemCollection : List<GalleryItem>
    {
        internal GalleryItemGroup Owner { get; set; }
        public new void Add(GalleryItem item) { item.GalleryGroup = Owner; base.Add(item); }
        public void AddRange(GalleryItem[] items) { foreach (var i in items) Add(i); }
        public new void Insert(int index, GalleryItem item) { item.GalleryGroup = Owner; base.Insert(index, item); }
    }
    public class GalleryItemGroup
    {
        public GalleryItemGroup() { Items = new GalleryItemCollection { Owner = this }; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public GalleryItemCollection Items { get; }
    }
    public class GalleryItemGroupCollection : List<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) => base.AddRange(groups);
    }
    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(BaseGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public BaseGallery Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
    public class GalleryAppearances
    {
        public AppearanceObject GroupCaption { get; } = new AppearanceObject();
    }

    public class BaseGallery
    {
        private BaseGalleryViewInfo _viewInfo;
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public ImageLayoutMode ItemImageLayout { get; set; }
        public Locations ItemImageLocation { get; set; }
        public int MaxItemWidth { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowItemText { get; set; }
        public bool ShowGroupCaption { get; set; } = true;
        public bool AllowHoverImages { get; set; }
        public int ColumnCount { get; set; }
        public bool AutoFitColumns { get; set; } = true;
        public DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar ShowScrollBar { get; set; }
        public object Images { get; set; }
        public object HoverImages { get; set; }
        public DevExpress.XtraBars.Ribbon.Gallery.CheckDrawMode CheckDrawMode { get; set; }
        public DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode ItemCheckMode { get; set; }
        public BaseGalleryViewInfo ViewInfo => _viewInfo ??= CreateViewInfo();
        protected virtual BaseGalleryViewInfo CreateViewInfo() => new BaseGalleryViewInfo(this);
        public List<GalleryItem> GetCheckedItems() => Groups.SelectMany(g => g.Items).Where(i => i.Checked).ToList();
        public List<GalleryItem> GetAllItems() => Groups.SelectMany(g => g.Items).ToList();
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public event GalleryItemClickEventHandler ItemClick;
        public event GalleryItemClickEventHandler ItemDoubleClick;
        public event GalleryItemClickEventHandler ItemCheckedChanged;
    }
    public enum ShowScrollBar { Auto, Show, Hide }
    public enum CheckDrawMode { Default, ImageAndText, OnlyImage }
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple, SingleRadioInGroup }
    public class GalleryControlGallery : BaseGallery
    {
        public GalleryControlGallery() { }
        public GalleryControlGallery(GalleryControl galleryControl) { GalleryControl = galleryControl; }
        public GalleryControl GalleryControl { get; }
        public GalleryControlGalleryViewInfo GalleryInfo => (GalleryControlGalleryViewInfo)ViewInfo;
        protected override BaseGalleryViewInfo CreateViewInfo() => new GalleryControlGalleryViewInfo(this);
    }

    public class GalleryControlClient : Control { public GalleryControl GalleryControl { get; set; } }

    public class GalleryControl : DevExpress.XtraEditors.BaseStyleControl
    {
        private GalleryControlGallery _gallery;
        public GalleryControlGallery Gallery => _gallery ??= CreateGallery();
        protected virtual GalleryControlGallery CreateGallery() => new GalleryControlGallery(this);
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public GalleryControlClient GalleryClient { get; } = new GalleryControlClient();
        public RibbonHitInfo CalcHitInfo(Point point) => Gallery.ViewInfo.CalcHitInfo(point);
    }
}
