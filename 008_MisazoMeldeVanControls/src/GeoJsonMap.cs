/*
 * Dialog that draws GeoJSON shapes over map tiles and can print the map. The constructor points
 * the image layer at the given OpenStreetMap tile URI template and converts the GeoJSON to WKT
 * strings. It loads those strings as geometry items into the vector layer, then zooms to fit them
 * once that layer reports its data loaded. Parsing tries a single geometry first and falls back to
 * a feature collection. A toolbar button opens an A4 landscape print preview of the map.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.XtraBars;
using DevExpress.XtraMap;
using DevExpress.XtraPrinting;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Controls;

[Localization("7b8a8e89-d854-43c1-8258-cd957e5fb56c")]
public class GeoJsonMap : MeldeVanDialog
{
    private IContainer components = null;
    private MapControl mapControl1;
    private ImageLayer imageLayer1;
    private VectorItemsLayer vectorItemsLayer1;
    private BarManager barManager1;
    private Bar bar2;
    private BarButtonItem btnPrint;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;

    public GeoJsonMap(string geoJson, string uriTemplate)
    {
        InitializeComponent();

        var osm = new OpenStreetMapDataProvider
        {
            TileUriTemplate = uriTemplate
        };
        imageLayer1.DataProvider = osm;

        // Input that cannot be parsed yields an empty list, so the map opens with tiles only.
        List<string> wkts = GeoJsonToWkts(geoJson);

        var storage = new SqlGeometryItemStorage();
        wkts.ForEach(p => storage.Items.Add(SqlGeometryItem.FromWkt(p)));

        // Subscribed before Data is assigned, so the handler is in place whenever the load
        // completes.
        vectorItemsLayer1.DataLoaded += VectorItemsLayer1_DataLoaded;
        vectorItemsLayer1.Data = storage;

        DisposeWith(osm, storage, osm);
    }

    private void VectorItemsLayer1_DataLoaded(object sender, DataLoadedEventArgs e)
    {
        // Fits the view to all vector items with a 0.3 padding factor, replacing the designer's
        // zoom level of 13.
        mapControl1.ZoomToFitLayerItems(new[] { vectorItemsLayer1 }, 0.3);
    }

    private List<string> GeoJsonToWkts(string json)
    {
        var reader = new GeoJsonReader();

        var result = new List<string>();

        // Attempt single geometry
        try
        {
            // Input that is not a bare geometry throws or returns null here, and control falls
            // through to the feature-collection attempt.
            var geometry = reader.Read<Geometry>(json);
            if (geometry != null)
            {
                result.Add(geometry.ToString());
                return result;
            }
        }
        catch
        {
            // ignored
        }

        // Attempt feature collection
        try
        {
            var featureCollection = reader.Read<FeatureCollection>(json);
            if (featureCollection != null)
            {
                // Features without geometry are skipped; each geometry's ToString gives its WKT
                // text.
                result.AddRange(featureCollection.Where(f => f.Geometry != null).Select(f => f.Geometry.ToString()));
            }
        }
        catch
        {
            // ignored
        }

        return result;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void MapControl1_DrawMapItem(object sender, DrawMapItemEventArgs e)
    {
        if (e.Item is MapDot dot)
        {
            // Point geometries arrive as MapDot items and are drawn at size 20.
            dot.Size = 20;
        }
    }

    private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
    {
        using var ps = new PrintingSystem();
        using var compositeLink = new PrintableComponentLink(ps);
        compositeLink.Component = mapControl1;
        compositeLink.PaperKind = DXPaperKind.A4;
        compositeLink.Landscape = true;
        // Stretch sizes the map to fill the printable area of the page.
        mapControl1.PrintOptions.SizeMode = MapPrintSizeMode.Stretch;
        compositeLink.ShowPreview();
    }

#region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        var resources = new LocalizedComponentResourceManager(typeof(GeoJsonMap));
        this.mapControl1 = new MapControl();
        this.imageLayer1 = new ImageLayer();
        this.vectorItemsLayer1 = new VectorItemsLayer();
        this.barManager1 = new BarManager(this.components);
        this.bar2 = new Bar();
        this.btnPrint = new BarButtonItem();
        this.barDockControlTop = new BarDockControl();
        this.barDockControlBottom = new BarDockControl();
        this.barDockControlLeft = new BarDockControl();
        this.barDockControlRight = new BarDockControl();
        ((ISupportInitialize)(this.mapControl1)).BeginInit();
        ((ISupportInitialize)(this.barManager1)).BeginInit();
        this.SuspendLayout();
        //
        // mapControl1
        //
        resources.ApplyResources(this.mapControl1, "mapControl1");
        this.mapControl1.Layers.Add(this.imageLayer1);
        this.mapControl1.Layers.Add(this.vectorItemsLayer1);
        this.mapControl1.Name = "mapControl1";
        this.mapControl1.ZoomLevel = 13D;
        this.mapControl1.DrawMapItem += new DrawMapItemEventHandler(this.MapControl1_DrawMapItem);
        //
        // vectorItemsLayer1
        //
        this.vectorItemsLayer1.AllowEditItems = false;
        this.vectorItemsLayer1.EnableHighlighting = false;
        this.vectorItemsLayer1.EnableSelection = false;
        this.vectorItemsLayer1.ItemStyle.Fill = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
        //
        // barManager1
        //
        this.barManager1.Bars.AddRange(new Bar[] {
            this.bar2});
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Items.AddRange(new BarItem[] {
            this.btnPrint});
        this.barManager1.MaxItemId = 1;
        //
        // bar2
        //
        this.bar2.BarItemHorzIndent = 10;
        this.bar2.BarName = "Main menu";
        this.bar2.DockCol = 0;
        this.bar2.DockRow = 0;
        this.bar2.DockStyle = BarDockStyle.Top;
        this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btnPrint)});
        this.bar2.OptionsBar.AllowQuickCustomization = false;
        this.bar2.OptionsBar.DisableClose = true;
        this.bar2.OptionsBar.DisableCustomization = true;
        this.bar2.OptionsBar.DrawDragBorder = false;
        this.bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.bar2, "bar2");
        //
        // btnPrint
        //
        resources.ApplyResources(this.btnPrint, "btnPrint");
        this.btnPrint.Id = 0;
        this.btnPrint.ImageOptions.Image = ((Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
        this.btnPrint.ImageOptions.LargeImage = ((Image)(resources.GetObject("btnPrint.ImageOptions.LargeImage")));
        this.btnPrint.Name = "btnPrint";
        this.btnPrint.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.btnPrint.ItemClick += new ItemClickEventHandler(this.btnPrint_ItemClick);
        //
        // barDockControlTop
        //
        this.barDockControlTop.CausesValidation = false;
        resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
        this.barDockControlTop.Manager = this.barManager1;
        //
        // barDockControlBottom
        //
        this.barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
        this.barDockControlBottom.Manager = this.barManager1;
        //
        // barDockControlLeft
        //
        this.barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
        this.barDockControlLeft.Manager = this.barManager1;
        //
        // barDockControlRight
        //
        this.barDockControlRight.CausesValidation = false;
        resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
        this.barDockControlRight.Manager = this.barManager1;
        //
        // GeoJsonMap
        //
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.mapControl1);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.MaximizeBox = true;
        this.Name = "GeoJsonMap";
        ((ISupportInitialize)(this.mapControl1)).EndInit();
        ((ISupportInitialize)(this.barManager1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

#endregion
}
