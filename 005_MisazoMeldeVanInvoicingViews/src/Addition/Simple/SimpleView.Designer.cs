namespace Misazo.MeldeVan.Invoicing.Views.Addition.Simple
{
    partial class SimpleView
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
            bindSrcAdditionSimple = new System.Windows.Forms.BindingSource(components);
            bindSrcDeliveryTerm = new System.Windows.Forms.BindingSource(components);
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            richDescriptionText = new Misazo.MeldeVan.Controls.RichEditControlEx();
            txtLetter1 = new DevExpress.XtraEditors.TextEdit();
            txtLetter2 = new DevExpress.XtraEditors.TextEdit();
            luDeliveryTerm = new DevExpress.XtraEditors.LookUpEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            itemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            itemLetter1 = new DevExpress.XtraLayout.LayoutControlItem();
            itemLetter2 = new DevExpress.XtraLayout.LayoutControlItem();
            itemDeliveryTerm = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionSimple).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcDeliveryTerm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtLetter1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLetter2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)luDeliveryTerm.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemDescription).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemLetter1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemLetter2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemDeliveryTerm).BeginInit();
            SuspendLayout();
            // 
            // bindSrcAdditionSimple
            // 
            bindSrcAdditionSimple.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.AdditionSimple);
            // 
            // bindSrcDeliveryTerm
            // 
            bindSrcDeliveryTerm.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.DeliveryTerm);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(richDescriptionText);
            layoutControl1.Controls.Add(txtLetter1);
            layoutControl1.Controls.Add(txtLetter2);
            layoutControl1.Controls.Add(luDeliveryTerm);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(771, 500);
            // 
            // richDescriptionText
            // 
            richDescriptionText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            richDescriptionText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            richDescriptionText.Name = "richDescriptionText";
            richDescriptionText.Options.Export.Rtf.ExportTheme = false;
            // 
            // txtLetter1
            // 
            txtLetter1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionSimple, "Letter1", true));
            txtLetter1.Name = "txtLetter1";
            txtLetter1.StyleController = layoutControl1;
            // 
            // txtLetter2
            // 
            txtLetter2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionSimple, "Letter2", true));
            txtLetter2.Name = "txtLetter2";
            txtLetter2.StyleController = layoutControl1;
            // 
            // luDeliveryTerm
            // 
            luDeliveryTerm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcAdditionSimple, "DeliveryTerm", true));
            luDeliveryTerm.Name = "luDeliveryTerm";
            luDeliveryTerm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) { Tag = "ADD", ToolTip = Misazo.MeldeVan.Invoicing.Properties.Resources.ManageTerms },
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) { Tag = "EDIT", ToolTip = Misazo.MeldeVan.Invoicing.Properties.Resources.ManageTerms },
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus) { Tag = "DELETE", ToolTip = Misazo.MeldeVan.Invoicing.Properties.Resources.ManageTerms }});
            luDeliveryTerm.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", Misazo.MeldeVan.Invoicing.Properties.Resources.Name)});
            luDeliveryTerm.Properties.DataSource = bindSrcDeliveryTerm;
            luDeliveryTerm.Properties.DisplayMember = "Name";
            luDeliveryTerm.Properties.ShowFooter = false;
            luDeliveryTerm.Properties.ShowHeader = false;
            luDeliveryTerm.Properties.ValueMember = "Name";
            luDeliveryTerm.StyleController = layoutControl1;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                itemDescription,
                itemLetter1,
                itemLetter2,
                itemDeliveryTerm});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlGroup1.Size = new System.Drawing.Size(771, 500);
            layoutControlGroup1.TextVisible = false;
            // 
            // itemDescription
            // 
            itemDescription.Control = richDescriptionText;
            itemDescription.Location = new System.Drawing.Point(0, 0);
            itemDescription.Name = "itemDescription";
            itemDescription.Size = new System.Drawing.Size(763, 220);
            itemDescription.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Description;
            itemDescription.TextLocation = DevExpress.Utils.Locations.Top;
            itemDescription.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemLetter1
            // 
            itemLetter1.Control = txtLetter1;
            itemLetter1.Location = new System.Drawing.Point(0, 220);
            itemLetter1.Name = "itemLetter1";
            itemLetter1.Size = new System.Drawing.Size(763, 24);
            itemLetter1.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Letter1;
            itemLetter1.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemLetter2
            // 
            itemLetter2.Control = txtLetter2;
            itemLetter2.Location = new System.Drawing.Point(0, 244);
            itemLetter2.Name = "itemLetter2";
            itemLetter2.Size = new System.Drawing.Size(763, 24);
            itemLetter2.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.Letter2;
            itemLetter2.TextSize = new System.Drawing.Size(106, 13);
            // 
            // itemDeliveryTerm
            // 
            itemDeliveryTerm.Control = luDeliveryTerm;
            itemDeliveryTerm.Location = new System.Drawing.Point(0, 268);
            itemDeliveryTerm.Name = "itemDeliveryTerm";
            itemDeliveryTerm.Size = new System.Drawing.Size(763, 24);
            itemDeliveryTerm.Text = Misazo.MeldeVan.Invoicing.Properties.Resources.DeliveryTerms;
            itemDeliveryTerm.TextSize = new System.Drawing.Size(106, 13);
            // 
            // SimpleView
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "SimpleView";
            Size = new System.Drawing.Size(771, 500);
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionSimple).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcDeliveryTerm).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtLetter1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLetter2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)luDeliveryTerm.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemDescription).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemLetter1).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemLetter2).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemDeliveryTerm).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource bindSrcAdditionSimple;
        private System.Windows.Forms.BindingSource bindSrcDeliveryTerm;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private Misazo.MeldeVan.Controls.RichEditControlEx richDescriptionText;
        private DevExpress.XtraEditors.TextEdit txtLetter1;
        private DevExpress.XtraEditors.TextEdit txtLetter2;
        private DevExpress.XtraEditors.LookUpEdit luDeliveryTerm;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem itemDescription;
        private DevExpress.XtraLayout.LayoutControlItem itemLetter1;
        private DevExpress.XtraLayout.LayoutControlItem itemLetter2;
        private DevExpress.XtraLayout.LayoutControlItem itemDeliveryTerm;
    }
}
