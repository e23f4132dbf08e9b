/*
 * Declares a dialog view for XML budget export: the factory needs a project id and takes optional
 * addition, subcontractor and outgoing invoice ids.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;

namespace Misazo.MeldeVan.Module.Views.ExportBudgetToXml;

/// <summary>
/// Only projectId is non-nullable; the other three ids may be null.
/// </summary>
public delegate IPresenter<IExportBudgetToXmlView> ExportBudgetToXmlFactory(
	Guid projectId,
	Guid? additionId,
	Guid? subcontractorId,
	Guid? outgoingInvoiceId
);

public interface IExportBudgetToXmlView : IViewWithCommand<IExportBudgetToXmlViewCommand>, IView, IDialog
{
	Models.Appearance Appearance { get; set; }

	/// <summary>
	/// Close is declared here in addition to the IDialog contract.
	/// </summary>
	void Close();
}
