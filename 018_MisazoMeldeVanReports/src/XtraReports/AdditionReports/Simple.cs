/*
 * Lays out a one-page addition document with the company logo, customer info, the addition's
 * number and name, today's date and several rich-text blocks. The constructor merges the
 * description, an optional total price and the delivery term into one RTF value inside the model,
 * and only then binds the model. The BeforePrint expression bindings set up in InitializeComponent
 * therefore read the merged text.
 */
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Text;
using System;
using System.ComponentModel;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports;

[Localization("c86058c8-a3a3-4929-bd29-cb51b3416747")]
public class Simple : XtraReport
{
    private IContainer components;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private DetailBand Detail;
    private ObjectDataSource objectDataSource1;
    private XRLabel xrLabel1;
    private XRPictureBox xrPictureBox1;
    private XRLabel xrLabel2;
    private XRLabel labelDate;
    private XRRichText xrRichText1;
    private XRLabel xrLabel3;
    private XRRichText xrRichText3;
    private XRRichText xrRichText2;

    public Simple(AdditionReport model, IRichTextControllerFactory richTextFactory)
    {
        InitializeComponent();

        // The "d" pattern is the current culture's short date.
        labelDate.Text = DateTime.Now.ToString("d");

        using IRichTextController riches = richTextFactory.Create();
        riches.Rtf(model.Addition.DescriptionRtf);

        if (model.Prices)
            riches.AppendPlain(Environment.NewLine + Environment.NewLine + $"Totalpris i kr eks mva: {model.Addition.BudgetPostPrice:n2}");

        riches.AppendPlain(Environment.NewLine + Environment.NewLine + model.Addition.DeliveryTerm);

        // The merged RTF is written back into the caller's model, and xrRichText2 reads it through
        // its [Addition].[DescriptionRtf] binding.
        model.Addition.DescriptionRtf = riches.Rtf();

        // The delivery term already sits in the merged description, so its separate label is
        // dropped and the Letter2 text takes that label's position.
        xrRichText3.LocationF = xrLabel3.LocationF;
        Detail.Controls.Remove(xrLabel3);

        objectDataSource1.DataSource = model;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Simple));
        TopMargin = new TopMarginBand();
        BottomMargin = new BottomMarginBand();
        Detail = new DetailBand();
        xrLabel3 = new XRLabel();
        xrRichText3 = new XRRichText();
        xrRichText2 = new XRRichText();
        xrRichText1 = new XRRichText();
        labelDate = new XRLabel();
        xrLabel2 = new XRLabel();
        xrPictureBox1 = new XRPictureBox();
        xrLabel1 = new XRLabel();
        objectDataSource1 = new ObjectDataSource(components);
        ((ISupportInitialize)xrRichText3).BeginInit();
        ((ISupportInitialize)xrRichText2).BeginInit();
        ((ISupportInitialize)xrRichText1).BeginInit();
        ((ISupportInitialize)objectDataSource1).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        //
        // TopMargin
        //
        resources.ApplyResources(TopMargin, "TopMargin");
        TopMargin.Name = "TopMargin";
        //
        // BottomMargin
        //
        resources.ApplyResources(BottomMargin, "BottomMargin");
        BottomMargin.Name = "BottomMargin";
        //
        // Detail
        //
        Detail.Controls.AddRange(new XRControl[] { xrLabel3, xrRichText3, xrRichText2, xrRichText1, labelDate, xrLabel2, xrPictureBox1, xrLabel1 });
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        //
        // xrLabel3
        //
        xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[DeliveryTerm]") });
        resources.ApplyResources(xrLabel3, "xrLabel3");
        xrLabel3.Multiline = true;
        xrLabel3.Name = "xrLabel3";
        xrLabel3.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        //
        // xrRichText3
        //
        xrRichText3.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Rtf", "[Addition].[Letter2]") });
        resources.ApplyResources(xrRichText3, "xrRichText3");
        xrRichText3.Name = "xrRichText3";
        xrRichText3.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrRichText3.SerializableRtfString = resources.GetString("xrRichText3.SerializableRtfString");
        xrRichText3.StylePriority.UsePadding = false;
        //
        // xrRichText2
        //
        xrRichText2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Rtf", "[Addition].[DescriptionRtf]") });
        resources.ApplyResources(xrRichText2, "xrRichText2");
        xrRichText2.Name = "xrRichText2";
        xrRichText2.Padding = new PaddingInfo(2F, 2F, 0F, 20F, 100F);
        xrRichText2.SerializableRtfString = resources.GetString("xrRichText2.SerializableRtfString");
        xrRichText2.StylePriority.UsePadding = false;
        //
        // xrRichText1
        //
        xrRichText1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Rtf", "[Addition].[Letter1]") });
        resources.ApplyResources(xrRichText1, "xrRichText1");
        xrRichText1.Name = "xrRichText1";
        xrRichText1.Padding = new PaddingInfo(2F, 2F, 0F, 20F, 100F);
        xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
        xrRichText1.StylePriority.UsePadding = false;
        //
        // labelDate
        //
        resources.ApplyResources(labelDate, "labelDate");
        labelDate.Multiline = true;
        labelDate.Name = "labelDate";
        labelDate.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        labelDate.StylePriority.UseTextAlignment = false;
        //
        // xrLabel2
        //
        xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[Number]+': '+[Addition].[Name]") });
        resources.ApplyResources(xrLabel2, "xrLabel2");
        xrLabel2.Multiline = true;
        xrLabel2.Name = "xrLabel2";
        xrLabel2.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel2.StylePriority.UseFont = false;
        xrLabel2.StylePriority.UseTextAlignment = false;
        //
        // xrPictureBox1
        //
        xrPictureBox1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "ImageSource", "[Company].[Logo]") });
        resources.ApplyResources(xrPictureBox1, "xrPictureBox1");
        xrPictureBox1.Name = "xrPictureBox1";
        xrPictureBox1.Sizing = ImageSizeMode.Squeeze;
        //
        // xrLabel1
        //
        xrLabel1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CustomerInfo]") });
        resources.ApplyResources(xrLabel1, "xrLabel1");
        xrLabel1.Multiline = true;
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        //
        // objectDataSource1
        //
        objectDataSource1.DataSource = typeof(AdditionReport);
        objectDataSource1.Name = "objectDataSource1";
        //
        // Simple
        //
        Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail });
        ComponentStorage.AddRange(new IComponent[] { objectDataSource1 });
        DataSource = objectDataSource1;
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((ISupportInitialize)xrRichText3).EndInit();
        ((ISupportInitialize)xrRichText2).EndInit();
        ((ISupportInitialize)xrRichText1).EndInit();
        ((ISupportInitialize)objectDataSource1).EndInit();
        ((ISupportInitialize)this).EndInit();
    }
}
