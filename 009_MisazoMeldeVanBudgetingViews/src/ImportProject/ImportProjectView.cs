/*
 * Shows a summary of the import file and imports the chosen parts through the command. When the
 * view is ready, ViewReadyAsync loads the file info, shows its description, post count and price
 * sum, warns about schema errors, and offers correction for invalid codes. The OK button starts
 * disabled and is enabled only after this loading succeeds. The OK click passes the three check
 * boxes to the import, and on success hands the result back to the command to accept.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Xml.Models;
using XmlImportInfo = Misazo.MeldeVan.Budgeting.Views.ImportProject.Models.XmlImportInfo;

namespace Misazo.MeldeVan.Budgeting.Views.ImportProject;

/// <summary>
/// Import dialog: loads the file's summary when shown, lets the user pick what to import, and
/// imports on OK; a failed import keeps the dialog open.
/// </summary>
[Localization("5e0b8a3c-2f4e-4c1b-9a57-0d6f3c1e8b21")]
public class ImportProjectView : MeldeVanDialog, IImportProjectView
{
    private IImportProjectViewCommand _command;
    private XmlImportInfo _info;

    /// <summary>
    /// Replaces the command given to the constructor, so it has to be called before ViewReadyAsync
    /// and the OK click use the command.
    /// </summary>
    public void WithCommand(IImportProjectViewCommand command)
    {
        _command = command;
    }

    public ImportProjectView(IImportProjectViewCommand command)
    {
        _command = command;
        InitializeComponent();
        Caption = Resources.ImportProject;
        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            buttons[DialogResult.OK].Text = Resources.Import2;
            buttons[DialogResult.OK].Enabled = false;
            buttons[DialogResult.OK].OnAsyncClick(ButtonOK_ClickAsync).DisposeWhen(this);
        });
    }

    protected override async Task ViewReadyAsync()
    {
        _info = await _command.LoadXmlAsync();
        if (_info is null || !string.IsNullOrEmpty(_info.ErrorMessage))
        {
            ShowError(_info?.ErrorMessage ?? Resources.InvalidXmlFile, Resources.XmlImportFailed);
            // Returning here leaves OK disabled, so after a load error the dialog can only be
            // cancelled.
            return;
        }

        memoDescription.Text = _info.Description;
        lblTotalPosts.Text = $"{Resources.Number}: {_info.TotalPosts}";
        lblPriceSum.Text = $"{Resources.Budget}: {_info.PriceInfoSum:N2}";

        if (_info.SchemaValidationErrors is { Count: > 0 })
        {
            ShowWarning(string.Join(Environment.NewLine, _info.SchemaValidationErrors), Resources.XmlFileSchemaValidationFailed);
        }

        // Codes with an unknown standard are offered for correction before anything is imported.
        if (_info.InvalidCodes is { Count: > 0 })
        {
            using var correction = new WorkCodeStandardCorrection { Codes = _info.InvalidCodes, Standards = _info.Standards };
            correction.Show();
        }

        // A first import takes everything in the file; later imports let the user choose.
        bool first = await _command.IsFirstImportAsync();
        // On a first import all three boxes are checked and locked, so everything is imported.
        // Otherwise they start checked and the user can clear them.
        chkDescriptions.Checked = chkPrices.Checked = chkNewPosts.Checked = true;
        chkDescriptions.Enabled = chkPrices.Enabled = chkNewPosts.Enabled = !first;
        Buttons[DialogResult.OK].Enabled = true;
    }

    private async Task ButtonOK_ClickAsync(object sender, EventArgs e)
    {
        // The yes/no question is passed as a callback, so the command decides whether and when to
        // ask about changing the project name.
        var result = await WithProgressBarAsync(() => _command.ImportAsync(chkDescriptions.Checked, chkPrices.Checked, chkNewPosts.Checked,
            () => ShowYesNoQuestion(Resources.DoYouWishChangeProjectName)));

        if (result.Status == XmlImportStatus.Success)
        {
            await _command.AcceptChangesAsync(result);
            ShowInfo(Resources.ProjectImported);
        }
        else
        {
            ShowError(Resources.FileCannotBeImported, Resources.XmlImportFailed);
            // Setting the result to None stops the OK click from closing the form.
            DialogResult = DialogResult.None;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        memoDescription = new MemoEdit();
        lblTotalPosts = new LabelControl();
        lblPriceSum = new LabelControl();
        chkDescriptions = new CheckEdit();
        chkPrices = new CheckEdit();
        chkNewPosts = new CheckEdit();
        SuspendLayout();
        // 
        // memoDescription
        // 
        memoDescription.Dock = DockStyle.Fill;
        memoDescription.Name = "memoDescription";
        memoDescription.Properties.ReadOnly = true;
        // 
        // lblTotalPosts
        // 
        lblTotalPosts.Dock = DockStyle.Bottom;
        lblTotalPosts.Name = "lblTotalPosts";
        // 
        // lblPriceSum
        // 
        lblPriceSum.Dock = DockStyle.Bottom;
        lblPriceSum.Name = "lblPriceSum";
        // 
        // chkDescriptions
        // 
        chkDescriptions.Dock = DockStyle.Bottom;
        chkDescriptions.Name = "chkDescriptions";
        chkDescriptions.Properties.Caption = Resources.ImportDescriptions;
        // 
        // chkPrices
        // 
        chkPrices.Dock = DockStyle.Bottom;
        chkPrices.Name = "chkPrices";
        chkPrices.Properties.Caption = Resources.ImportPrices;
        // 
        // chkNewPosts
        // 
        chkNewPosts.Dock = DockStyle.Bottom;
        chkNewPosts.Name = "chkNewPosts";
        chkNewPosts.Properties.Caption = Resources.ImportNewPosts;
        // 
        // $this
        // 
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(memoDescription);
        Controls.Add(lblTotalPosts);
        Controls.Add(lblPriceSum);
        Controls.Add(chkDescriptions);
        Controls.Add(chkPrices);
        Controls.Add(chkNewPosts);
        Name = nameof(ImportProjectView);
        Size = new System.Drawing.Size(500, 400);
        ResumeLayout(false);
    }

    private IContainer components;
    private MemoEdit memoDescription;
    private LabelControl lblTotalPosts;
    private LabelControl lblPriceSum;
    private CheckEdit chkDescriptions;
    private CheckEdit chkPrices;
    private CheckEdit chkNewPosts;
}
