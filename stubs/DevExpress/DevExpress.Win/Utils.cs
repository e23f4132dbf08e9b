// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.Utils and its sub-namespaces: appearances, tool tips, image collections, menus. No drawing.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindowsLogo }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        /// <summary>
        /// Always returns a default StringFormat in this stub and ignores HAlignment, VAlignment,
        /// WordWrap and Trimming, unlike DevExpress, which builds the format from these options.
        /// </summary>
        public StringFormat GetStringFormat() => new StringFormat();
    }

    public class AppearanceObject : IDisposable
    {
        private Font _font;
        public AppearanceObject() { }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => _font ?? Control.DefaultFont; set { _font = value; Options.UseFont = true; } }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Image Image { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        /// <summary>
        /// DrawString, DrawBackground and FillRectangle draw nothing in this stub, unlike
        /// DevExpress, which paints with these appearance settings.
        /// </summary>
        public void DrawString(object cache, string text, Rectangle bounds) { }
        public void DrawBackground(object cache, Rectangle bounds) { }
        public void FillRectangle(object cache, Rectangle bounds) { }
        public Brush GetForeBrush(object cache) => new SolidBrush(ForeColor);
        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();
        public void Dispose() { }
    }

    public class BaseToolTipItem { }
    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
    }
    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public bool ImmediateToolTip { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        /// <summary>
        /// SelectedControl and ControlMousePosition are never assigned in this stub, so they stay
        /// null and Point.Empty; DevExpress fills them from the control under the mouse.
        /// </summary>
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public bool AllowHtmlText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int AutoPopDelay { get; set; } = 5000;
        /// <summary>
        /// This stub never raises GetActiveObjectInfo, unlike DevExpress, where the controller
        /// raises it as the mouse moves over a bound control to ask which tooltip to show.
        /// </summary>
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        public static DXMouseEventArgs GetMouseArgs(Control control, EventArgs e)
        {
            var p = control.PointToClient(Control.MousePosition);
            return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class KeyShortcut
    {
        public KeyShortcut() { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{

    public interface IDXMenuManager { }

    public class DXMenuItem : IDisposable
    {
        public void Dispose() { }
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public DXMenuItem(string caption, EventHandler click, Image image, Image imageDisabled) : this(caption, click, image) { }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public DXImageOptions ImageOptions { get; } = new DXImageOptions();
        public event EventHandler Click;
    }

    public class DXImageOptions
    {
        public Image Image { get; set; }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
    }
}

namespace DevExpress.Utils.Svg { internal static class Placeholder { } }

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public class GraphicsCache : IDisposable
    {
        /// <summary>
        /// Graphics is never assigned, so it is always null in this stub, and the drawing methods
        /// below do nothing, unlike DevExpress, whose GraphicsCache wraps a live Graphics.
        /// </summary>
        public Graphics Graphics { get; }
        public void FillPolygon(Point[] points, Color color) { }
        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format) { }
        public void DrawImage(Image image, Rectangle rect) { }
        public void DrawImage(Image image, Point point) { }
        public void DrawImage(Image image, int x, int y, int width, int height) { }
        public Brush GetSolidBrush(Color color) => new SolidBrush(color);
        public void Dispose() { }
    }

    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e) { }
    }
    public class DrawElementInfo { }
    public class DrawElementInfoCollection : List<DrawElementInfo> { }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public GraphicsCache Cache { get; set; }
    }
}

namespace DevExpress.Utils.Extensions { internal static class Placeholder { } }
namespace DevExpress.Utils.Serializing { internal static class Placeholder { } }
namespace DevExpress.Utils.Gesture { internal static class Placeholder { } }
namespace DevExpress.Utils.MVVM.Services { internal static class Placeholder { } }

namespace DevExpress.Utils.Diagnostics
{
    public enum PaintApiDiagnosticsLevel { Default, Disable, Trace, Throw }
}

namespace DevExpress.Utils.Html
{
    public class HtmlTemplate
    {
        public string Name { get; set; }
        public string Template { get; set; }
        public string Styles { get; set; }
    }
    public class HtmlTemplateCollection : List<HtmlTemplate> { }
}
