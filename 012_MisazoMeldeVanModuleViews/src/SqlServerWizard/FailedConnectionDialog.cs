/*
 * Error dialog for a failed SQL Server connection that shows a short message and keeps the raw
 * error text behind a second button.
 */
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using System.Windows.Forms;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Infrastructure.Properties;
using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

[LocalizationAttribute("e4763199-189f-4dee-96fa-5a840156ad30")]
public partial class FailedConnectionDialog : MeldeVanDialog
{
    public string UserFriendlyMessage
    {
        // Write-only: the text goes straight into the label and cannot be read back.
        set => labelError.Text = value;
    }

    public string? ErrorMessage { get; set; }

    public FailedConnectionDialog()
    {
        InitializeComponent();

        Caption = Resources.Error;

        CreateButtons([DialogResult.Cancel, DialogResult.OK], buttons =>
        {
            // The Cancel button is relabelled as a show-more button; its click opens
            // ErrorMessageDialog with ErrorMessage as it is at click time.
            buttons[DialogResult.Cancel].Text = Resources.ShowMore;
            buttons[DialogResult.Cancel].Width = 100;
            buttons[DialogResult.Cancel].Click += (_, _) =>
            {
                using var dialog = new ErrorMessageDialog(ErrorMessage);
                dialog.Show();
            };
        });
    }
}
