using System.ComponentModel;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

public partial class SubcontractorView
{
    /// <summary>
    /// Subcontractor rows are edited only with write access, and a contact person can only be
    /// picked once the row has a customer.
    /// </summary>
    private void grdvSubcontractor_ShowingEditor(object? sender, CancelEventArgs e)
    {
        var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender!;
        e.Cancel = !CanWrite
            || view.FocusedColumn?.FieldName == nameof(Domain.Entities.Subcontractor.CustomerContactPersonId) && CurrentSubcontractor?.CustomerId is null;
    }
}
