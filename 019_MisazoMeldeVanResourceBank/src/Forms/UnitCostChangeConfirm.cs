/*
 * Shows a list of resources in a read-only grid with Yes and No buttons. The Resources setter
 * feeds the grid directly. The group-name column is unbound, so the grid asks for it row by row
 * and the handler looks up each row's ResourceGroupId in Groups.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Linq;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.ResourceBank.Forms
{
    [Localization("f1aedafb-4a0c-4a6a-903c-25235fb2f236")]
    public partial class UnitCostChangeConfirm : Misazo.MeldeVan.Controls.MeldeVanDialog
    {
        public UnitCostChangeConfirm()
        {
            InitializeComponent();

            CreateButtons(new DialogResult[] {
                DialogResult.Yes,
                DialogResult.No });
        }

        /// <summary>
        /// Set this before the grid draws if group names should show.
        /// </summary>
        public List<ResourceGroup> Groups { get; set; }

        public List<Resource> Resources
        {
            set => gridControl1.DataSource = value;
        }

        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.IsGetData && e.Column == colGroupName)
            {
                if (e.Row is Resource r)
                {
                    // If Groups is null or no group matches the id, the cell gets null and shows
                    // empty.
                    e.Value = Groups?.FirstOrDefault(p => p.Id == r.ResourceGroupId)?.Name;
                }
            }
        }
    }
}
