/*
 * A small modal dialog with two labelled text boxes at fixed positions, for a worker's first and
 * last name. Unlike ChangeResourceName, the constructor sets no caption. It adds the labels and
 * boxes and creates OK and Cancel buttons. The properties pass straight through to the box texts,
 * so the caller fills them before showing the dialog and reads them afterwards.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Properties;

namespace Misazo.MeldeVan.ResourceBank.Forms
{
    /// <summary>
    /// Asks for a worker's new first and last name; the caller sets the caption and reads both names
    /// back after OK.
    /// </summary>
    [Localization("0c9d4a7e-3f21-4b86-9e5d-7a1b2c3d4e5f")]
    public class ChangeWorkerName : Misazo.MeldeVan.Controls.MeldeVanDialog
    {
        private readonly TextEdit txtFirstname = new() { Location = new System.Drawing.Point(110, 12), Width = 260 };
        private readonly TextEdit txtLastname = new() { Location = new System.Drawing.Point(110, 40), Width = 260 };

        public ChangeWorkerName()
        {
            // The same 384 by 72 size and row layout as ChangeResourceName: boxes at y 12 and 40,
            // labels 3 pixels lower.
            Size = new System.Drawing.Size(384, 72);
            Controls.Add(new LabelControl { Text = Resources.FirstName, Location = new System.Drawing.Point(12, 15) });
            Controls.Add(new LabelControl { Text = Resources.LastName, Location = new System.Drawing.Point(12, 43) });
            Controls.Add(txtFirstname);
            Controls.Add(txtLastname);

            CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel });
        }

        /// <summary>
        /// Returns exactly what the box holds, with no trimming or check for empty text.
        /// </summary>
        public string Firstname
        {
            get => txtFirstname.Text;
            set => txtFirstname.Text = value;
        }

        public string Lastname
        {
            get => txtLastname.Text;
            set => txtLastname.Text = value;
        }
    }
}
