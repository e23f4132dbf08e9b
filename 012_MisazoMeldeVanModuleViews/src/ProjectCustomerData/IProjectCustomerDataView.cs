/*
 * View for a project's customer data, built from a Project and an Addition. It exposes customer
 * and contact ids plus editable address strings, and it takes a contact or additions to display.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Module.Views.ProjectCustomerData;

public delegate IPresenter<IProjectCustomerDataView> ProjectCustomerDataFactory(
	Project project,
	Addition addition
);

public interface IProjectCustomerDataView : IViewWithCommand<IProjectCustomerDataViewCommand>, IView
{
	/// <summary>
	/// Goes outward as an event, while PreventEvents is called inward; both carry a single bool.
	/// </summary>
	event Action<bool> PreventParentEvents;

	Guid? CustomerId { get; }
	Guid? InvoiceCheckCustomerId { get; }
	Guid? CustomerContactPersonId { get; }
	Guid? InvoiceCheckCustomerContactPersonId { get; }
	string InvoiceAddress { get; set; }
	string InvoiceCheckAddress { get; set; }

	void SetContactInfo(IContactInfo contact);
	void SetAddition(Addition addition);

	Task SetAdditionsAsync(Guid[] keys);

	void ToggleAddresses(bool show);

	void PreventEvents(bool prevent);

	void FocusOrgNr();
}
