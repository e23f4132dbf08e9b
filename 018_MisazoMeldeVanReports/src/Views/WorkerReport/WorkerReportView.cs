/*
 * WinForms dialog listing worker reports that exposes the selection and a print date checkbox to
 * the command it holds. Pressing OK and double-clicking the list both run the command's preview
 * inside a progress bar. When the view is ready it only asks the command to fill the list and
 * selects nothing itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.Views.WorkerReport;

[Localization("457a0332-d7fe-467a-a9be-c1e71ade545d")]
public partial class WorkerReportView : MeldeVanDialog, IWorkerReportView
{
    private IWorkerReportViewCommand _command;
    private IContainer components;
    private ListBoxControl listBoxControl1;
    private CheckEdit chkPrintDate;

    /// <summary>
    /// Replaces the constructor's command; the click handlers read _command when they run, so they
    /// use the replacement.
    /// </summary>
    public void WithCommand(IWorkerReportViewCommand command) => _command = command;

    public bool PrintDate => chkPrintDate.Checked;

    public List<ListItem> Reports
    {
        set
        {
            // Clears existing items, then binds the list to the given entries through their Text
            // and Value members.
            listBoxControl1.Items.Clear();
            listBoxControl1.DataSource = value;
            listBoxControl1.DisplayMember = "Text";
            listBoxControl1.ValueMember = "Value";
        }
    }

    /// <summary>
    /// Null when nothing is selected or the item is not a ListItem; the presenter reads this when a
    /// preview is requested.
    /// </summary>
    public ListItem SelectedReport => listBoxControl1.SelectedItem as ListItem;

    public WorkerReportView(IWorkerReportViewCommand command)
    {
        _command = command;
        InitializeComponent();
        CreateButtons(
            [DialogResult.OK, DialogResult.Cancel],
            buttons =>
            {
                buttons[DialogResult.OK].Text = Resources.View;
                buttons[DialogResult.OK]
                    .OnAsyncClick(
                        (_, _) =>
                        {
                            // Clears the OK result so the dialog is not closed when a preview is
                            // started.
                            DialogResult = DialogResult.None;
                            return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
                        }
                    )
                    .DisposeWhen(this);
            }
        );
        Caption = Resources.EmployeeRegisterReport;
        listBoxControl1
            .OnAsyncDoubleClick(btnPreview_ClickAsync)
            .DisposeWhen(this);
    }

    protected override Task ViewReadyAsync()
    {
        _command.ViewReady();
        return Task.CompletedTask;
    }

    private Task btnPreview_ClickAsync(object sender, EventArgs e)
    {
        return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components is not null)) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new LocalizedComponentResourceManager(typeof(WorkerReportView));
        listBoxControl1 = new ListBoxControl();
        chkPrintDate = new CheckEdit();
        ((ISupportInitialize)(listBoxControl1)).BeginInit();
        ((ISupportInitialize)(chkPrintDate.Properties)).BeginInit();
        SuspendLayout();
        // 
        // listBoxControl1
        // 
        resources.ApplyResources(listBoxControl1, "listBoxControl1");
        listBoxControl1.Name = "listBoxControl1";
        // 
        // chkPrintDate
        // 
        resources.ApplyResources(chkPrintDate, "chkPrintDate");
        chkPrintDate.Name = "chkPrintDate";
        chkPrintDate.Properties.Caption = resources.GetString("chkPrintDate.Properties.Caption");
        // 
        // this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(chkPrintDate);
        Controls.Add(listBoxControl1);
        Name = "ViewWorkerReport";
        Controls.SetChildIndex(listBoxControl1, 0);
        Controls.SetChildIndex(chkPrintDate, 0);
        ((ISupportInitialize)(listBoxControl1)).EndInit();
        ((ISupportInitialize)(chkPrintDate.Properties)).EndInit();
        ResumeLayout(false);
    }
}
