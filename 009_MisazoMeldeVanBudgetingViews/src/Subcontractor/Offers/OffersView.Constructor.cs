using System.Linq;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;

public partial class OffersView
{
    public OffersView(ILayoutManager layoutManager, IOffersViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        _offerTotals = new Dictionary<string, decimal>();
        AllOffers = new List<Offer>();
        // Offers can be edited while the tender is still being prepared or is out for offers.
        _editableTenderStatuses = [TenderStatus.None, TenderStatus.Draft, TenderStatus.Announced];

        InitializeComponent();

        btnNewEmptyOffer.OnAsyncItemClick(btnNewEmptyOffer_ItemClickAsync).DisposeWhen(this);
        btnCopySelOffer.OnAsyncItemClick(btnCopySelOffer_ItemClickAsync).DisposeWhen(this);
        btnSelectPosts.ItemClick += btnSelectPosts_ItemClick;
        btnSelectRes.OnAsyncItemClick(btnSelectRes_ItemClickAsync).DisposeWhen(this);
        btnImportXml.OnAsyncItemClick(btnImportXml_ItemClickAsync).DisposeWhen(this);
        btnSendToBudget.OnAsyncItemClick(btnSendToBudget_ItemClickAsync).DisposeWhen(this);
        btnRemoveFromBudget.ItemClick += btnRemoveFromBudget_ItemClick;
        btnChangeUnitCost.OnAsyncItemClick(btnChangeUnitCost_ItemClickAsync).DisposeWhen(this);
        btnExportExcel.OnAsyncItemClick(btnExportExcel_ItemClickAsync).DisposeWhen(this);
        btnExportExcelCurSort.OnAsyncItemClick(btnExportExcelCurSort_ItemClickAsync).DisposeWhen(this);
        btnImportExcel.OnAsyncItemClick(btnImportExcel_ItemClickAsync).DisposeWhen(this);
        dockSubcontractorDocuments.OnAsyncExpanded(dockSubcontractorDocuments_ExpandedAsync).DisposeWhen(this);
    }

    /// <summary>
    /// Enables the toolbar for the current tender, subcontractor and offer revision: editing needs
    /// write access and a tender in an editable status; posts are picked by fixed-price tenders and
    /// resources by market tenders; exports need the export right.
    /// </summary>
    public void ToggleControls()
    {
        bool editable = CanWrite && _tender != null && _editableTenderStatuses.Contains(_tender.TenderStatus);
        bool hasRevision = _subcontractor != null && _revision != null;

        menuNewOffer.Enabled = editable && _subcontractor != null;
        btnSelectPosts.Enabled = editable && _tender.TenderType == TenderType.FixedPrice;
        btnSelectRes.Enabled = editable && _tender.TenderType == TenderType.Market;
        btnImportXml.Enabled = editable && hasRevision;
        btnImportExcel.Enabled = editable && hasRevision;
        btnSendToBudget.Enabled = editable && hasRevision;
        btnRemoveFromBudget.Enabled = editable && hasRevision;
        btnChangeUnitCost.Enabled = editable && hasRevision;
        btnExportXml.Enabled = CanExport && _tender != null;
        btnExportExcel.Enabled = CanExport && hasRevision;
        btnExportExcelCurSort.Enabled = CanExport && hasRevision;
    }
}
