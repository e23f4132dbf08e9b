/*
 * Lays out the request trace view. A read-only grid, bound through a binding source typed to
 * RequestMessage, shows type, request, duration, completion and error columns. A top tool bar
 * holds a trace toggle, a clear button and an export button. The toggle starts checked, and the
 * buttons and the duration text formatting are wired to handlers in the view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.MediatorMessaging.Models;

namespace Misazo.MeldeVan.Module.Views.MediatorMessaging;

partial class MediatorMessagingView : IView
{
    #region Designer generated code

    private IContainer components = null;
    private BindingSource bindSrcRequestMessage;
    private GridControl grdcRequestMessage;
    private GridView grdvRequestMessage;
    private GridColumn colType;
    private GridColumn colRequest;
    private GridColumn colDuration;
    private BarManager barManager1;
    private Bar bar2;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    /// <summary>
    /// Starts checked; the view reads its state back through Toggle.
    /// </summary>
    private BarToggleSwitchItem btnTrace;
    private BarButtonItem btnClear;
    private BarButtonItem btnExport;
    private GridColumn colCompleted;
    private GridColumn colError;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The binding source and the bar manager are created with the components container, so
        // disposing the container here releases them too.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        LocalizedComponentResourceManager? resources = new LocalizedComponentResourceManager(typeof(MediatorMessagingView));
        bindSrcRequestMessage = new BindingSource(components);
        grdcRequestMessage = new GridControl();
        grdvRequestMessage = new GridView();
        colType = new GridColumn();
        colRequest = new GridColumn();
        colDuration = new GridColumn();
        colCompleted = new GridColumn();
        colError = new GridColumn();
        barManager1 = new BarManager(components);
        bar2 = new Bar();
        btnTrace = new BarToggleSwitchItem();
        btnClear = new BarButtonItem();
        btnExport = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        ((ISupportInitialize)bindSrcRequestMessage).BeginInit();
        ((ISupportInitialize)grdcRequestMessage).BeginInit();
        ((ISupportInitialize)grdvRequestMessage).BeginInit();
        ((ISupportInitialize)barManager1).BeginInit();
        SuspendLayout();
        // 
        // bindSrcRequestMessage
        // 
        bindSrcRequestMessage.DataSource = typeof(RequestMessage);
        // 
        // grdcRequestMessage
        // 
        grdcRequestMessage.DataSource = bindSrcRequestMessage;
        resources.ApplyResources(grdcRequestMessage, "grdcRequestMessage");
        grdcRequestMessage.MainView = grdvRequestMessage;
        grdcRequestMessage.Name = "grdcRequestMessage";
        grdcRequestMessage.ViewCollection.AddRange(new BaseView[] { grdvRequestMessage });
        // 
        // grdvRequestMessage
        // 
        grdvRequestMessage.Columns.AddRange(new GridColumn[] { colType, colRequest, colDuration, colCompleted, colError });
        grdvRequestMessage.GridControl = grdcRequestMessage;
        grdvRequestMessage.Name = "grdvRequestMessage";
        grdvRequestMessage.OptionsBehavior.Editable = false;
        grdvRequestMessage.OptionsView.ShowGroupPanel = false;
        grdvRequestMessage.CustomColumnDisplayText += grdvRequestMessage_CustomColumnDisplayText;
        // 
        // colType
        // 
        resources.ApplyResources(colType, "colType");
        colType.FieldName = "Type";
        colType.Name = "colType";
        colType.OptionsColumn.ReadOnly = true;
        // 
        // colRequest
        // 
        resources.ApplyResources(colRequest, "colRequest");
        colRequest.FieldName = "Request";
        colRequest.Name = "colRequest";
        colRequest.OptionsColumn.ReadOnly = true;
        // 
        // colDuration
        // 
        resources.ApplyResources(colDuration, "colDuration");
        colDuration.FieldName = "Duration";
        colDuration.Name = "colDuration";
        colDuration.OptionsColumn.ReadOnly = true;
        // 
        // colCompleted
        // 
        resources.ApplyResources(colCompleted, "colCompleted");
        colCompleted.FieldName = "Completed";
        colCompleted.Name = "colCompleted";
        // 
        // colError
        // 
        resources.ApplyResources(colError, "colError");
        colError.FieldName = "ErrorMessage";
        colError.Name = "colError";
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[] { btnTrace, btnClear, btnExport });
        barManager1.MainMenu = bar2;
        barManager1.MaxItemId = 3;
        // 
        // bar2
        // 
        bar2.BarName = "Tools";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnTrace), new LinkPersistInfo(btnClear), new LinkPersistInfo(btnExport) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.RotateWhenVertical = false;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // btnTrace
        // 
        btnTrace.BindableChecked = true;
        resources.ApplyResources(btnTrace, "btnTrace");
        btnTrace.Checked = true;
        btnTrace.Id = 0;
        btnTrace.Name = "btnTrace";
        // 
        // btnClear
        // 
        resources.ApplyResources(btnClear, "btnClear");
        btnClear.Id = 1;
        btnClear.Name = "btnClear";
        btnClear.ItemClick += btnClear_ItemClick;
        // 
        // btnExport
        // 
        resources.ApplyResources(btnExport, "btnExport");
        btnExport.Id = 2;
        btnExport.ImageOptions.Image = (Image)resources.GetObject("btnExport.ImageOptions.Image");
        btnExport.ImageOptions.LargeImage = (Image)resources.GetObject("btnExport.ImageOptions.LargeImage");
        btnExport.Name = "btnExport";
        btnExport.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        btnExport.ItemClick += btnExport_ItemClick;
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        resources.ApplyResources(barDockControlTop, "barDockControlTop");
        barDockControlTop.Manager = barManager1;
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
        barDockControlBottom.Manager = barManager1;
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
        barDockControlLeft.Manager = barManager1;
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        resources.ApplyResources(barDockControlRight, "barDockControlRight");
        barDockControlRight.Manager = barManager1;
        // 
        // MediatorMessagingView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(grdcRequestMessage);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "MediatorMessagingView";
        ((ISupportInitialize)bindSrcRequestMessage).EndInit();
        ((ISupportInitialize)grdcRequestMessage).EndInit();
        ((ISupportInitialize)grdvRequestMessage).EndInit();
        ((ISupportInitialize)barManager1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    #region Properties impl

    Size IView.Size
    {
        get => Size;
    }

    int IView.Width
    {
        get => Width;
        set => Width = value;
    }

    int IView.Height
    {
        get => Height;
        set => Height = value;
    }

    bool IView.IsViewReady
    {
        get => IsViewReady;
    }

    #endregion

    #region Methods impl

    void IView.CreateControl()
    {
        CreateControl();
    }

    void IView.DisposeWith(IDisposable[] disposables)
    {
        DisposeWith(disposables);
    }
    #endregion
}
