/*
 * Hosts the project and invoicing reports on two tabs. The general tab receives the project report
 * once the view reports ready, while the invoicing report is requested from the command only the
 * first time its tab is selected.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

using System;
using System.Windows.Forms;
using CompositeUI.Presentation;
using DevExpress.XtraTab;
using Localization;

[Localization("abd20cc6-7166-447a-98fd-a1b8fc44a7ad")]
public class ProjectStatisticsView : UserControlWithProgressBar, IProjectStatisticsView
{
    private IProjectStatisticsViewCommand _command;
    private XtraTabControl xtraTabControl1;
    private XtraTabPage tabGeneral;
    private XtraTabPage tabInvoicing;

    public ProjectStatisticsView(IProjectStatisticsViewCommand command)
    {
        _command = command;

        InitializeComponent();

        xtraTabControl1.SelectedPageChanged += XtraTabControl1_SelectedPageChanged;
    }

    public void WithCommand(IProjectStatisticsViewCommand command)
    {
        _command = command;
    }

    protected override Task ViewReadyAsync()
    {
        // The cast requires the returned view to be a WinForms Control, which is then docked to
        // fill the tab.
        var control = (Control)_command.GetProjectReportView();
        control.Dock = DockStyle.Fill;
        tabGeneral.Controls.Add(control);

        return Task.CompletedTask;
    }

    private void XtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
        // Checking for an empty tab keeps later selections of the tab from creating and adding a
        // second invoice report.
        if (e.Page == tabInvoicing && e.Page.Controls.Count == 0)
        {
            var control = (Control)_command.GetInvoiceReportView();
            control.Dock = DockStyle.Fill;
            e.Page.Controls.Add(control);
        }
    }

    private void InitializeComponent()
    {
        var resources = new LocalizedComponentResourceManager(typeof(ProjectStatisticsView));
        xtraTabControl1 = new XtraTabControl();
        tabGeneral = new XtraTabPage();
        tabInvoicing = new XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
        xtraTabControl1.SuspendLayout();
        SuspendLayout();
        // 
        // xtraTabControl1
        // 
        resources.ApplyResources(xtraTabControl1, "xtraTabControl1");
        xtraTabControl1.Name = "xtraTabControl1";
        xtraTabControl1.SelectedTabPage = tabGeneral;
        xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { tabGeneral, tabInvoicing });
        // 
        // tabGeneral
        // 
        tabGeneral.Name = "tabGeneral";
        resources.ApplyResources(tabGeneral, "tabGeneral");
        // 
        // tabInvoicing
        // 
        tabInvoicing.Name = "tabInvoicing";
        resources.ApplyResources(tabInvoicing, "tabInvoicing");
        // 
        // ProjectStatisticsView
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(xtraTabControl1);
        Name = "ProjectStatisticsView";
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
        xtraTabControl1.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// These explicit IView members forward to the inherited control's own size, readiness,
    /// creation and disposal members.
    /// </summary>
    System.Drawing.Size IView.Size => Size;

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

    bool IView.IsViewReady => IsViewReady;

    void IView.CreateControl()
    {
        CreateControl();
    }

    void IView.DisposeWith(IDisposable[] disposables)
    {
        DisposeWith(disposables);
    }
}
