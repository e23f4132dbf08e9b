/*
 * Shows a small dialog that asks for a name and an import mode for a new invoice import template.
 * The constructor places a text box and a lookup at fixed positions, fills the lookup with the
 * InvoiceImportMode values, preselects Expense and adds OK and Cancel buttons. The caller reads
 * TemplateName and ImportMode once the dialog closes.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Import
{
    /// <summary>
    /// Asks for the name and import mode of a new invoice import template.
    /// </summary>
    [Localization("2a4c6e8f-1b3d-4f5a-9c7e-0d2f4a6c8e1b")]
    public class AddNew : MeldeVanDialog
    {
        private readonly TextEdit txtName = new() { Location = new System.Drawing.Point(110, 12), Width = 260 };
        private readonly LookUpEdit lookUpMode = new() { Location = new System.Drawing.Point(110, 40), Width = 260 };

        public AddNew()
        {
            Caption = Resources.AddNewTemplate;
            Size = new System.Drawing.Size(384, 72);
            // The list items expose Text and Value, and the next two lines use these as the
            // lookup's display and value members.
            lookUpMode.Properties.DataSource = default(InvoiceImportMode).ToListItem(true);
            lookUpMode.Properties.DisplayMember = "Text";
            lookUpMode.Properties.ValueMember = "Value";
            lookUpMode.EditValue = InvoiceImportMode.Expense;
            Controls.Add(new LabelControl { Text = Resources.Name, Location = new System.Drawing.Point(12, 15) });
            Controls.Add(new LabelControl { Text = Resources.Mode, Location = new System.Drawing.Point(12, 43) });
            Controls.Add(txtName);
            Controls.Add(lookUpMode);

            CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel });
        }

        public string TemplateName => txtName.Text;

        /// <summary>
        /// Falls back to Expense when the lookup holds no InvoiceImportMode, for example when it
        /// was cleared.
        /// </summary>
        public InvoiceImportMode ImportMode => lookUpMode.EditValue is InvoiceImportMode mode ? mode : InvoiceImportMode.Expense;
    }
}
