namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral {
    partial class Ns8415GeneralView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(Ns8415GeneralView));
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
            nextVersions = new DevExpress.XtraEditors.LabelControl();
            prevVersions = new DevExpress.XtraEditors.LabelControl();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            bindSrcAdditionNs8415 = new System.Windows.Forms.BindingSource(components);
            rgCostSpec = new DevExpress.XtraEditors.RadioGroup();
            richDescriptionText = new Misazo.MeldeVan.Controls.RichEditControlEx();
            bindSrcDescriptionText = new System.Windows.Forms.BindingSource(components);
            textEdit4 = new DevExpress.XtraEditors.TextEdit();
            dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            lookUpEdit1 = new Misazo.MeldeVan.Module.Controls2.LookUpWorker();
            checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
            rgPriceChange = new DevExpress.XtraEditors.RadioGroup();
            checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            rgReason = new DevExpress.XtraEditors.RadioGroup();
            checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            checkEditPriceAdjus = new DevExpress.XtraEditors.CheckEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            groupVersions = new DevExpress.XtraLayout.LayoutControlGroup();
            itemNextVersions = new DevExpress.XtraLayout.LayoutControlItem();
            itemPrevVersions = new DevExpress.XtraLayout.LayoutControlItem();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            notesPanel = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            ((System.ComponentModel.ISupportInitialize)luAddGroups.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAddition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionGrop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionNs8415).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgCostSpec.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcDescriptionText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgPriceChange.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgReason.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditPriceAdjus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupVersions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemNextVersions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemPrevVersions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
            hideContainerRight.SuspendLayout();
            notesPanel.SuspendLayout();
            SuspendLayout();
            // 
            // luAddGroups
            // 
            resources.ApplyResources(luAddGroups, "luAddGroups");
            luAddGroups.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "AdditionGroupId", true));
            luAddGroups.Name = "luAddGroups";
            luAddGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons")), new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons1"), resources.GetString("luAddGroups.Properties.Buttons2"), (int)resources.GetObject("luAddGroups.Properties.Buttons3"), (bool)resources.GetObject("luAddGroups.Properties.Buttons4"), (bool)resources.GetObject("luAddGroups.Properties.Buttons5"), (bool)resources.GetObject("luAddGroups.Properties.Buttons6"), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("luAddGroups.Properties.Buttons7"), resources.GetString("luAddGroups.Properties.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons9"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons10")), new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("luAddGroups.Properties.Buttons11"), resources.GetString("luAddGroups.Properties.Buttons12"), (int)resources.GetObject("luAddGroups.Properties.Buttons13"), (bool)resources.GetObject("luAddGroups.Properties.Buttons14"), (bool)resources.GetObject("luAddGroups.Properties.Buttons15"), (bool)resources.GetObject("luAddGroups.Properties.Buttons16"), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("luAddGroups.Properties.Buttons17"), resources.GetString("luAddGroups.Properties.Buttons18"), (DevExpress.Utils.SuperToolTip)resources.GetObject("luAddGroups.Properties.Buttons19"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("luAddGroups.Properties.Buttons20")) });
            luAddGroups.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luAddGroups.Properties.Columns"), resources.GetString("luAddGroups.Properties.Columns1"), (int)resources.GetObject("luAddGroups.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("luAddGroups.Properties.Columns3"), resources.GetString("luAddGroups.Properties.Columns4"), (bool)resources.GetObject("luAddGroups.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("luAddGroups.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("luAddGroups.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("luAddGroups.Properties.Columns8")) });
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
            layoutControl1.Controls.Add(nextVersions);
            layoutControl1.Controls.Add(prevVersions);
            layoutControl1.Controls.Add(checkEdit1);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(dateEdit1);
            layoutControl1.Controls.Add(rgCostSpec);
            layoutControl1.Controls.Add(luAddGroups);
            layoutControl1.Controls.Add(richDescriptionText);
            layoutControl1.Controls.Add(textEdit4);
            layoutControl1.Controls.Add(dateEdit2);
            layoutControl1.Controls.Add(lookUpEdit1);
            layoutControl1.Controls.Add(checkEdit6);
            layoutControl1.Controls.Add(rgPriceChange);
            layoutControl1.Controls.Add(checkEdit5);
            layoutControl1.Controls.Add(checkEdit4);
            layoutControl1.Controls.Add(checkEdit3);
            layoutControl1.Controls.Add(textEdit3);
            layoutControl1.Controls.Add(textEdit2);
            layoutControl1.Controls.Add(rgReason);
            layoutControl1.Controls.Add(checkEdit2);
            layoutControl1.Controls.Add(labelControl4);
            layoutControl1.Controls.Add(checkEditPriceAdjus);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            // 
            // nextVersions
            // 
            resources.ApplyResources(nextVersions, "nextVersions");
            nextVersions.Name = "nextVersions";
            nextVersions.StyleController = layoutControl1;
            // 
            // prevVersions
            // 
            resources.ApplyResources(prevVersions, "prevVersions");
            prevVersions.Name = "prevVersions";
            prevVersions.StyleController = layoutControl1;
            // 
            // checkEdit1
            // 
            resources.ApplyResources(checkEdit1, "checkEdit1");
            checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "IsWarned", true));
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            checkEdit1.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            checkEdit1.StyleController = layoutControl1;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            labelControl1.StyleController = layoutControl1;
            // 
            // dateEdit1
            // 
            resources.ApplyResources(dateEdit1, "dateEdit1");
            dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "AnswerDeadlineDate", true));
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateEdit1.Properties.Buttons")) });
            dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit1.StyleController = layoutControl1;
            // 
            // bindSrcAdditionNs8415
            // 
            bindSrcAdditionNs8415.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.AdditionNs);
            // 
            // rgCostSpec
            // 
            resources.ApplyResources(rgCostSpec, "rgCostSpec");
            rgCostSpec.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "AdditionCostSpecification", true));
            rgCostSpec.Name = "rgCostSpec";
            rgCostSpec.Properties.AllowMouseWheel = false;
            rgCostSpec.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rgCostSpec.Properties.Appearance.Options.UseBackColor = true;
            rgCostSpec.Properties.Appearance.Options.UseTextOptions = true;
            rgCostSpec.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            // textEdit4
            // 
            resources.ApplyResources(textEdit4, "textEdit4");
            textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "Reference", true));
            textEdit4.Name = "textEdit4";
            textEdit4.StyleController = layoutControl1;
            // 
            // dateEdit2
            // 
            resources.ApplyResources(dateEdit2, "dateEdit2");
            dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "WarningDate", true));
            dateEdit2.Name = "dateEdit2";
            dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateEdit2.Properties.Buttons")) });
            dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit2.StyleController = layoutControl1;
            // 
            // lookUpEdit1
            // 
            resources.ApplyResources(lookUpEdit1, "lookUpEdit1");
            lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "WorkerId", true));
            lookUpEdit1.Name = "lookUpEdit1";
            lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpEdit1.Properties.Buttons")) });
            lookUpEdit1.StyleController = layoutControl1;
            // 
            // checkEdit6
            // 
            resources.ApplyResources(checkEdit6, "checkEdit6");
            checkEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "IsUnknownChanged", true));
            checkEdit6.Name = "checkEdit6";
            checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
            checkEdit6.StyleController = layoutControl1;
            // 
            // rgPriceChange
            // 
            resources.ApplyResources(rgPriceChange, "rgPriceChange");
            rgPriceChange.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "AdditionPriceChange", true));
            rgPriceChange.Name = "rgPriceChange";
            rgPriceChange.Properties.AllowMouseWheel = false;
            rgPriceChange.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rgPriceChange.Properties.Appearance.Options.UseBackColor = true;
            rgPriceChange.Properties.Appearance.Options.UseTextOptions = true;
            rgPriceChange.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            rgPriceChange.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rgPriceChange.Properties.Columns = 1;
            rgPriceChange.StyleController = layoutControl1;
            // 
            // checkEdit5
            // 
            resources.ApplyResources(checkEdit5, "checkEdit5");
            checkEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "IsUnitPriceChanged", true));
            checkEdit5.Name = "checkEdit5";
            checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
            checkEdit5.StyleController = layoutControl1;
            // 
            // checkEdit4
            // 
            resources.ApplyResources(checkEdit4, "checkEdit4");
            checkEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "IsCostChanged", true));
            checkEdit4.Name = "checkEdit4";
            checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            checkEdit4.StyleController = layoutControl1;
            // 
            // checkEdit3
            // 
            resources.ApplyResources(checkEdit3, "checkEdit3");
            checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "IsBasisCostChanged", true));
            checkEdit3.Name = "checkEdit3";
            checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            checkEdit3.StyleController = layoutControl1;
            // 
            // textEdit3
            // 
            resources.ApplyResources(textEdit3, "textEdit3");
            textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "OfferActualPeriod", true));
            textEdit3.Name = "textEdit3";
            textEdit3.StyleController = layoutControl1;
            // 
            // textEdit2
            // 
            resources.ApplyResources(textEdit2, "textEdit2");
            textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "DeadlineDelayReason", true));
            textEdit2.Name = "textEdit2";
            textEdit2.StyleController = layoutControl1;
            // 
            // rgReason
            // 
            resources.ApplyResources(rgReason, "rgReason");
            rgReason.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "AdditionReason", true));
            rgReason.Name = "rgReason";
            rgReason.Properties.AllowMouseWheel = false;
            rgReason.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rgReason.Properties.Appearance.Options.UseBackColor = true;
            rgReason.Properties.Appearance.Options.UseTextOptions = true;
            rgReason.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            rgReason.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rgReason.Properties.Columns = 1;
            rgReason.StyleController = layoutControl1;
            // 
            // checkEdit2
            // 
            resources.ApplyResources(checkEdit2, "checkEdit2");
            checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "IsDeadlineChanged", true));
            checkEdit2.Name = "checkEdit2";
            checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            checkEdit2.StyleController = layoutControl1;
            checkEdit2.CheckedChanged += checkEdit2_CheckedChanged;
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            labelControl4.StyleController = layoutControl1;
            // 
            // checkEditPriceAdjus
            // 
            resources.ApplyResources(checkEditPriceAdjus, "checkEditPriceAdjus");
            checkEditPriceAdjus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionNs8415, "IsPriceChanged", true));
            checkEditPriceAdjus.Name = "checkEditPriceAdjus";
            checkEditPriceAdjus.Properties.Caption = resources.GetString("checkEditPriceAdjus.Properties.Caption");
            checkEditPriceAdjus.StyleController = layoutControl1;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup4, layoutControlGroup5, layoutControlGroup6, layoutControlGroup7, layoutControlGroup8, layoutControlGroup2, groupVersions });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlGroup1.Size = new System.Drawing.Size(774, 1054);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem7, layoutControlItem10 });
            layoutControlGroup4.Location = new System.Drawing.Point(0, 79);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(766, 290);
            resources.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = rgReason;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(742, 44);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = labelControl4;
            layoutControlItem7.Location = new System.Drawing.Point(0, 44);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(742, 17);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = richDescriptionText;
            layoutControlItem10.Location = new System.Drawing.Point(0, 61);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(742, 184);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem11, layoutControlItem12, layoutControlItem13, layoutControlItem2, layoutControlItem3, layoutControlItem14, layoutControlItem15, layoutControlItem16, layoutControlItem17 });
            layoutControlGroup5.Location = new System.Drawing.Point(0, 369);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Size = new System.Drawing.Size(766, 281);
            resources.ApplyResources(layoutControlGroup5, "layoutControlGroup5");
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = checkEditPriceAdjus;
            layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(742, 24);
            resources.ApplyResources(layoutControlItem11, "layoutControlItem11");
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = rgPriceChange;
            layoutControlItem12.Location = new System.Drawing.Point(0, 24);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            layoutControlItem12.Size = new System.Drawing.Size(742, 44);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = checkEdit2;
            layoutControlItem13.Location = new System.Drawing.Point(0, 68);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(742, 24);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit2;
            layoutControlItem2.Location = new System.Drawing.Point(0, 92);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            layoutControlItem2.Size = new System.Drawing.Size(742, 24);
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit3;
            layoutControlItem3.Location = new System.Drawing.Point(0, 116);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            layoutControlItem3.Size = new System.Drawing.Size(742, 24);
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = checkEdit3;
            layoutControlItem14.Location = new System.Drawing.Point(0, 140);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(742, 24);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = checkEdit4;
            layoutControlItem15.Location = new System.Drawing.Point(0, 164);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(742, 24);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = checkEdit5;
            layoutControlItem16.Location = new System.Drawing.Point(0, 188);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(742, 24);
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = checkEdit6;
            layoutControlItem17.Location = new System.Drawing.Point(0, 212);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(742, 24);
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem18 });
            layoutControlGroup6.Location = new System.Drawing.Point(0, 650);
            layoutControlGroup6.Name = "layoutControlGroup6";
            layoutControlGroup6.Size = new System.Drawing.Size(766, 89);
            resources.ApplyResources(layoutControlGroup6, "layoutControlGroup6");
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = rgCostSpec;
            layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(742, 44);
            layoutControlItem18.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem19, layoutControlItem20 });
            layoutControlGroup7.Location = new System.Drawing.Point(0, 739);
            layoutControlGroup7.Name = "layoutControlGroup7";
            layoutControlGroup7.Size = new System.Drawing.Size(766, 86);
            resources.ApplyResources(layoutControlGroup7, "layoutControlGroup7");
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = dateEdit1;
            layoutControlItem19.Location = new System.Drawing.Point(0, 17);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(742, 24);
            layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = labelControl1;
            layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(742, 17);
            resources.ApplyResources(layoutControlItem20, "layoutControlItem20");
            layoutControlItem20.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem8 });
            layoutControlGroup8.Location = new System.Drawing.Point(0, 905);
            layoutControlGroup8.Name = "layoutControlGroup8";
            layoutControlGroup8.Size = new System.Drawing.Size(766, 141);
            resources.ApplyResources(layoutControlGroup8, "layoutControlGroup8");
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = lookUpEdit1;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(742, 24);
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = dateEdit2;
            layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(742, 24);
            resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
            layoutControlItem5.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit4;
            layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(742, 24);
            resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
            layoutControlItem6.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = luAddGroups;
            layoutControlItem8.Location = new System.Drawing.Point(0, 72);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(742, 24);
            resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
            layoutControlItem8.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem9 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 825);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(766, 80);
            resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = checkEdit1;
            layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            layoutControlItem9.MaxSize = new System.Drawing.Size(700, 0);
            layoutControlItem9.MinSize = new System.Drawing.Size(1, 35);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(742, 35);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextVisible = false;
            // 
            // groupVersions
            // 
            groupVersions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { itemNextVersions, itemPrevVersions });
            groupVersions.Location = new System.Drawing.Point(0, 0);
            groupVersions.Name = "groupVersions";
            groupVersions.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            groupVersions.Size = new System.Drawing.Size(766, 79);
            resources.ApplyResources(groupVersions, "groupVersions");
            // 
            // itemNextVersions
            // 
            itemNextVersions.Control = nextVersions;
            itemNextVersions.Location = new System.Drawing.Point(0, 17);
            itemNextVersions.Name = "itemNextVersions";
            itemNextVersions.Size = new System.Drawing.Size(742, 17);
            resources.ApplyResources(itemNextVersions, "itemNextVersions");
            itemNextVersions.TextSize = new System.Drawing.Size(88, 13);
            // 
            // itemPrevVersions
            // 
            itemPrevVersions.Control = prevVersions;
            itemPrevVersions.Location = new System.Drawing.Point(0, 0);
            itemPrevVersions.Name = "itemPrevVersions";
            itemPrevVersions.Size = new System.Drawing.Size(742, 17);
            resources.ApplyResources(itemPrevVersions, "itemPrevVersions");
            itemPrevVersions.TextSize = new System.Drawing.Size(88, 13);
            // 
            // dockManager1
            // 
            dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] { hideContainerRight });
            dockManager1.Form = this;
            dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl" });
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
            notesPanel.ID = new System.Guid("2018a46d-b382-47c4-917f-371932816fcd");
            resources.ApplyResources(notesPanel, "notesPanel");
            notesPanel.Name = "notesPanel";
            notesPanel.OriginalSize = new System.Drawing.Size(290, 200);
            notesPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            notesPanel.SavedIndex = 0;
            notesPanel.SavedSizeFactor = 0D;
            notesPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
            dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // Ns8415GeneralView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(hideContainerRight);
            Name = "Ns8415GeneralView";
            ((System.ComponentModel.ISupportInitialize)luAddGroups.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAddition).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionGrop).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionNs8415).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgCostSpec.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcDescriptionText).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgPriceChange.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgReason.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditPriceAdjus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupVersions).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemNextVersions).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemPrevVersions).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
            hideContainerRight.ResumeLayout(false);
            notesPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.RadioGroup rgCostSpec;
        private Misazo.MeldeVan.Controls.RichEditControlEx richDescriptionText;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private Misazo.MeldeVan.Module.Controls2.LookUpWorker lookUpEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.RadioGroup rgPriceChange;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.RadioGroup rgReason;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEditPriceAdjus;
        private System.Windows.Forms.BindingSource bindSrcAddition;
        private System.Windows.Forms.BindingSource bindSrcDescriptionText;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.BindingSource bindSrcAdditionNs8415;
        private System.Windows.Forms.BindingSource bindSrcAdditionGrop;
        private DevExpress.XtraEditors.LookUpEdit luAddGroups;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel notesPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.LabelControl nextVersions;
        private DevExpress.XtraEditors.LabelControl prevVersions;
        private DevExpress.XtraLayout.LayoutControlGroup groupVersions;
        private DevExpress.XtraLayout.LayoutControlItem itemNextVersions;
        private DevExpress.XtraLayout.LayoutControlItem itemPrevVersions;
    }
}
