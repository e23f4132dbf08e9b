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
    public enum RecentPinButtonVisibility { Default, Always, Never, OnHover }
    public enum ImageLayoutMode { Default, Stretch, Squeeze, ZoomInside, ZoomOutside, MiddleCenter }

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
    }
    public class RecentItemImageOptions
    {
        public RecentItemStateImageOptions ItemNormal { get; } = new RecentItemStateImageOptions();
        public Image Image { get; set; }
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
        public RecentItemImageOptions ImageOptions { get; } = new RecentItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public RecentStackPanel OwnerPanel { get; internal set; }
        public RecentItemControl RecentControl => OwnerPanel?.RecentControl;
        protected virtual DevExpress.XtraBars.Ribbon.Handler.RecentItemHandlerBase CreateItemHandler() => null;
        public void PerformClick() { ItemClick?.Invoke(this, new RecentItemEventArgs(this)); RecentControl?.RaiseItemClick(this); }
        public event RecentItemEventHandler ItemClick;
    }
    public class RecentPinItem : RecentItemBase
    {
        public bool ShowDescription { get; set; } = true;
        public bool PinButtonChecked { get; set; }
        public RecentPinButtonVisibility PinButtonVisibility { get; set; }
        public event RecentItemEventHandler PinButtonCheckedChanged;
    }
    public class RecentSeparatorItem : RecentItemBase { }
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
    }

    public class RecentItemControl : DevExpress.XtraEditors.BaseStyleControl
    {
        private RecentStackPanel _main;
        private RecentStackPanel _content;
        public RecentStackPanel MainPanel { get => _main; set { _main = value; if (value != null) value.RecentControl = this; } }
        public RecentStackPanel DefaultContentPanel { get => _content; set { _content = value; if (value != null) value.RecentControl = this; } }
        public RecentControlAppearances Appearances { get; } = new RecentControlAppearances();
        public string Title { get; set; }
        public bool ShowTitle { get; set; } = true;
        public int SplitterPosition { get; set; }
        public System.Windows.Forms.Padding TitlePadding { get; set; }
        public bool ShowSplitter { get; set; } = true;
        public RecentItemBase SelectedTab { get; set; }
        internal void RaiseItemClick(RecentItemBase item) => ItemClick?.Invoke(this, new RecentItemEventArgs(item));
        public event RecentItemEventHandler ItemClick;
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
        public Point HitPoint { get; set; }
        public bool InGalleryItem => GalleryItem != null;
        public BarItemLink Item { get; set; }
    }


    public class RecentItemViewInfoBase
    {
        public RecentItemViewInfoBase(RecentItemBase item) { Item = item; }
        public RecentItemBase Item { get; }
        public Rectangle Bounds { get; set; }
        public Rectangle GlyphBounds { get; set; }
        public bool IsHovered { get; set; }
    }
    public class RecentPinItemViewInfo : RecentItemViewInfoBase
    {
        public RecentPinItemViewInfo(RecentPinItem item) : base(item) { }
        public bool IsPinButtonHovered { get; set; }
    }

    public class BaseGalleryViewInfo
    {
        public BaseGalleryViewInfo(BaseGallery gallery) { Gallery = gallery; }
        public BaseGallery Gallery { get; }
        public Rectangle Bounds { get; set; }
        /// <summary>
        /// In this stub, hit testing sets only HitPoint; HitTest stays None and GalleryItem and
        /// Item stay null. DevExpress works out which element lies under the point.
        /// </summary>
        public virtual RibbonHitInfo CalcHitInfo(Point pt) => new RibbonHitInfo { HitPoint = pt };
    }
    public class GalleryControlGalleryViewInfo : BaseGalleryViewInfo
    {
        public GalleryControlGalleryViewInfo(GalleryControlGallery gallery) : base(gallery) { }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;

    public class GalleryItem
    {
        public GalleryItem() { }
        public string Caption { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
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
    }
    public class GalleryItemCollection : List<GalleryItem>
    {
        internal GalleryItemGroup Owner { get; set; }
        public new void Add(GalleryItem item) { item.GalleryGroup = Owner; base.Add(item); }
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
    }
    public class GalleryItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// Gallery and Item have no setter and no constructor assigns them, so in this stub both
        /// are always null.
        /// </summary>
        public BaseGallery Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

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
        public BaseGalleryViewInfo ViewInfo => _viewInfo ??= CreateViewInfo();
        protected virtual BaseGalleryViewInfo CreateViewInfo() => new BaseGalleryViewInfo(this);
        /// <summary>
        /// BeginUpdate and EndUpdate have empty bodies in this stub, so changes made between them
        /// take effect at once. The DevExpress gallery holds back layout updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// Nothing in this stub raises ItemClick, so its handlers never run. DevExpress raises it
        /// when a gallery item is clicked.
        /// </summary>
        public event GalleryItemClickEventHandler ItemClick;
    }
    public class GalleryControlGallery : BaseGallery
    {
        public GalleryControlGallery() { }
        public GalleryControlGallery(GalleryControl galleryControl) { GalleryControl = galleryControl; }
        public GalleryControl GalleryControl { get; }
        protected override BaseGalleryViewInfo CreateViewInfo() => new GalleryControlGalleryViewInfo(this);
    }

    public class GalleryControlClient : Control { public GalleryControl GalleryControl { get; set; } }

    public class GalleryControl : DevExpress.XtraEditors.BaseStyleControl
    {
        private GalleryControlGallery _gallery;
        public GalleryControlGallery Gallery => _gallery ??= CreateGallery();
        protected virtual GalleryControlGallery CreateGallery() => new GalleryControlGallery(this);
        public RibbonHitInfo CalcHitInfo(Point point) => Gallery.ViewInfo.CalcHitInfo(point);
    }
}
