/*
 * Fills the dialog from IPriceRequestViewCommand when the view is ready: it loads recipients,
 * tender documents, the reply-to text and the XML option, and caches the project type. On send it
 * either asks the command for one order email or, for each checked subcontractor, one price
 * request email, and opens each result. SetSendOrderMode has to be called before the view is
 * ready, because ViewReadyAsync passes _sendOrderMode when it loads the document list. The caller
 * also sets SortInfo before the user sends, since it is passed to the command unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Budgeting.Views.PriceRequest;

/// <summary>
/// Dialog that composes the price request email for each chosen subcontractor (or, in send order
/// mode, the order email) with the chosen attachments, and opens each composed email.
/// </summary>
[Localization("c4a1f0d2-8b6e-4f37-9e15-3a7d2b9c6e40")]
public class PriceRequestView : MeldeVanDialog, IPriceRequestView
{
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand; every lookup and every email is
    /// built through it.
    /// </summary>
    private IPriceRequestViewCommand _command;
    private bool _sendOrderMode;
    private ProjectType _projectType;

    /// <summary>
    /// Replaces the command given to the constructor, so later loads and sends use the new one.
    /// </summary>
    public void WithCommand(IPriceRequestViewCommand command)
    {
        _command = command;
    }

    public PriceRequestView(IPriceRequestViewCommand command)
    {
        _command = command;
        InitializeComponent();
        Caption = Resources.SendPriceRequest;
        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            buttons[DialogResult.OK].Text = Resources.Send;
            buttons[DialogResult.OK].OnAsyncClick(ButtonSend_ClickAsync).DisposeWhen(this);
        });
    }

    /// <summary>
    /// Stays null unless the caller sets it, and is forwarded together with the current-sorting
    /// checkbox.
    /// </summary>
    public KeyValuePair<string, bool>[] SortInfo { get; set; }

    public void SetSendOrderMode()
    {
        _sendOrderMode = true;
        Caption = Resources.SendOrder;
        // An order carries the order report and the tender documents only.
        chkXml.Visible = chkXlsx.Visible = chkPdf.Visible = cmbNs3459Version.Visible = false;
    }

    protected override async Task ViewReadyAsync()
    {
        // A missing company name only warns, and loading goes on.
        if (!await _command.HasCompanyNameAsync())
        {
            ShowWarning(Resources.CompanyNameRequired);
        }

        _projectType = await _command.GetProjectTypeAsync();

        // Subcontractors without an email address are listed but cannot be chosen.
        foreach (var item in _command.GetSubcontractorNames())
        {
            lstRecipients.Items.Add(new CheckedListBoxItem(item.Value, item.Text, item.IsActive ? CheckState.Checked : CheckState.Unchecked, item.IsActive));
        }
        // The count includes recipients that are shown but disabled.
        lblRecipients.Text = $"{Resources.NumberOfRecipients}: {lstRecipients.Items.Count}";

        foreach (var document in await _command.GetTenderDocumentsAsync(_sendOrderMode))
        {
            lstDocuments.Items.Add(new CheckedListBoxItem(document.Key, document.Value));
        }

        var emails = await _command.GetContactEmailsAsync();
        // Falls back from the price request reply-to to the worker email and then to the company
        // email, taking the first one that is not null.
        txtReplyTo.Text = emails.PriceRequestReplyTo ?? emails.WorkerEmail ?? emails.CompanyEmail;

        // True disables the XML attachment, false leaves it chosen, null leaves it to the user.
        var disableXml = await _command.DisableXmlExportAsync();
        chkXml.Enabled = disableXml != true;
        chkXml.Checked = disableXml == false;
    }

    private async Task ButtonSend_ClickAsync(object sender, EventArgs e)
    {
        var documentIds = CheckedValues(lstDocuments).ToArray();
        // Splits on semicolons and commas, trims each part and drops empty ones, so "x; ,y" gives
        // ["x", "y"].
        var replyTo = txtReplyTo.Text.Split([';', ','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();

        if (_sendOrderMode)
        {
            // The recipient list plays no part here; only the checked documents and the reply-to
            // list go to the command.
            OpenLink(await WithProgressBarAsync(() => _command.GetOrderEmailAsync(documentIds, replyTo, chkCurrentSorting.Checked, SortInfo)));
            return;
        }

        var chosen = CheckedValues(lstRecipients).ToHashSet();
        // Falls back to Ns34592023 when the combo holds no Ns3459Version, for example null.
        var version = cmbNs3459Version.EditValue is Ns3459Version v ? v : Ns3459Version.Ns34592023;
        // Emails are built in the order GetSubcontractors returns them, not in the order they
        // appear in the list.
        foreach (var subcontractor in _command.GetSubcontractors().Where(s => chosen.Contains(s.Id)))
        {
            var result = await WithProgressBarAsync(() => _command.GetPriceRequestEmailAsync(subcontractor, chkXml.Checked, chkXlsx.Checked, chkPdf.Checked,
                documentIds, replyTo, _projectType, chkCurrentSorting.Checked, SortInfo, version));
            // The first error stops the loop, and emails already opened for earlier subcontractors
            // stay open.
            if (!string.IsNullOrEmpty(result.ErrorMsg))
            {
                ShowError(result.ErrorMsg);
                // Clears the dialog result so the dialog does not end as OK after an error.
                DialogResult = DialogResult.None;
                return;
            }

            OpenLink(result.EmlFile);
        }
    }

    /// <summary>
    /// Every item value must be a Guid, because the cast throws on anything else.
    /// </summary>
    private static IEnumerable<Guid> CheckedValues(CheckedListBoxControl list) =>
        list.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => (Guid)i.Value);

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
        lblRecipients = new LabelControl();
        lstRecipients = new CheckedListBoxControl();
        lstDocuments = new CheckedListBoxControl();
        chkXml = new CheckEdit();
        chkXlsx = new CheckEdit();
        chkPdf = new CheckEdit();
        chkCurrentSorting = new CheckEdit();
        cmbNs3459Version = new LookUpEdit();
        txtReplyTo = new TextEdit();
        SuspendLayout();
        // 
        // lblRecipients
        // 
        lblRecipients.Dock = DockStyle.Top;
        lblRecipients.Name = "lblRecipients";
        // 
        // lstRecipients
        // 
        lstRecipients.CheckOnClick = true;
        lstRecipients.Dock = DockStyle.Fill;
        lstRecipients.Name = "lstRecipients";
        // 
        // lstDocuments
        // 
        lstDocuments.CheckOnClick = true;
        lstDocuments.Dock = DockStyle.Bottom;
        lstDocuments.Name = "lstDocuments";
        lstDocuments.Height = 120;
        // 
        // chkXml
        // 
        chkXml.Dock = DockStyle.Bottom;
        chkXml.Name = "chkXml";
        chkXml.Properties.Caption = Resources.Xml;
        // 
        // cmbNs3459Version
        // 
        cmbNs3459Version.Dock = DockStyle.Bottom;
        cmbNs3459Version.Name = "cmbNs3459Version";
        cmbNs3459Version.ShowListItems(Ns3459Version.None.ToListItem());
        cmbNs3459Version.EditValue = Ns3459Version.Ns34592023;
        // 
        // chkXlsx
        // 
        chkXlsx.Dock = DockStyle.Bottom;
        chkXlsx.Name = "chkXlsx";
        chkXlsx.Properties.Caption = Resources.Excel;
        // 
        // chkPdf
        // 
        chkPdf.Checked = true;
        chkPdf.Dock = DockStyle.Bottom;
        chkPdf.Name = "chkPdf";
        chkPdf.Properties.Caption = Resources.Pdf;
        // 
        // chkCurrentSorting
        // 
        chkCurrentSorting.Dock = DockStyle.Bottom;
        chkCurrentSorting.Name = "chkCurrentSorting";
        chkCurrentSorting.Properties.Caption = Resources.ExportToXlsx;
        // 
        // txtReplyTo
        // 
        txtReplyTo.Dock = DockStyle.Bottom;
        txtReplyTo.Name = "txtReplyTo";
        // 
        // $this
        // 
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(lstRecipients);
        Controls.Add(lblRecipients);
        Controls.Add(lstDocuments);
        Controls.Add(cmbNs3459Version);
        Controls.Add(chkXml);
        Controls.Add(chkXlsx);
        Controls.Add(chkPdf);
        Controls.Add(chkCurrentSorting);
        Controls.Add(txtReplyTo);
        Name = nameof(PriceRequestView);
        Size = new System.Drawing.Size(500, 500);
        ResumeLayout(false);
    }

    private IContainer components;
    private LabelControl lblRecipients;
    private CheckedListBoxControl lstRecipients;
    private CheckedListBoxControl lstDocuments;
    private CheckEdit chkXml;
    private CheckEdit chkXlsx;
    private CheckEdit chkPdf;
    private CheckEdit chkCurrentSorting;
    private LookUpEdit cmbNs3459Version;
    private TextEdit txtReplyTo;
}
