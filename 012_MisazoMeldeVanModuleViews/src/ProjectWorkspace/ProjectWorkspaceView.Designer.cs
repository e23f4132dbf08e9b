using System.ComponentModel;
using System.Windows.Forms;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.ProjectWorkspace;

partial class ProjectWorkspaceView
{
    private IContainer components;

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
        var resources = new LocalizedComponentResourceManager(typeof(ProjectWorkspaceView));
        SuspendLayout();
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Name = "ProjectWorkspaceView";
        ResumeLayout(false);
    }
}
