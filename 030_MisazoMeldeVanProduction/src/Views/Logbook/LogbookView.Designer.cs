namespace Misazo.MeldeVan.Production.Views.Logbook;

partial class LogbookView
{
    private System.ComponentModel.IContainer components = null;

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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(LogbookView));
        grdcLogbook = new DevExpress.XtraGrid.GridControl();
        bindSrcLogbook = new System.Windows.Forms.BindingSource(components);
        grdvLogbook = new Misazo.MeldeVan.Controls.GridView();
        colLogDate = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditLogDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        colWeatherDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditWeatherDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
        colActivities = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditActivities = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
        labelControl7 = new DevExpress.XtraEditors.LabelControl();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        editWeatherDescription = new DevExpress.XtraEditors.MemoEdit();
        editRainFall = new DevExpress.XtraEditors.TextEdit();
        editTemperature1 = new DevExpress.XtraEditors.TextEdit();
        editTemperature2 = new DevExpress.XtraEditors.TextEdit();
        editTemperature3 = new DevExpress.XtraEditors.TextEdit();
        editSnow1cm = new DevExpress.XtraEditors.TextEdit();
        editSnow2cm = new DevExpress.XtraEditors.TextEdit();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar2 = new DevExpress.XtraBars.Bar();
        btnPrint = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        groupChat = new DevExpress.XtraEditors.GroupControl();
        ((System.ComponentModel.ISupportInitialize)grdcLogbook).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcLogbook).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvLogbook).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditLogDate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditLogDate.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditWeatherDescription).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditActivities).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)editWeatherDescription.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editRainFall.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editTemperature1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editTemperature2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editTemperature3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editSnow1cm.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editSnow2cm.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        dockPanel1.SuspendLayout();
        dockPanel1_Container.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)groupChat).BeginInit();
        SuspendLayout();
        // 
        // grdcLogbook
        // 
        grdcLogbook.DataSource = bindSrcLogbook;
        resources.ApplyResources(grdcLogbook, "grdcLogbook");
        grdcLogbook.MainView = grdvLogbook;
        grdcLogbook.Name = "grdcLogbook";
        grdcLogbook.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { rpiEditLogDate, rpiEditWeatherDescription, rpiEditActivities });
        grdcLogbook.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvLogbook });
        // 
        // bindSrcLogbook
        // 
        bindSrcLogbook.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Logbook);
        // 
        // grdvLogbook
        // 
        grdvLogbook.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colLogDate, colWeatherDescription, colActivities });
        grdvLogbook.GridControl = grdcLogbook;
        grdvLogbook.Name = "grdvLogbook";
        grdvLogbook.OptionsSelection.MultiSelect = true;
        grdvLogbook.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        grdvLogbook.OptionsView.ShowDetailButtons = false;
        grdvLogbook.OptionsView.ShowGroupPanel = false;
        // 
        // colLogDate
        // 
        resources.ApplyResources(colLogDate, "colLogDate");
        colLogDate.ColumnEdit = rpiEditLogDate;
        colLogDate.FieldName = "LogDate";
        colLogDate.Name = "colLogDate";
        // 
        // rpiEditLogDate
        // 
        resources.ApplyResources(rpiEditLogDate, "rpiEditLogDate");
        rpiEditLogDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditLogDate.Buttons")) });
        rpiEditLogDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        rpiEditLogDate.Name = "rpiEditLogDate";
        // 
        // colWeatherDescription
        // 
        resources.ApplyResources(colWeatherDescription, "colWeatherDescription");
        colWeatherDescription.ColumnEdit = rpiEditWeatherDescription;
        colWeatherDescription.FieldName = "WeatherDescription";
        colWeatherDescription.Name = "colWeatherDescription";
        // 
        // rpiEditWeatherDescription
        // 
        resources.ApplyResources(rpiEditWeatherDescription, "rpiEditWeatherDescription");
        rpiEditWeatherDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditWeatherDescription.Buttons")) });
        rpiEditWeatherDescription.Name = "rpiEditWeatherDescription";
        rpiEditWeatherDescription.ShowIcon = false;
        // 
        // colActivities
        // 
        resources.ApplyResources(colActivities, "colActivities");
        colActivities.ColumnEdit = rpiEditActivities;
        colActivities.FieldName = "Activities";
        colActivities.Name = "colActivities";
        colActivities.OptionsColumn.ReadOnly = true;
        // 
        // rpiEditActivities
        // 
        rpiEditActivities.AllowFocused = false;
        resources.ApplyResources(rpiEditActivities, "rpiEditActivities");
        rpiEditActivities.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditActivities.Buttons")) });
        rpiEditActivities.Name = "rpiEditActivities";
        rpiEditActivities.ReadOnly = true;
        rpiEditActivities.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        rpiEditActivities.ShowIcon = false;
        rpiEditActivities.PopupButtonsCreating += rpiEditActivities_PopupButtonsCreating;
        // 
        // labelControl7
        // 
        resources.ApplyResources(labelControl7, "labelControl7");
        labelControl7.Name = "labelControl7";
        labelControl7.StyleController = layoutControl1;
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(labelControl7);
        layoutControl1.Controls.Add(editWeatherDescription);
        layoutControl1.Controls.Add(editRainFall);
        layoutControl1.Controls.Add(editTemperature1);
        layoutControl1.Controls.Add(editTemperature2);
        layoutControl1.Controls.Add(editTemperature3);
        layoutControl1.Controls.Add(editSnow1cm);
        layoutControl1.Controls.Add(editSnow2cm);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        // 
        // editWeatherDescription
        // 
        resources.ApplyResources(editWeatherDescription, "editWeatherDescription");
        editWeatherDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcLogbook, "WeatherDescription", true));
        editWeatherDescription.Name = "editWeatherDescription";
        editWeatherDescription.StyleController = layoutControl1;
        // 
        // editRainFall
        // 
        editRainFall.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcLogbook, "RainFall", true));
        resources.ApplyResources(editRainFall, "editRainFall");
        editRainFall.Name = "editRainFall";
        editRainFall.Properties.Appearance.Options.UseTextOptions = true;
        editRainFall.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        editRainFall.StyleController = layoutControl1;
        // 
        // editTemperature1
        // 
        editTemperature1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcLogbook, "Temperature1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
        resources.ApplyResources(editTemperature1, "editTemperature1");
        editTemperature1.Name = "editTemperature1";
        editTemperature1.Properties.Appearance.Options.UseTextOptions = true;
        editTemperature1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        editTemperature1.Properties.DisplayFormat.FormatString = "f1";
        editTemperature1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        editTemperature1.Properties.Mask.EditMask = resources.GetString("editTemperature1.Properties.Mask.EditMask");
        editTemperature1.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("editTemperature1.Properties.Mask.MaskType");
        editTemperature1.StyleController = layoutControl1;
        // 
        // editTemperature2
        // 
        editTemperature2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcLogbook, "Temperature2", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
        resources.ApplyResources(editTemperature2, "editTemperature2");
        editTemperature2.Name = "editTemperature2";
        editTemperature2.Properties.Appearance.Options.UseTextOptions = true;
        editTemperature2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        editTemperature2.Properties.DisplayFormat.FormatString = "f1";
        editTemperature2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        editTemperature2.Properties.Mask.EditMask = resources.GetString("editTemperature2.Properties.Mask.EditMask");
        editTemperature2.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("editTemperature2.Properties.Mask.MaskType");
        editTemperature2.StyleController = layoutControl1;
        // 
        // editTemperature3
        // 
        editTemperature3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcLogbook, "Temperature3", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
        resources.ApplyResources(editTemperature3, "editTemperature3");
        editTemperature3.Name = "editTemperature3";
        editTemperature3.Properties.Appearance.Options.UseTextOptions = true;
        editTemperature3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        editTemperature3.Properties.DisplayFormat.FormatString = "f1";
        editTemperature3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        editTemperature3.Properties.Mask.EditMask = resources.GetString("editTemperature3.Properties.Mask.EditMask");
        editTemperature3.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("editTemperature3.Properties.Mask.MaskType");
        editTemperature3.StyleController = layoutControl1;
        // 
        // editSnow1cm
        // 
        editSnow1cm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcLogbook, "Snow1cm", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
        resources.ApplyResources(editSnow1cm, "editSnow1cm");
        editSnow1cm.Name = "editSnow1cm";
        editSnow1cm.Properties.Appearance.Options.UseTextOptions = true;
        editSnow1cm.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        editSnow1cm.Properties.DisplayFormat.FormatString = "f1";
        editSnow1cm.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        editSnow1cm.Properties.Mask.EditMask = resources.GetString("editSnow1cm.Properties.Mask.EditMask");
        editSnow1cm.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("editSnow1cm.Properties.Mask.MaskType");
        editSnow1cm.StyleController = layoutControl1;
        // 
        // editSnow2cm
        // 
        editSnow2cm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcLogbook, "Snow2cm", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
        resources.ApplyResources(editSnow2cm, "editSnow2cm");
        editSnow2cm.Name = "editSnow2cm";
        editSnow2cm.Properties.Appearance.Options.UseTextOptions = true;
        editSnow2cm.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        editSnow2cm.Properties.DisplayFormat.FormatString = "f1";
        editSnow2cm.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        editSnow2cm.Properties.Mask.EditMask = resources.GetString("editSnow2cm.Properties.Mask.EditMask");
        editSnow2cm.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("editSnow2cm.Properties.Mask.MaskType");
        editSnow2cm.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8 });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new System.Drawing.Size(293, 272);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = editRainFall;
        layoutControlItem1.Location = new System.Drawing.Point(0, 96);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem1.Size = new System.Drawing.Size(273, 26);
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = editTemperature1;
        layoutControlItem2.Location = new System.Drawing.Point(0, 122);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem2.Size = new System.Drawing.Size(273, 26);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextSize = new System.Drawing.Size(93, 13);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = editTemperature2;
        layoutControlItem3.Location = new System.Drawing.Point(0, 148);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem3.Size = new System.Drawing.Size(273, 26);
        resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
        layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = editTemperature3;
        layoutControlItem4.Location = new System.Drawing.Point(0, 174);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem4.Size = new System.Drawing.Size(273, 26);
        resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
        layoutControlItem4.TextSize = new System.Drawing.Size(93, 13);
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = editSnow1cm;
        layoutControlItem5.Location = new System.Drawing.Point(0, 200);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem5.Size = new System.Drawing.Size(273, 26);
        resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
        layoutControlItem5.TextSize = new System.Drawing.Size(93, 13);
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = editSnow2cm;
        layoutControlItem6.Location = new System.Drawing.Point(0, 226);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem6.Size = new System.Drawing.Size(273, 26);
        resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
        layoutControlItem6.TextSize = new System.Drawing.Size(93, 13);
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = editWeatherDescription;
        layoutControlItem7.Location = new System.Drawing.Point(0, 19);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem7.Size = new System.Drawing.Size(273, 77);
        layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem7.TextVisible = false;
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = labelControl7;
        layoutControlItem8.Location = new System.Drawing.Point(0, 0);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem8.Size = new System.Drawing.Size(273, 19);
        layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem8.TextVisible = false;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.DockManager = dockManager1;
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnPrint, barButtonItem1 });
        barManager1.MainMenu = bar2;
        barManager1.MaxItemId = 4;
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.MultiLine = true;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // btnPrint
        // 
        resources.ApplyResources(btnPrint, "btnPrint");
        btnPrint.Id = 0;
        btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.Image");
        btnPrint.Name = "btnPrint";
        // 
        // barButtonItem1
        // 
        barButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        resources.ApplyResources(barButtonItem1, "barButtonItem1");
        barButtonItem1.Id = 1;
        barButtonItem1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem1.ImageOptions.Image");
        barButtonItem1.Name = "barButtonItem1";
        barButtonItem1.ItemClick += barButtonItem1_ItemClick;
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
        // dockManager1
        // 
        dockManager1.Form = this;
        dockManager1.MenuManager = barManager1;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
        dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl" });
        // 
        // dockPanel1
        // 
        dockPanel1.Controls.Add(dockPanel1_Container);
        dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        dockPanel1.ID = new System.Guid("952ec1ea-f07f-40c8-9ee4-6e16a7956672");
        resources.ApplyResources(dockPanel1, "dockPanel1");
        dockPanel1.Name = "dockPanel1";
        dockPanel1.Options.ShowCloseButton = false;
        dockPanel1.OriginalSize = new System.Drawing.Size(300, 200);
        // 
        // dockPanel1_Container
        // 
        dockPanel1_Container.Controls.Add(layoutControl1);
        dockPanel1_Container.Controls.Add(groupChat);
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // groupChat
        // 
        resources.ApplyResources(groupChat, "groupChat");
        groupChat.Name = "groupChat";
        // 
        // LogbookView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(grdcLogbook);
        Controls.Add(dockPanel1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "LogbookView";
        ((System.ComponentModel.ISupportInitialize)grdcLogbook).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcLogbook).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvLogbook).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditLogDate.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditLogDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditWeatherDescription).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditActivities).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)editWeatherDescription.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editRainFall.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editTemperature1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editTemperature2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editTemperature3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editSnow1cm.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editSnow2cm.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        dockPanel1.ResumeLayout(false);
        dockPanel1_Container.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)groupChat).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private DevExpress.XtraGrid.GridControl grdcLogbook;
    private System.Windows.Forms.BindingSource bindSrcLogbook;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.MemoEdit editWeatherDescription;
    private DevExpress.XtraEditors.TextEdit editSnow2cm;
    private DevExpress.XtraEditors.TextEdit editSnow1cm;
    private DevExpress.XtraEditors.TextEdit editTemperature3;
    private DevExpress.XtraEditors.TextEdit editTemperature2;
    private DevExpress.XtraEditors.TextEdit editTemperature1;
    private DevExpress.XtraEditors.TextEdit editRainFall;
    private DevExpress.XtraGrid.Columns.GridColumn colLogDate;
    private DevExpress.XtraGrid.Columns.GridColumn colWeatherDescription;
    private DevExpress.XtraGrid.Columns.GridColumn colActivities;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiEditLogDate;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiEditWeatherDescription;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiEditActivities;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem btnPrint;
    private DevExpress.XtraBars.BarButtonItem barButtonItem1;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraEditors.GroupControl groupChat;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private Misazo.MeldeVan.Controls.GridView grdvLogbook;
}
