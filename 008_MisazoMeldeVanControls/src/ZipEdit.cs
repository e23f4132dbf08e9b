/*
 * Text editor limited to at most four digits and registered with the DevExpress editor registry
 * under the name ZipEdit, so it can be used standalone or as a repository item in grids. Once four
 * characters are entered the value is committed at once. Inside a GridControl it is posted through
 * the focused view; otherwise it is validated.
 */
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Controls
{
    public class ZipEdit : TextEdit
    {
        public override string EditorTypeName => "ZipEdit";

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemZipEdit Properties => base.Properties as RepositoryItemZipEdit;

        /// <summary>
        /// Runs registration before the first ZipEdit is constructed.
        /// </summary>
        static ZipEdit()
        {
            RepositoryItemZipEdit.RegisterZipEdit();
        }

        public ZipEdit()
        {
            Properties.MaxLength = 4;
            Properties.Mask.MaskType = MaskType.RegEx;
            // The regex accepts zero to four digits, so an empty or partial value is allowed while
            // typing, and MaxLength 4 blocks a fifth character.
            Properties.Mask.EditMask = "\\d{0,4}";
            Properties.Mask.ShowPlaceHolders = false;
            Properties.Mask.UseMaskAsDisplayFormat = true;
            // Lets the user clear the field to a null value.
            Properties.AllowNullInput = DefaultBoolean.True;
        }
    }

    [UserRepositoryItem("RegisterZipEdit")]
    public class RepositoryItemZipEdit : RepositoryItemTextEdit
    {
        public const string ZipEditName = "ZipEdit";

        static RepositoryItemZipEdit()
        {
            RegisterZipEdit();
        }

        public RepositoryItemZipEdit()
        {
            EditValueChanged += (s, _) =>
            {
                // Fires on every change but acts only at exactly four characters: "123" does
                // nothing, and "1234" commits.
                if (s is ZipEdit zipEdit && zipEdit.Text?.Length == 4)
                {
                    if (zipEdit.Parent is GridControl gridControl)
                    {
                        gridControl.FocusedView?.PostEditor();
                    }
                    else
                    {
                        zipEdit.DoValidate();
                    }
                }
            };
        }

        public override string EditorTypeName => ZipEditName;

        /// <summary>
        /// Adds the class info to the default registry, linking the name to the editor, repository
        /// item, view info, painter and accessibility types.
        /// </summary>
        public static void RegisterZipEdit() =>
            EditorRegistrationInfo.Default.Editors.Add(
                new EditorClassInfo(ZipEditName, typeof(ZipEdit), typeof(RepositoryItemZipEdit), typeof(TextEditViewInfo),
                    new DevExpress.XtraEditors.Drawing.TextEditPainter(), true, (System.Drawing.Image?)null, typeof(DevExpress.Accessibility.TextEditAccessible)));
    }
}
