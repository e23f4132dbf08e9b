namespace Misazo.MeldeVan.Invoicing.Views.Addition.Regular
{
    partial class RegularView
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
            bindSrcAddition = new System.Windows.Forms.BindingSource(components);
            bindSrcAdditionRegular = new System.Windows.Forms.BindingSource(components);
            bindSrcAdditionGroup = new System.Windows.Forms.BindingSource(components);
            bindSrcContractStandard = new System.Windows.Forms.BindingSource(components);
            bindSrcDescriptionText = new System.Windows.Forms.BindingSource(components);
            bindSrcReasonText = new System.Windows.Forms.BindingSource(components);
            bindSrcConsequenceText = new System.Windows.Forms.BindingSource(components);
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            lookUpEdit1 = new Misazo.MeldeVan.Module.Controls2.LookUpWorker();
            luAddGroups = new DevExpress.XtraEditors.LookUpEdit();
            luContractStandard = new DevExpress.XtraEditors.LookUpEdit();
            rgPriceType = new DevExpress.XtraEditors.RadioGroup();
            richDescriptionText = new Misazo.MeldeVan.Controls.RichEditControlEx();
            richReasonText = new Misazo.MeldeVan.Controls.RichEditControlEx();
            richConsequenceText = new Misazo.MeldeVan.Controls.RichEditControlEx();
            memoComments = new DevExpress.XtraEditors.MemoEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            groupGeneral = new DevExpress.XtraLayout.LayoutControlGroup();
            itemWorker = new DevExpress.XtraLayout.LayoutControlItem();
            itemGroup = new DevExpress.XtraLayout.LayoutControlItem();
            itemContractStandard = new DevExpress.XtraLayout.LayoutControlItem();
            itemPriceType = new DevExpress.XtraLayout.LayoutControlItem();
            groupTexts = new DevExpress.XtraLayout.LayoutControlGroup();
            itemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            itemReason = new DevExpress.XtraLayout.LayoutControlItem();
            itemConsequence = new DevExpress.XtraLayout.LayoutControlItem();
            itemComments = new DevExpress.XtraLayout.LayoutControlItem();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            notesPanel = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            ((System.ComponentModel.ISupportInitialize)bindSrcAddition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionRegular).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcContractStandard).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcDescriptionText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcReasonText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcConsequenceText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)luAddGroups.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)luContractStandard.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgPriceType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoComments.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupGeneral).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemWorker).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemContractStandard).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemPriceType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupTexts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemDescription).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemReason).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemConsequence).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemComments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
            hideContainerRight.SuspendLayout();
            notesPanel.SuspendLayout();
            SuspendLayout();
            // 
            // bindSrcAddition
            // 
            bindSrcAddition.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Addition);
            // 
            // bindSrcAdditionRegular
            // 
            bindSrcAdditionRegular.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.AdditionRegular);
            // 
            // bindSrcAdditionGroup
            // 
            bindSrcAdditionGroup.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.AdditionGroup);
            // 
            // bindSrcContractStandard
            // 
            bindSrcContractStandard.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ContractStandard);
            // 
            // bindSrcDescriptionText
            // 
            bindSrcDescriptionText.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Text);
            // 
            // bindSrcReasonText
            // 
            bindSrcReasonText.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Text);
            // 
            // bindSrcConsequenceText
            // 
            bindSrcConsequenceText.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Text);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(lookUpEdit1);
            layoutControl1.Controls.Add(luAddGroups);
            layoutControl1.Controls.Add(luContractStandard);
            layoutControl1.Controls.Add(rgPriceType);
            layoutControl1.Controls.Add(richDescriptionText);
            layoutControl1.Controls.Add(richReasonText);
            layoutControl1.Controls.Add(richConsequenceText);
            layoutControl1.Controls.Add(memoComments);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(771, 900);
            // 
            // lookUpEdit1
            // 
            lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "WorkerId", true));
            lookUpEdit1.Name = "lookUpEdit1";
            lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookUpEdit1.StyleController = layoutControl1;
            // 
            // luAddGroups
            // 
            luAddGroups.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAddition, "AdditionGroupId", true));
            luAddGroups.Name = "luAddGroups";
            luAddGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) { Tag = "ADD", ToolTip = Misazo.MeldeVan.Invoicing.Properties.Resources.AddAdditionGroup },
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus) { Tag = "DELETE" }});
            luAddGroups.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", Misazo.MeldeVan.Invoicing.Properties.Resources.Name)});
            luAddGroups.Properties.DataSource = bindSrcAdditionGroup;
            luAddGroups.Properties.DisplayMember = "Name";
            luAddGroups.Properties.ShowFooter = false;
            luAddGroups.Properties.ShowHeader = false;
            luAddGroups.Properties.ValueMember = "Id";
            luAddGroups.StyleController = layoutControl1;
            // 
            // luContractStandard
            // 
            luContractStandard.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionRegular, "ContractStandardId", true));
            luContractStandard.Name = "luContractStandard";
            luContractStandard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) { Tag = "ADD" },
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus) { Tag = "DELETE", ToolTip = Misazo.MeldeVan.Invoicing.Properties.Resources.DeletContractStandard }});
            luContractStandard.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", Misazo.MeldeVan.Invoicing.Properties.Resources.Name)});
            luContractStandard.Properties.DataSource = bindSrcContractStandard;
            luContractStandard.Properties.DisplayMember = "Name";
            luContractStandard.Properties.ShowFooter = false;
            luContractStandard.Properties.ShowHeader = false;
            luContractStandard.Properties.ValueMember = "Id";
            luContractStandard.StyleController = layoutControl1;
            // 
            // rgPriceType
            // 
            rgPriceType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionRegular, "PriceType", true));
            rgPriceType.Name = "rgPriceType";
            rgPriceType.StyleController = layoutControl1;
            // 
            // richDescriptionText
            // 
            richDescriptionText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            richDescriptionText.DataBindings.Add(new System.Windows.Forms.Binding("RtfText", bindSrcDescriptionText, "Rtf", true));
            richDescriptionText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            richDescriptionText.Name = "richDescriptionText";
            richDescriptionText.Options.Export.Rtf.ExportTheme = false;
            // 
            // richReasonText
            // 
            richReasonText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            richReasonText.DataBindings.Add(new System.Windows.Forms.Binding("RtfText", bindSrcReasonText, "Rtf", true));
            richReasonText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            richReasonText.Name = "richReasonText";
            richReasonText.Options.Export.Rtf.ExportTheme = false;
            // 
            // richConsequenceText
            // 
            richConsequenceText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            richConsequenceText.DataBindings.Add(new System.Windows.Forms.Binding("RtfText", bindSrcConsequenceText, "Rtf", true));
            richConsequenceText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            richConsequenceText.Name = "richConsequenceText";
            richConsequenceText.Options.Export.Rtf.ExportTheme = false;
            // 
            // memoComments
            // 
            memoComments.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionRegular, "Comments", true));
            memoComments.Name = "memoComments";
            memoComments.StyleController = layoutControl1;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                groupGeneral,
                groupTexts});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlGroup1.Size = new System.Drawing.Size(771, 900);
            layoutControlGroup1.TextVisible = false;
            // 
            // groupGeneral
            // 
            groupGeneral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                itemWorker,
                itemGroup,
                itemContractStandard,
                itemPriceType});
            groupGeneral.Location = new System.Drawing.Point(0, 0);
            groupGeneral.Name = "groupGeneral";
            groupGeneral.Size = new System.Drawing.Size(763, 165);
            groupGeneral.TextVisible = false;
            // 
            // itemWorker
            // 
            itemWorker.Control = lookUpEdit1;
            itemWorker.Location = new System.Drawing.Point(0, 0);
            itemWorker.Name = "itemWorker";
            itemWorker.Size = new System.Drawing.Size(739, 24);
            itemWorker.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Responsible;
            itemWorker.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemGroup
            // 
            itemGroup.Control = luAddGroups;
            itemGroup.Location = new System.Drawing.Point(0, 24);
            itemGroup.Name = "itemGroup";
            itemGroup.Size = new System.Drawing.Size(739, 24);
            itemGroup.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.AdditionGroup;
            itemGroup.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemContractStandard
            // 
            itemContractStandard.Control = luContractStandard;
            itemContractStandard.Location = new System.Drawing.Point(0, 48);
            itemContractStandard.Name = "itemContractStandard";
            itemContractStandard.Size = new System.Drawing.Size(739, 24);
            itemContractStandard.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.ContractStandard;
            itemContractStandard.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemPriceType
            // 
            itemPriceType.Control = rgPriceType;
            itemPriceType.Location = new System.Drawing.Point(0, 72);
            itemPriceType.Name = "itemPriceType";
            itemPriceType.Size = new System.Drawing.Size(739, 48);
            itemPriceType.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.PriceType;
            itemPriceType.TextSize = new System.Drawing.Size(106, 13);
            // 
            // groupTexts
            // 
            groupTexts.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                itemDescription,
                itemReason,
                itemConsequence,
                itemComments});
            groupTexts.Location = new System.Drawing.Point(0, 165);
            groupTexts.Name = "groupTexts";
            groupTexts.Size = new System.Drawing.Size(763, 727);
            groupTexts.TextVisible = false;
            // 
            // itemDescription
            // 
            itemDescription.Control = richDescriptionText;
            itemDescription.Location = new System.Drawing.Point(0, 0);
            itemDescription.Name = "itemDescription";
            itemDescription.Size = new System.Drawing.Size(739, 200);
            itemDescription.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Description;
            itemDescription.TextLocation = DevExpress.Utils.Locations.Top;
            itemDescription.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemReason
            // 
            itemReason.Control = richReasonText;
            itemReason.Location = new System.Drawing.Point(0, 200);
            itemReason.Name = "itemReason";
            itemReason.Size = new System.Drawing.Size(739, 180);
            itemReason.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Reason;
            itemReason.TextLocation = DevExpress.Utils.Locations.Top;
            itemReason.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemConsequence
            // 
            itemConsequence.Control = richConsequenceText;
            itemConsequence.Location = new System.Drawing.Point(0, 380);
            itemConsequence.Name = "itemConsequence";
            itemConsequence.Size = new System.Drawing.Size(739, 180);
            itemConsequence.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Consequence;
            itemConsequence.TextLocation = DevExpress.Utils.Locations.Top;
            itemConsequence.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemComments
            // 
            itemComments.Control = memoComments;
            itemComments.Location = new System.Drawing.Point(0, 560);
            itemComments.Name = "itemComments";
            itemComments.Size = new System.Drawing.Size(739, 120);
            itemComments.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Comments;
            itemComments.TextLocation = DevExpress.Utils.Locations.Top;
            itemComments.TextSize = new System.Drawing.Size(106, 13);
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
            hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            hideContainerRight.Name = "hideContainerRight";
            hideContainerRight.Size = new System.Drawing.Size(20, 900);
            // 
            // notesPanel
            // 
            notesPanel.Controls.Add(dockPanel1_Container);
            notesPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            notesPanel.ID = new System.Guid("5b0e8f3c-2a47-4d6e-9c1b-7f2d4a8e6b13");
            notesPanel.Name = "notesPanel";
            notesPanel.Options.ShowCloseButton = false;
            notesPanel.Options.ShowMaximizeButton = false;
            notesPanel.OriginalSize = new System.Drawing.Size(290, 200);
            notesPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            notesPanel.SavedIndex = 0;
            notesPanel.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Notes;
            notesPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // RegularView
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(hideContainerRight);
            Name = "RegularView";
            Size = new System.Drawing.Size(791, 900);
            ((System.ComponentModel.ISupportInitialize)bindSrcAddition).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionRegular).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcContractStandard).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcDescriptionText).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcReasonText).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcConsequenceText).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)luAddGroups.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)luContractStandard.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgPriceType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoComments.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupGeneral).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemWorker).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemContractStandard).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemPriceType).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupTexts).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemDescription).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemReason).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemConsequence).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemComments).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
            hideContainerRight.ResumeLayout(false);
            notesPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource bindSrcAddition;
        private System.Windows.Forms.BindingSource bindSrcAdditionRegular;
        private System.Windows.Forms.BindingSource bindSrcAdditionGroup;
        private System.Windows.Forms.BindingSource bindSrcContractStandard;
        private System.Windows.Forms.BindingSource bindSrcDescriptionText;
        private System.Windows.Forms.BindingSource bindSrcReasonText;
        private System.Windows.Forms.BindingSource bindSrcConsequenceText;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private Misazo.MeldeVan.Module.Controls2.LookUpWorker lookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit luAddGroups;
        private DevExpress.XtraEditors.LookUpEdit luContractStandard;
        private DevExpress.XtraEditors.RadioGroup rgPriceType;
        private Misazo.MeldeVan.Controls.RichEditControlEx richDescriptionText;
        private Misazo.MeldeVan.Controls.RichEditControlEx richReasonText;
        private Misazo.MeldeVan.Controls.RichEditControlEx richConsequenceText;
        private DevExpress.XtraEditors.MemoEdit memoComments;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup groupGeneral;
        private DevExpress.XtraLayout.LayoutControlItem itemWorker;
        private DevExpress.XtraLayout.LayoutControlItem itemGroup;
        private DevExpress.XtraLayout.LayoutControlItem itemContractStandard;
        private DevExpress.XtraLayout.LayoutControlItem itemPriceType;
        private DevExpress.XtraLayout.LayoutControlGroup groupTexts;
        private DevExpress.XtraLayout.LayoutControlItem itemDescription;
        private DevExpress.XtraLayout.LayoutControlItem itemReason;
        private DevExpress.XtraLayout.LayoutControlItem itemConsequence;
        private DevExpress.XtraLayout.LayoutControlItem itemComments;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraBars.Docking.DockPanel notesPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    }
}
