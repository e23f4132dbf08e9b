/*
 * Edits the customer and invoice-check customer data of a project, or of the addition currently
 * selected, since Contact falls back to the project only when no addition is set. Handlers compare
 * view values with the contact and save through the mediator only when something differs. An
 * addition edit first copies the addition's customer fields onto every addition in the selected
 * batch and saves each one. A project save publishes ProjectChangedArgs so other presenters
 * reload. Event subscriptions and the customer list handler are released when the view is
 * disposed.
 */
using MediatR;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.User.Query;
using GetProjectById = Misazo.MeldeVan.Application.Project.Query.GetProjectById;
using Misazo.MeldeVan.Module.Views.ProjectFilter;

namespace Misazo.MeldeVan.Module.Views.ProjectCustomerData;
public class ProjectCustomerDataPresenter : Presenter<IProjectCustomerDataView>
{
	private readonly IMediator _mediator;
	private readonly IEventAggregator _events;
	private readonly IUser _user;
	private Project? _project;
	private Addition? _addition;
	/// <summary>
	/// Batch of additions chosen through AdditionsChangedAsync; it stays null until a batch is
	/// chosen, and then TrySaveAdditionsAsync does nothing.
	/// </summary>
	private List<Addition>? _additions;
	/// <summary>
	/// Every handler reads and writes through this, so a selected addition takes all edits and the
	/// project is untouched.
	/// </summary>
	private IContactInfo? Contact => (IContactInfo?)_addition ?? _project;

	public ProjectCustomerDataPresenter(
		IProjectCustomerDataView view,
		Project project,
		Addition? addition,
		CreateCustomerFactory createCustomerFactory,
		IEventAggregator events,
		IUser user,
		IMediator mediator,
		ICustomerList customerList) : base(view)
	{
		_project = project;
		_addition = addition;
		_events = events;
		_user = user;
		_mediator = mediator;

		// Tying the subscriptions to the view stops events from reaching this presenter after the
		// view is gone.
		View.DisposeWith(
			events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync),
			events.SubscribeTask<AdditionModifiedArgs>(AdditionModifiedAsync));

		View.WithCommand(new ProjectCustomerDataViewCommand(
			ViewReadyAsync,
			HasWriteAccessAsync,
			CustomerChangedAsync,
			InvoiceCheckCustomerChangedAsync,
			PersonChangedAsync,
			InvoiceCheckPersonChangedAsync,
			() => createCustomerFactory().View,
			a =>
			{
				// Selecting a single addition leaves _additions as it is, so a later save still
				// copies values onto the previous batch.
				_addition = a;
				LoadProjectData();
				View.ToggleAddresses(a != null);
			},
			AdditionsChangedAsync,
			SaveCustomAddressAsync,
			() => customerList,
			() => Contact));

		customerList.CustomerModifiedAsync += CustomerModifiedAsync;
		// Without unhooking, the shared customer list would keep calling this presenter after its
		// view closed.
		View.Disposed += (_, _) =>
		{
			customerList.CustomerModifiedAsync -= CustomerModifiedAsync;
		};
	}

	private Task ViewReadyAsync()
	{
		LoadProjectData();
		View.ToggleAddresses(_addition != null);
		return Task.CompletedTask;
	}

	private async Task<bool> HasWriteAccessAsync()
	{
		// An addition needs the additions right, as on the addition screen; the project contact
		// needs the Contact right.
		if (_addition != null)
		{
			// Both branches send the same permission query; they differ only in which right is
			// checked.
			return (await _mediator.Send(new GetCachedUserPermission(_user.Id, _project!.Id))).HasWriteRight(Right.ProjectAdditions);
		}
		var userRightsHelper = await _mediator.Send(new GetCachedUserPermission(_user.Id, _project!.Id));
		return userRightsHelper.HasWriteRight(Right.ContactsContacts);
	}

	private void LoadProjectData()
	{
		View.SetContactInfo(Contact);
		// Invoice addresses exist only on additions, so project data sets the contact alone.
		if (_addition != null)
		{
			View.InvoiceAddress = _addition.InvoiceAddress;
			View.InvoiceCheckAddress = _addition.InvoiceCheckAddress;
		}
	}

	private async Task AdditionsChangedAsync(Guid[] keys)
	{
		_addition = null;
		// Cleared first, so null or empty keys leave no addition and the view falls back to the
		// project contact.
		_additions = new();
		if (keys != null && keys.Length > 0)
		{
			View.ToggleAddresses(true);
			_additions = await _mediator.Send(new GetAdditionsByIds(keys));
			// The key is true for a blank address, and false sorts before true. For [blank, "Main
			// St"] the second addition is chosen; when all are blank, the first is chosen.
			_addition = _additions.MinBy(p => string.IsNullOrWhiteSpace(p.InvoiceAddress));
		}
		View.ToggleAddresses(_addition != null);
		LoadProjectData();
	}

	private async Task CustomerChangedAsync(Customer? customer)
	{
		// Saving only on a change avoids a save each time the view raises the event with an
		// unchanged value.
		if (Contact.CustomerId != View.CustomerId)
		{
			Contact.CustomerId = View.CustomerId;
			Contact.CustomerContactPersonId = View.CustomerContactPersonId;
			if (_addition != null)
			{
				// A null customer clears the invoice address.
				_addition.InvoiceAddress = customer?.GetFullAddress();
				View.InvoiceAddress = _addition.InvoiceAddress;
				// The batch is updated before the current contact is saved, so every addition
				// carries the new customer.
				await TrySaveAdditionsAsync();
			}

			await SaveAsync();
		}
	}

	private async Task InvoiceCheckCustomerChangedAsync(Customer? customer)
	{
		if (Contact.InvoiceCheckCustomerId != View.InvoiceCheckCustomerId)
		{
			Contact.InvoiceCheckCustomerId = View.InvoiceCheckCustomerId;
			Contact.InvoiceCheckCustomerContactPersonId = View.InvoiceCheckCustomerContactPersonId;
			if (_addition != null)
			{
				_addition.InvoiceCheckAddress = customer?.GetFullAddress();
				View.InvoiceCheckAddress = _addition.InvoiceCheckAddress;
				await TrySaveAdditionsAsync();
			}

			await SaveAsync();
		}
	}

	private async Task SaveCustomAddressAsync(bool check)
	{
		// True means the invoice-check address was edited; false means the invoice address.
		if (check)
		{
			if (_addition!.InvoiceCheckAddress != View.InvoiceCheckAddress)
			{
				_addition.InvoiceCheckAddress = View.InvoiceCheckAddress!;
				await TrySaveAdditionsAsync();
				await SaveAsync();
			}
		}
		else
		{
			if (_addition!.InvoiceAddress != View.InvoiceAddress)
			{
				_addition.InvoiceAddress = View.InvoiceAddress!;
				await TrySaveAdditionsAsync();
				await SaveAsync();
			}
		}
	}

	private Task PersonChangedAsync()
	{
		if (Contact.CustomerContactPersonId != View.CustomerContactPersonId)
		{
			Contact.CustomerContactPersonId = View.CustomerContactPersonId;
			return SaveAsync();
		}

		return Task.CompletedTask;
	}

	private Task InvoiceCheckPersonChangedAsync()
	{
		if (Contact.InvoiceCheckCustomerContactPersonId != View.InvoiceCheckCustomerContactPersonId)
		{
			Contact.InvoiceCheckCustomerContactPersonId = View.InvoiceCheckCustomerContactPersonId;
			return SaveAsync();
		}

		return Task.CompletedTask;
	}

	private async Task CustomerModifiedAsync(Customer customer)
	{
		if (_addition != null)
		{
			// View events are suppressed while the addresses are written into the view.
			View.PreventEvents(true);
			// The two checks are independent, so one customer used in both roles updates both
			// addresses.
			if (customer.Id == _addition.CustomerId)
			{
				_addition.InvoiceAddress = customer.GetFullAddress();
				View.InvoiceAddress = _addition.InvoiceAddress;
			}

			if (customer.Id == _addition.InvoiceCheckCustomerId)
			{
				_addition.InvoiceCheckAddress = customer.GetFullAddress();
				View.InvoiceCheckAddress = _addition.InvoiceCheckAddress;
			}

			// This runs even when neither id matched, so the batch is saved again unchanged.
			await TrySaveAdditionsAsync();
			View.PreventEvents(false);
		}
	}

	private async Task SaveAsync()
	{
		if (_addition != null)
		{
			await _mediator.Send(new Save(_addition));
		}
		else
		{
			await _mediator.Send(new Save(_project!));
			// Only project saves notify; ProjectChangedAsync ignores events this presenter sent
			// itself.
			_events.Publish(new ProjectChangedArgs
			{
				Sender = this,
				ProjectId = _project!.Id
			});
		}
	}

	private async Task TrySaveAdditionsAsync()
	{
		if (_additions != null && _additions.Count > 0)
		{
			foreach (var ad in _additions)
			{
				// All six customer fields are copied from the current addition so the batch stays
				// uniform.
				ad.CustomerId = _addition!.CustomerId;
				ad.InvoiceCheckCustomerId = _addition.InvoiceCheckCustomerId;
				ad.CustomerContactPersonId = _addition.CustomerContactPersonId;
				ad.InvoiceCheckCustomerContactPersonId = _addition.InvoiceCheckCustomerContactPersonId;
				ad.InvoiceAddress = _addition.InvoiceAddress;
				ad.InvoiceCheckAddress = _addition.InvoiceCheckAddress;
				await _mediator.Send(new Save(ad));
			}

			// Published only when at least one addition was saved.
			_events.Publish(new ReloadAdditionArgs { ReloadAdditions = true });
		}
	}

	private async Task ProjectChangedAsync(ProjectChangedArgs args)
	{
		// A reload happens only for another sender's change to this same project, and only while
		// the project, not an addition, is shown.
		if (args.Sender != this && _addition == null && args.ProjectId == _project!.Id)
		{
			var project = await _mediator.Send(new GetProjectById(_project.Id));
			_project = project;
			LoadProjectData();
		}
	}

	private Task AdditionModifiedAsync(AdditionModifiedArgs args)
	{
		if (_additions != null && _additions.Count > 0)
		{
			// Re-querying the same ids resets _addition to the MinBy choice, dropping any
			// single-addition selection.
			return AdditionsChangedAsync(_additions.Select(p => p.Id).ToArray());
		}

		return Task.CompletedTask;
	}
}
