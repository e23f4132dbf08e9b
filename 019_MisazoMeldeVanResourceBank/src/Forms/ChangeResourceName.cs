/*
 * A small modal dialog with two labelled text boxes at fixed positions, one for a resource's name
 * and one for its short name. The constructor sets the localized caption, adds labels and boxes,
 * and creates OK and Cancel buttons. The two properties read and write the box texts directly, so
 * a caller fills them before showing the dialog and reads them back afterwards.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Properties;

namespace Misazo.MeldeVan.ResourceBank.Forms
{
    /// <summary>
    /// Asks for a resource's new name and short name; the caller reads both back after OK.
    /// </summary>
    [Localization("6b1f3e52-8d0a-4c7e-b4a9-2f5c7d9e1a30")]
    public class ChangeResourceName : Misazo.MeldeVan.Controls.MeldeVanDialog
    {
        /// <summary>
        /// Both boxes start at x 110 and are 260 wide, with their rows 28 pixels apart. The labels
        /// sit 3 pixels lower, at y 15 and 43, so their text lines up.
        /// </summary>
        private readonly TextEdit txtName = new() { Location = new System.Drawing.Point(110, 12), Width = 260 };
        private readonly TextEdit txtShortName = new() { Location = new System.Drawing.Point(110, 40), Width = 260 };

        public ChangeResourceName()
        {
            Caption = Resources.ChangeName;
            Size = new System.Drawing.Size(384, 72);
            Controls.Add(new LabelControl { Text = Resources.Name, Location = new System.Drawing.Point(12, 15) });
            Controls.Add(new LabelControl { Text = Resources.ShortName, Location = new System.Drawing.Point(12, 43) });
            Controls.Add(txtName);
            Controls.Add(txtShortName);

            CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel });
        }

        /// <summary>
        /// Returns exactly what the box holds, with no trimming or check for empty text.
        /// </summary>
        public string ResourceName
        {
            get => txtName.Text;
            set => txtName.Text = value;
        }

        public string ResourceShortName
        {
            get => txtShortName.Text;
            set => txtShortName.Text = value;
        }
    }
}
