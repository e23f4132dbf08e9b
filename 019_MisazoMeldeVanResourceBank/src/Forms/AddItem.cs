using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Properties;

namespace Misazo.MeldeVan.ResourceBank.Forms
{
    /// <summary>
    /// Asks for the name, resource type and active flag of a new resource group. The type can be
    /// picked only when the caller passes the existing groups (the resource group view does; the
    /// import view passes null and sets the type itself).
    /// </summary>
    [Localization("9e7a2b14-c5d3-4f68-8a1e-b3c4d5e6f708")]
    public class AddItem : Misazo.MeldeVan.Controls.MeldeVanDialog
    {
        private readonly TextEdit txtName = new() { Location = new System.Drawing.Point(110, 12), Width = 260 };
        private readonly LookUpEdit lookUpType = new() { Location = new System.Drawing.Point(110, 40), Width = 260 };
        private readonly CheckEdit chkActive = new() { Location = new System.Drawing.Point(110, 68), Width = 260, Checked = true };

        public AddItem(List<ResourceGroup>? groups)
        {
            Caption = Resources.ResourceGroup;
            Size = new System.Drawing.Size(384, groups is null ? 44 : 100);
            Controls.Add(new LabelControl { Text = Resources.Name, Location = new System.Drawing.Point(12, 15) });
            Controls.Add(txtName);
            if (groups is not null)
            {
                lookUpType.Properties.DataSource = ResourceType.ResourceRankType.ToListItem();
                lookUpType.Properties.DisplayMember = "Text";
                lookUpType.Properties.ValueMember = "Value";
                chkActive.Text = Resources.Active;
                Controls.Add(new LabelControl { Text = Resources.Type, Location = new System.Drawing.Point(12, 43) });
                Controls.Add(lookUpType);
                Controls.Add(chkActive);
            }

            CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel });
        }

        public string GroupName => txtName.Text;

        public ResourceType ResourceType => lookUpType.EditValue is ResourceType type ? type : default;

        public bool IsActive => chkActive.Checked;
    }
}
