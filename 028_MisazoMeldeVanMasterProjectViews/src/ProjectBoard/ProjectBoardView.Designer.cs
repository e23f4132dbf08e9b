namespace Misazo.MeldeVan.MasterProject.Views.ProjectBoard
{
    partial class ProjectBoardView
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ProjectBoardView));
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.btnBudget = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.btnProjectInfo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.rightPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // accordionControl1
            // 
            this.accordionControl1.Appearance.Item.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
            resources.ApplyResources(this.accordionControl1, "accordionControl1");
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.btnBudget,
            this.btnProjectInfo});
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            // 
            // btnBudget
            // 
            this.btnBudget.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBudget.ImageOptions.Image")));
            this.btnBudget.Name = "btnBudget";
            this.btnBudget.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.btnBudget, "btnBudget");
            this.btnBudget.Click += new System.EventHandler(this.btnBudget_Click);
            // 
            // btnProjectInfo
            // 
            this.btnProjectInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectInfo.ImageOptions.Image")));
            this.btnProjectInfo.Name = "btnProjectInfo";
            this.btnProjectInfo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.btnProjectInfo, "btnProjectInfo");
            this.btnProjectInfo.Click += new System.EventHandler(this.btnProjectInfo_Click);
            // 
            // rightPanel
            // 
            this.rightPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.Name = "rightPanel";
            // 
            // ProjectBoardView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.accordionControl1);
            this.Name = "ProjectBoardView";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanel)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement btnBudget;
        private DevExpress.XtraEditors.PanelControl rightPanel;
        private DevExpress.XtraBars.Navigation.AccordionControlElement btnProjectInfo;
    }
}
