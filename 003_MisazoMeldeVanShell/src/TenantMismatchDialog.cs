using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Shell.Properties;

namespace Misazo.MeldeVan.Shell
{
    /// <summary>
    /// Told when the database belongs to another tenant than the signed-in user. Show returns OK to
    /// restart under the database's tenant, Yes to choose another server, No to sign out, and
    /// Cancel when closed.
    /// </summary>
    internal sealed class TenantMismatchDialog : MeldeVanDialog
    {
        private readonly LabelControl _label;
        private readonly string _tenantName;

        public TenantMismatchDialog(string tenantName)
        {
            _tenantName = tenantName;
            _label = new LabelControl
            {
                AutoSizeMode = LabelAutoSizeMode.Vertical,
                Dock = DockStyle.Fill,
            };
            Controls.Add(_label);
            Width = 480;
            Height = 180;
            Caption = Resources.TenantMismatch;

            CreateButtons([DialogResult.OK, DialogResult.Yes, DialogResult.No, DialogResult.Cancel], buttons =>
            {
                buttons[DialogResult.OK].Text = string.Format(Resources.SwitchToTenant, _tenantName);
                buttons[DialogResult.Yes].Text = Resources.ChooseServer;
                buttons[DialogResult.No].Text = Resources.SignOut;
                _label.Text = string.Format(Resources.TenantMismatchText,
                    Username, Tenant, TenantId, Database, DatabaseTenant, DatabaseTenantId);
            });
        }

        public string Username { get; set; } = "";

        public string Tenant { get; set; } = "";

        public string TenantId { get; set; } = "";

        public string Database { get; set; } = "";

        public string DatabaseTenant { get; set; } = "";

        public string DatabaseTenantId { get; set; } = "";
    }
}
