namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral
{
    partial class Ns8416GeneralView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(Ns8416GeneralView));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            luAddGroups = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcAddition = new System.Windows.Forms.BindingSource(components);
            bindSrcAdditionGrop = new System.Windows.Forms.BindingSource(components);
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            prevVersions = new DevExpress.XtraEditors.LabelControl();
            nextVersions = new DevExpress.XtraEditors.LabelControl();
            checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            bindSrcAdditionNs8416 = new System.Windows.Forms.BindingSource(components);
            rgCostSpec = new DevExpress.XtraEditors.RadioGroup();
            richDescriptionText = new Misazo.MeldeVan.Controls.RichEditControlEx();
            bindSrcDescriptionText = new System.Windows.Forms.BindingSource(components);
            chkUnknownChanged = new DevExpress.XtraEditors.CheckEdit();
            textEdit4 = new DevExpress.XtraEditors.TextEdit();
            checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            lookUpEdit1 = new Misazo.MeldeVan.Module.Controls2.LookUpWorker();
            rgPriceChange = new DevExpress.XtraEditors.RadioGroup();
            checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            rgReason = new DevExpress.XtraEditors.RadioGroup();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            groupVersions = new DevExpress.XtraLayout.LayoutControlGroup();
            itemPrevVersions = new DevExpress.XtraLayout.LayoutControlItem();
            itemNextVersions = new DevExpress.XtraLayout.LayoutControlItem();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            notesPanel = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            ((System.ComponentModel.ISupportInitialize)luAddGroups.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAddition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionGrop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionNs8416).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgCostSpec.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcDescriptionText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkUnknownChanged.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgPriceChange.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgReason.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupVersions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemPrevVersions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemNextVersions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
            hideContainerRight.SuspendLayout();
            notesPanel.SuspendLayout();
            SuspendLayout();
            // 
            // luAddGroups
            // 
            luAddGroups.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "AdditionGroupId", true));
            resources.ApplyResources(luAddGroups, "luAddGroups");
            luAddGroups.Name = "luAddGroups";
            luAddGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons")),
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons1"), resources.GetString("luAddGroups.Properties.Buttons2"), (int)resources.GetObject("luAddGroups.Properties.Buttons3"), (bool)resources.GetObject("luAddGroups.Properties.Buttons4"), (bool)resources.GetObject("luAddGroups.Properties.Buttons5"), (bool)resources.GetObject("luAddGroups.Properties.Buttons6"), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("luAddGroups.Properties.Buttons7"), resources.GetString("luAddGroups.Properties.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons9"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons10")),
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons11"), resources.GetString("luAddGroups.Properties.Buttons12"), (int)resources.GetObject("luAddGroups.Properties.Buttons13"), (bool)resources.GetObject("luAddGroups.Properties.Buttons14"), (bool)resources.GetObject("luAddGroups.Properties.Buttons15"), (bool)resources.GetObject("luAddGroups.Properties.Buttons16"), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("luAddGroups.Properties.Buttons17"), resources.GetString("luAddGroups.Properties.Buttons18"), (DevExpress.Utils.SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons19"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons20"))});
            luAddGroups.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luAddGroups.Properties.Columns"), resources.GetString("luAddGroups.Properties.Columns1"), (int)resources.GetObject("luAddGroups.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("luAddGroups.Properties.Columns3"), resources.GetString("luAddGroups.Properties.Columns4"), (bool)resources.GetObject("luAddGroups.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("luAddGroups.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("luAddGroups.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("luAddGroups.Properties.Columns8"))});
            luAddGroups.Properties.DataSource = bindSrcAdditionGrop;
            luAddGroups.Properties.DisplayMember = "Name";
            luAddGroups.Properties.ValueMember = "Id";
            luAddGroups.StyleController = layoutControl1;
            // 
            // bindSrcAddition
            // 
            bindSrcAddition.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Addition);
            // 
            // bindSrcAdditionGrop
            // 
            bindSrcAdditionGrop.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.AdditionGroup);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(prevVersions);
            layoutControl1.Controls.Add(nextVersions);
            layoutControl1.Controls.Add(checkEdit3);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(luAddGroups);
            layoutControl1.Controls.Add(dateEdit1);
            layoutControl1.Controls.Add(rgCostSpec);
            layoutControl1.Controls.Add(richDescriptionText);
            layoutControl1.Controls.Add(chkUnknownChanged);
            layoutControl1.Controls.Add(textEdit4);
            layoutControl1.Controls.Add(checkEdit5);
            layoutControl1.Controls.Add(dateEdit2);
            layoutControl1.Controls.Add(lookUpEdit1);
            layoutControl1.Controls.Add(rgPriceChange);
            layoutControl1.Controls.Add(checkEdit2);
            layoutControl1.Controls.Add(textEdit3);
            layoutControl1.Controls.Add(textEdit2);
            layoutControl1.Controls.Add(rgReason);
            layoutControl1.Controls.Add(checkEdit1);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(181, 200, 650, 400);
            layoutControl1.Root = layoutControlGroup1;
            // 
            // prevVersions
            // 
            resources.ApplyResources(prevVersions, "prevVersions");
            prevVersions.Name = "prevVersions";
            prevVersions.StyleController = layoutControl1;
            // 
            // nextVersions
            // 
            resources.ApplyResources(nextVersions, "nextVersions");
            nextVersions.Name = "nextVersions";
            nextVersions.StyleController = layoutControl1;
            // 
            // checkEdit3
            // 
            checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "IsWarned", true));
            resources.ApplyResources(checkEdit3, "checkEdit3");
            checkEdit3.Name = "checkEdit3";
            checkEdit3.Properties.Appearance.Options.UseTextOptions = true;
            checkEdit3.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            checkEdit3.StyleController = layoutControl1;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            labelControl1.StyleController = layoutControl1;
            // 
            // dateEdit1
            // 
            dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "AnswerDeadlineDate", true));
            resources.ApplyResources(dateEdit1, "dateEdit1");
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateEdit1.Properties.Buttons"))});
            dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            dateEdit1.StyleController = layoutControl1;
            // 
            // bindSrcAdditionNs8416
            // 
            bindSrcAdditionNs8416.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.AdditionNs);
            // 
            // rgCostSpec
            // 
            resources.ApplyResources(rgCostSpec, "rgCostSpec");
            rgCostSpec.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "AdditionCostSpecification", true));
            rgCostSpec.Name = "rgCostSpec";
            rgCostSpec.Properties.AllowMouseWheel = false;
            rgCostSpec.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rgCostSpec.Properties.Appearance.Options.UseBackColor = true;
            rgCostSpec.Properties.Appearance.Options.UseTextOptions = true;
            rgCostSpec.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            rgCostSpec.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rgCostSpec.Properties.Columns = 1;
            rgCostSpec.StyleController = layoutControl1;
            // 
            // richDescriptionText
            // 
            richDescriptionText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            resources.ApplyResources(richDescriptionText, "richDescriptionText");
            richDescriptionText.Appearance.Text.Font = (System.Drawing.Font)resources.GetObject("richDescriptionText.Appearance.Text.Font");
            richDescriptionText.Appearance.Text.ForeColor = System.Drawing.Color.Black;
            richDescriptionText.Appearance.Text.Options.UseFont = true;
            richDescriptionText.Appearance.Text.Options.UseForeColor = true;
            richDescriptionText.DataBindings.Add(new System.Windows.Forms.Binding("RtfText", bindSrcDescriptionText, "Rtf", true));
            richDescriptionText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            richDescriptionText.Modified = true;
            richDescriptionText.Name = "richDescriptionText";
            richDescriptionText.Options.Export.Rtf.ExportTheme = false;
            richDescriptionText.Title = null;
            // 
            // bindSrcDescriptionText
            // 
            bindSrcDescriptionText.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Text);
            // 
            // chkUnknownChanged
            // 
            resources.ApplyResources(chkUnknownChanged, "chkUnknownChanged");
            chkUnknownChanged.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "IsUnknownChanged", true));
            chkUnknownChanged.Name = "chkUnknownChanged";
            chkUnknownChanged.Properties.Caption = resources.GetString("chkUnknownChanged.Properties.Caption");
            chkUnknownChanged.StyleController = layoutControl1;
            // 
            // textEdit4
            // 
            resources.ApplyResources(textEdit4, "textEdit4");
            textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "Reference", true));
            textEdit4.Name = "textEdit4";
            textEdit4.StyleController = layoutControl1;
            // 
            // checkEdit5
            // 
            resources.ApplyResources(checkEdit5, "checkEdit5");
            checkEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "IsUnitPriceChanged", true));
            checkEdit5.Name = "checkEdit5";
            checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
            checkEdit5.StyleController = layoutControl1;
            // 
            // dateEdit2
            // 
            dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "WarningDate", true));
            resources.ApplyResources(dateEdit2, "dateEdit2");
            dateEdit2.Name = "dateEdit2";
            dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateEdit2.Properties.Buttons"))});
            dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            dateEdit2.StyleController = layoutControl1;
            // 
            // lookUpEdit1
            // 
            lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "WorkerId", true));
            resources.ApplyResources(lookUpEdit1, "lookUpEdit1");
            lookUpEdit1.Name = "lookUpEdit1";
            lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpEdit1.Properties.Buttons"))});
            lookUpEdit1.StyleController = layoutControl1;
            // 
            // rgPriceChange
            // 
            resources.ApplyResources(rgPriceChange, "rgPriceChange");
            rgPriceChange.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "AdditionPriceChange", true));
            rgPriceChange.Name = "rgPriceChange";
            rgPriceChange.Properties.AllowMouseWheel = false;
            rgPriceChange.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rgPriceChange.Properties.Appearance.Options.UseBackColor = true;
            rgPriceChange.Properties.Appearance.Options.UseTextOptions = true;
            rgPriceChange.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            rgPriceChange.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rgPriceChange.Properties.Columns = 1;
            rgPriceChange.StyleController = layoutControl1;
            // 
            // checkEdit2
            // 
            resources.ApplyResources(checkEdit2, "checkEdit2");
            checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "IsDeadlineChanged", true));
            checkEdit2.Name = "checkEdit2";
            checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            checkEdit2.StyleController = layoutControl1;
            checkEdit2.CheckedChanged += checkEdit2_CheckedChanged;
            // 
            // textEdit3
            // 
            textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "OfferActualPeriod", true));
            resources.ApplyResources(textEdit3, "textEdit3");
            textEdit3.Name = "textEdit3";
            textEdit3.StyleController = layoutControl1;
            // 
            // textEdit2
            // 
            resources.ApplyResources(textEdit2, "textEdit2");
            textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "DeadlineDelayReason", true));
            textEdit2.Name = "textEdit2";
            textEdit2.StyleController = layoutControl1;
            // 
            // rgReason
            // 
            resources.ApplyResources(rgReason, "rgReason");
            rgReason.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "AdditionReason", true));
            rgReason.Name = "rgReason";
            rgReason.Properties.AllowMouseWheel = false;
            rgReason.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rgReason.Properties.Appearance.Options.UseBackColor = true;
            rgReason.Properties.Appearance.Options.UseTextOptions = true;
            rgReason.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            rgReason.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rgReason.Properties.Columns = 1;
            rgReason.StyleController = layoutControl1;
            // 
            // checkEdit1
            // 
            resources.ApplyResources(checkEdit1, "checkEdit1");
            checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8416, "IsPriceChanged", true));
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            checkEdit1.StyleController = layoutControl1;
            checkEdit1.CheckedChanged += checkEdit1_CheckedChanged;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlGroup4,
                layoutControlGroup5,
                layoutControlGroup6,
                layoutControlGroup7,
                layoutControlGroup8,
                layoutControlGroup2,
                groupVersions});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlGroup1.Size = new System.Drawing.Size(771, 1052);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem7,
                layoutControlItem9,
                simpleLabelItem1});
            layoutControlGroup4.Location = new System.Drawing.Point(0, 79);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(763, 310);
            resources.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = rgReason;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(739, 44);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = richDescriptionText;
            layoutControlItem9.Location = new System.Drawing.Point(0, 61);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(739, 204);
            layoutControlItem9.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.Location = new System.Drawing.Point(0, 44);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new System.Drawing.Size(739, 17);
            resources.ApplyResources(simpleLabelItem1, "simpleLabelItem1");
            simpleLabelItem1.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem10,
                layoutControlItem11,
                layoutControlItem12,
                layoutControlItem5,
                layoutControlItem6,
                layoutControlItem13,
                layoutControlItem14});
            layoutControlGroup5.Location = new System.Drawing.Point(0, 389);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Size = new System.Drawing.Size(763, 233);
            resources.ApplyResources(layoutControlGroup5, "layoutControlGroup5");
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = checkEdit1;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(739, 24);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = rgPriceChange;
            layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            layoutControlItem11.Size = new System.Drawing.Size(739, 44);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = checkEdit2;
            layoutControlItem12.Location = new System.Drawing.Point(0, 68);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(739, 24);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit2;
            layoutControlItem5.Location = new System.Drawing.Point(0, 92);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            layoutControlItem5.Size = new System.Drawing.Size(739, 24);
            resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
            layoutControlItem5.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit3;
            layoutControlItem6.Location = new System.Drawing.Point(0, 116);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            layoutControlItem6.Size = new System.Drawing.Size(739, 24);
            resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
            layoutControlItem6.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = checkEdit5;
            layoutControlItem13.Location = new System.Drawing.Point(0, 140);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(739, 24);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = chkUnknownChanged;
            layoutControlItem14.Location = new System.Drawing.Point(0, 164);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(739, 24);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem15});
            layoutControlGroup6.Location = new System.Drawing.Point(0, 622);
            layoutControlGroup6.Name = "layoutControlGroup6";
            layoutControlGroup6.Size = new System.Drawing.Size(763, 89);
            resources.ApplyResources(layoutControlGroup6, "layoutControlGroup6");
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = rgCostSpec;
            layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(739, 44);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem16,
                layoutControlItem17});
            layoutControlGroup7.Location = new System.Drawing.Point(0, 711);
            layoutControlGroup7.Name = "layoutControlGroup7";
            layoutControlGroup7.Size = new System.Drawing.Size(763, 112);
            resources.ApplyResources(layoutControlGroup7, "layoutControlGroup7");
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = dateEdit1;
            layoutControlItem16.Location = new System.Drawing.Point(0, 43);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(739, 24);
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = labelControl1;
            layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(739, 43);
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem1});
            layoutControlGroup8.Location = new System.Drawing.Point(0, 903);
            layoutControlGroup8.Name = "layoutControlGroup8";
            layoutControlGroup8.Size = new System.Drawing.Size(763, 141);
            resources.ApplyResources(layoutControlGroup8, "layoutControlGroup8");
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = lookUpEdit1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(739, 24);
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = dateEdit2;
            layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(739, 24);
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit4;
            layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(739, 24);
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = luAddGroups;
            layoutControlItem1.Location = new System.Drawing.Point(0, 72);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(739, 24);
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem8});
            layoutControlGroup2.Location = new System.Drawing.Point(0, 823);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(763, 80);
            resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = checkEdit3;
            layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            layoutControlItem8.MaxSize = new System.Drawing.Size(700, 0);
            layoutControlItem8.MinSize = new System.Drawing.Size(1, 35);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(739, 35);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextVisible = false;
            // 
            // groupVersions
            // 
            groupVersions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                itemPrevVersions,
                itemNextVersions});
            groupVersions.Location = new System.Drawing.Point(0, 0);
            groupVersions.Name = "groupVersions";
            groupVersions.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            groupVersions.Size = new System.Drawing.Size(763, 79);
            resources.ApplyResources(groupVersions, "groupVersions");
            // 
            // itemPrevVersions
            // 
            itemPrevVersions.Control = prevVersions;
            itemPrevVersions.Location = new System.Drawing.Point(0, 0);
            itemPrevVersions.Name = "itemPrevVersions";
            itemPrevVersions.Size = new System.Drawing.Size(739, 17);
            resources.ApplyResources(itemPrevVersions, "itemPrevVersions");
            itemPrevVersions.TextSize = new System.Drawing.Size(88, 13);
            // 
            // itemNextVersions
            // 
            itemNextVersions.Control = nextVersions;
            itemNextVersions.Location = new System.Drawing.Point(0, 17);
            itemNextVersions.Name = "itemNextVersions";
            itemNextVersions.Size = new System.Drawing.Size(739, 17);
            resources.ApplyResources(itemNextVersions, "itemNextVersions");
            itemNextVersions.TextSize = new System.Drawing.Size(88, 13);
            // 
            // dockManager1
            // 
            dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
                hideContainerRight});
            dockManager1.Form = this;
            dockManager1.TopZIndexControls.AddRange(new string[] {
                "DevExpress.XtraBars.BarDockControl",
                "DevExpress.XtraBars.StandaloneBarDockControl",
                "System.Windows.Forms.StatusBar",
                "System.Windows.Forms.MenuStrip",
                "System.Windows.Forms.StatusStrip",
                "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonControl",
                "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
                "DevExpress.XtraBars.Navigation.TileNavPane",
                "DevExpress.XtraBars.TabFormControl"});
            // 
            // hideContainerRight
            // 
            hideContainerRight.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            hideContainerRight.Controls.Add(notesPanel);
            resources.ApplyResources(hideContainerRight, "hideContainerRight");
            hideContainerRight.Name = "hideContainerRight";
            // 
            // notesPanel
            // 
            notesPanel.Controls.Add(dockPanel1_Container);
            notesPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            notesPanel.ID = new System.Guid("4c81c74d-ce01-499e-a199-5004305d766e");
            resources.ApplyResources(notesPanel, "notesPanel");
            notesPanel.Name = "notesPanel";
            notesPanel.OriginalSize = new System.Drawing.Size(290, 200);
            notesPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            notesPanel.SavedIndex = 0;
            notesPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
            dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // Ns8416GeneralView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(hideContainerRight);
            Name = "Ns8416GeneralView";
            ((System.ComponentModel.ISupportInitialize)luAddGroups.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAddition).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionGrop).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionNs8416).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgCostSpec.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcDescriptionText).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkUnknownChanged.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgPriceChange.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgReason.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupVersions).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemPrevVersions).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemNextVersions).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
            hideContainerRight.ResumeLayout(false);
            notesPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup rgReason;
        private Misazo.MeldeVan.Controls.RichEditControlEx richDescriptionText;
        private DevExpress.XtraEditors.RadioGroup rgPriceChange;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.RadioGroup rgCostSpec;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit chkUnknownChanged;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private Misazo.MeldeVan.Module.Controls2.LookUpWorker lookUpEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private System.Windows.Forms.BindingSource bindSrcAddition;
        private System.Windows.Forms.BindingSource bindSrcAdditionNs8416;
        private System.Windows.Forms.BindingSource bindSrcDescriptionText;
        private DevExpress.XtraEditors.LookUpEdit luAddGroups;
        private System.Windows.Forms.BindingSource bindSrcAdditionGrop;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel notesPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.LabelControl prevVersions;
        private DevExpress.XtraEditors.LabelControl nextVersions;
        private DevExpress.XtraLayout.LayoutControlGroup groupVersions;
        private DevExpress.XtraLayout.LayoutControlItem itemPrevVersions;
        private DevExpress.XtraLayout.LayoutControlItem itemNextVersions;
    }
}
