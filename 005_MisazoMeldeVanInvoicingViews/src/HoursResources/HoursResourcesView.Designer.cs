using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.HoursResources;

partial class HoursResourcesView
{
    private System.ComponentModel.IContainer? components = null;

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
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(HoursResourcesView));
        tabControl = new DevExpress.XtraTab.XtraTabControl();
        tabHours = new DevExpress.XtraTab.XtraTabPage();
        tabWorkers = new DevExpress.XtraTab.XtraTabPage();
        tabMachines = new DevExpress.XtraTab.XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
        tabControl.SuspendLayout();
        SuspendLayout();
        // 
        // tabControl
        // 
        resources.ApplyResources(tabControl, "tabControl");
        tabControl.Name = "tabControl";
        tabControl.SelectedTabPage = tabHours;
        tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabHours, tabWorkers, tabMachines });
        tabControl.SelectedPageChanged += tabControl_SelectedPageChanged;
        // 
        // tabHours
        // 
        tabHours.Name = "tabHours";
        resources.ApplyResources(tabHours, "tabHours");
        // 
        // tabWorkers
        // 
        tabWorkers.Name = "tabWorkers";
        resources.ApplyResources(tabWorkers, "tabWorkers");
        // 
        // tabMachines
        // 
        tabMachines.Name = "tabMachines";
        resources.ApplyResources(tabMachines, "tabMachines");
        // 
        // HoursResourcesView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tabControl);
        Name = "HoursResourcesView";
        ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
        tabControl.ResumeLayout(false);
        ResumeLayout(false);
    }

    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage tabHours;
    private DevExpress.XtraTab.XtraTabPage tabWorkers;
    private DevExpress.XtraTab.XtraTabPage tabMachines;
}
