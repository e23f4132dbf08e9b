/*
 * Runs the outgoing-invoice screen of one project. The constructor gives the view a command object
 * built from delegates, so the view's loads, saves, deletes, printing, creation and exports go
 * through the private methods below. Most of these methods forward a MediatR request scoped to the
 * stored project id. After a successful write they publish aggregator events about budget,
 * measurement, addition or project changes. Five subscriptions made in the constructor reload
 * parts of the view when matching events arrive, and most of them filter by project id. The Visma
 * export checks the customer, stores an export record holding a merged PDF report, and then sends
 * a bus message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.ServiceBus.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Extensions;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Messaging.EventTopics;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.TimeWork;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice
{
    using OutgoingInvoiceItem = Misazo.MeldeVan.Domain.Entities.OutgoingInvoiceItem;
    using Timework = Misazo.MeldeVan.Domain.Entities.Timework;
	public class OutgoingInvoicePresenter : Presenter<IOutgoingInvoiceView>
	{
		private readonly Application.Common.Interfaces.IUser _user;
		private readonly IEventAggregator _events;
		private readonly IPrint _print;
		
		private readonly Module.Views.PostnrEditor.PostnrEditorFactory _postnrEditorPresenterFactory;
		private readonly Views.Prognosis.PrognosisFactory _prognosisFactory;
		private readonly MediatR.IMediator _mediator;
		
		private readonly Application.Common.Interfaces.ICustomerList _customerList;
		
		private readonly Rebus.Bus.IBus _bus;
		private readonly TimeWorkFactory _timeWorkFactory;
		private readonly InvoicingPlan.InvoicingPlanFactory _invoicingPlanFactory;
		private readonly AddAdditWork.AddAdditWorkFactory _addAdditionWorkFactory;
		
		private readonly ProjectCustomerDataFactory _projectCustomerDataFactory;
		
		private readonly Guid _projectId;
		/// <summary>
		/// Holds the user-name lookup. It stays null until the first name request, is then filled
		/// once from the cached query and is reused for the rest of the presenter's life.
		/// </summary>
		private IReadOnlyDictionary<Guid, string> _userNames;

		public OutgoingInvoicePresenter(Guid projectId,
			
			IOutgoingInvoiceView view,
			Application.Common.Interfaces.IUser user,
			IEventAggregator events,
			IPrint print,
			TimeWorkFactory timeWorkFactory,
			InvoicingPlan.InvoicingPlanFactory invoicingPlanFactory,
			Module.Views.PostnrEditor.PostnrEditorFactory postnrEditorPresenterFactory,
			AddAdditWork.AddAdditWorkFactory addAdditionWorkFactory,
			Infrastructure.Reporting.ICustomReportService customReport,
			ProjectCustomerDataFactory projectCustomerDataFactory,
			Module.Views.Documents.OutgoingInvoice.OutgoingInvoiceDocFactory documentsFactory,
			Module.Views.Documents.IncomingInvoiceByAddition.IncomingInvoiceByAdditionDocFactory incomingDocumentsFactory,
			Module.Views.Chat.ChatFactory chatFactory,
			Views.Prognosis.PrognosisFactory prognosisFactory,
			IOnlineHelp help,
			MediatR.IMediator mediator,
			Application.Common.Interfaces.ICustomerList customerList,
			Rebus.Bus.IBus bus)
			: base(view)
		{
			_projectId = projectId;
			_user = user;
			_events = events;
			_print = print;
			
			_timeWorkFactory = timeWorkFactory;
			_invoicingPlanFactory = invoicingPlanFactory;
			_postnrEditorPresenterFactory = postnrEditorPresenterFactory;
			
			_prognosisFactory = prognosisFactory;
			_mediator = mediator;
			_customerList = customerList;
			_bus = bus;
			
			_addAdditionWorkFactory = addAdditionWorkFactory;
			_projectCustomerDataFactory = projectCustomerDataFactory;
			
			// These event subscriptions are handed to the view through DisposeWith, so they are
			// released together with the view rather than outliving it.
			view.DisposeWith(
				events.SubscribeTask<RefreshMetadataArgs>(ReloadPrognosisAsync),
				events.SubscribeTask<ReloadAdditionArgs>(ReloadAdditionAsync),
				events.SubscribeTask<MeasurementChangedArgs>(MeasurementModifiedAsync),
				events.SubscribeTask<ReloadInvoiceArgs>(ReloadInvoiceAsync),
				events.SubscribeTask<ReloadBudgetArgs>(ReloadPrognosis2Async));

			// The command constructor takes its arguments by position, so the order of the
			// delegates below must match its parameter order exactly. Swapping two delegates with
			// the same signature would compile but wire the wrong action.
			view.WithCommand(new OutgoingInvoiceViewCommand(
				GetPostnrEditor,
				GetTimeWorkView,
				
				GetInvoicingPlanView,
				GetPrognosisView,
				
				() => documentsFactory.Invoke().View,
				() => incomingDocumentsFactory.Invoke().View,
				
				GetAddAdditionWork,
				GetDisputedBudgetsAsync,
				GetProjectCustomerNameAsync,
				GetAdditionsAsync,
				
				GetInvoicesAsync,
				
				SaveOutgoingInvoiceAsync,
				SaveOutgoingInvoiceItemAsync,
				SaveOutgoingInvoiceSubItemAsync,
				LoadInvoiceItemsAsync,
				DeleteOutgoingInvoiceAsync,
				PrintInvoicesAsync,
				CreateInvoiceAsync,
				ExportInvoiceToXml,
				UpdateMeasurementsQuantitiesAsync,
				InvoiceMeasurementsQuantitiesAsync,
				UpdateOriginalQuantityAsync,
				UpdatePercentFromMetadataAsync,
				
				HasWriteAccessAsync,
				HasProjectExportAccessAsync,
				GetMessagePrefix,
				help.Open,
				() => mediator.Send(
					new GetBudgetComparer(projectId), CancellationToken.None),
				() => customReport.GetReportsAsync(
					AppModule.outgoinginvoice,
					(c) => c.ProjectId = projectId),
				
				UpdateIsCompletedAsync, 
				async id =>
				{
					// The first call loads the names. Later calls reuse the field and make no
					// further query.
					if (_userNames == null)
					{
						var lookup = await mediator.Send(
							new Application.User.Query.GetCachedUserNames(), CancellationToken.None);

						_userNames = lookup;
					}

					// Returns an empty string for a null id or an id missing from the lookup. For
					// example, null gives "", and a known id gives the stored name.
					return id.HasValue && _userNames.TryGetValue(id.Value, out var name) ? name : string.Empty;
				},
				ExportToVismaAsync, 
				GetVismaStatusAsync,
				AttachDocumentAsync, 
				GetProjectCustomerDataViewAsync, 
				GetInvoiceSubItemsAsync,
				id => mediator.Send(new HasProductionPlan(id)),
				(invoice, dateTo) => mediator.Send(new InvoiceProductionPlan(invoice, invoice.OutgoingInvoiceItem, dateTo, projectId)), 
				() => chatFactory.Invoke(projectId).View));
		}

		private Task<KeyValuePair<Guid, int?>[]> GetDisputedBudgetsAsync()
			=> _mediator.Send(new GetDisputedBudgets(_projectId), CancellationToken.None);
		
		/// <summary>
		/// Reads the project's CustomerId and resolves the name from the in-memory customer list.
		/// </summary>
		private async Task<string> GetProjectCustomerNameAsync()
		{
			var project = await _mediator.Send(new GetProjectBasicInfoById(_projectId), CancellationToken.None);
			// Yields null when the in-memory list holds no customer with that id. This method does
			// not load the list itself.
			return _customerList.BindingList.FirstOrDefault(p => p.Id == project.CustomerId)?.Name;
		}

		private Task<List<Domain.Entities.Addition>> GetAdditionsAsync()
			=> _mediator.Send(new Application.Addition.Query.GetAdditions(_projectId, false), CancellationToken.None);

		private Task<List<Domain.Entities.OutgoingInvoice>> GetInvoicesAsync()
			=> _mediator.Send(new GetOutgoingInvoicesWithAdditions(_projectId), CancellationToken.None);

		private async Task<InvoiceStoreResult> SaveOutgoingInvoiceAsync(Domain.Entities.OutgoingInvoice invoice)
		{
			var result = await _mediator.Send(new SaveOutgoingInvoice(invoice), CancellationToken.None);
			// Publishes only when the save succeeded and the invoice is linked to at least one
			// addition. The event carries the invoice's own addition ids.
			if (result.StoreResult == InvoiceStoreResult.Success && invoice.AdditionIds.Length != 0)
			{
				_events.Publish(new OutgoingInvoiceModifiedArgs{AdditionIds = invoice.AdditionIds});
			}

			return result.StoreResult;
		}

		private async Task<InvoiceStoreResult> SaveOutgoingInvoiceItemAsync(Domain.Entities.OutgoingInvoice invoice, OutgoingInvoiceItem invoiceItem)
		{
			var result = await _mediator.Send(new SaveOutgoingInvoiceItem(invoice, invoiceItem), CancellationToken.None);
			
			if (result.StoreResult == InvoiceStoreResult.Success)
			{
				// A budget change from an item save publishes both budget and measurement events.
				// The sub-item save below publishes only the budget event.
				if (result.BudgetChanged)
				{
					_events.Publish(new UpdateBudgetArgs{ProjectId = _projectId});
					_events.Publish(new MeasurementChangedArgs{ProjectId = _projectId});
				}
				
				// Reads invoiceItem.Budget without a null check, so every item passed here needs a
				// Budget. The event names just the one addition that budget belongs to.
				if (invoiceItem.Budget.AdditionId.HasValue)
				{
					_events.Publish(new OutgoingInvoiceModifiedArgs{AdditionIds = new[] { invoiceItem.Budget.AdditionId.Value }});
				}
			}
			
			return result.StoreResult;
		}

		private async Task<InvoiceStoreResult> SaveOutgoingInvoiceSubItemAsync(Domain.Entities.OutgoingInvoice invoice, OutgoingInvoiceItem invoiceItem, OutgoingInvoiceSubItem invoiceSubItem)
		{
			var result = await _mediator.Send(new SaveOutgoingInvoiceSubItem(invoice, invoiceItem, invoiceSubItem), CancellationToken.None);

			if (result.StoreResult == InvoiceStoreResult.Success)
			{
				if (result.BudgetChanged)
				{
					_events.Publish(new UpdateBudgetArgs{ProjectId = _projectId});
				}
				
				// Same rule as for items: an addition event is sent only when the parent item's
				// budget belongs to an addition.
				if (invoiceItem.Budget.AdditionId.HasValue)
				{
					_events.Publish(new OutgoingInvoiceModifiedArgs{AdditionIds = new[] { invoiceItem.Budget.AdditionId.Value }});
				}
			}
			
			return result.StoreResult;
		}

		private Task UpdateIsCompletedAsync(OutgoingInvoiceItem[] items, bool completed)
			=> _mediator.Send(new MarkInvoiceItemsAsCompleted(items, completed), CancellationToken.None);
		
		private async Task<DeleteOutgoingInvoiceResult> DeleteOutgoingInvoiceAsync(Domain.Entities.OutgoingInvoice invoice)
		{
			var deleteResult = await _mediator.Send(
				new TryDeleteOutgoingInvoice(invoice),
				CancellationToken.None);

			// A failed delete publishes nothing and returns the result for the view to handle. A
			// successful one always publishes budget and measurement events, and publishes a
			// project event only when the handler reports a project change.
			if (deleteResult.DeleteResult == InvoiceDeleteResult.Success)
			{
				if (deleteResult.ProjectChanged)
				{
					_events.Publish(new ProjectChangedArgs {Sender = this, ProjectId = _projectId});
				}
				_events.Publish(new UpdateBudgetArgs { ProjectId = _projectId });
				_events.Publish(new MeasurementChangedArgs { ProjectId = _projectId });
			}
			
			return deleteResult;
		}

		private Task<List<OutgoingInvoiceSubItem>> GetInvoiceSubItemsAsync(OutgoingInvoiceItem invoiceItem)
			=> _mediator.Send(new GetOrCreateSubItems(invoiceItem, _projectId), CancellationToken.None);

		private async Task<InvoiceStoreResult> UpdateOriginalQuantityAsync(
			Domain.Entities.OutgoingInvoice invoice, List<OutgoingInvoiceItem> invoiceItems, decimal percent)
		{
			var result = await _mediator.Send(
				new UpdateTotalPercentages(invoice, invoiceItems, percent), CancellationToken.None);
			
			if (result.StoreResult == InvoiceStoreResult.Success)
			{
				if (result.BudgetChanged)
				{
					_events.Publish(new UpdateBudgetArgs{ProjectId = _projectId});
				}
				
				// Collects addition ids from every item on the invoice, not only from the
				// invoiceItems argument, and removes duplicates. For example, items whose budgets
				// point to A, A, B and none give [A, B].
				var additionIds = invoice.OutgoingInvoiceItem
					.Where(p => p.Budget.AdditionId.HasValue)
					.Select(p => p.Budget.AdditionId.Value)
					.Distinct()
					.ToArray();
				
				// No event is sent when no item belongs to an addition.
				if (additionIds.Length != 0)
				{
					_events.Publish(new OutgoingInvoiceModifiedArgs{AdditionIds = additionIds});
				}
			}
			
			return result.StoreResult;
		}

		/// <summary>
		/// Unlike InvoiceMeasurementsQuantitiesAsync below, this sends no measurement event after
		/// updating.
		/// </summary>
		private async Task UpdateMeasurementsQuantitiesAsync(Domain.Entities.OutgoingInvoice invoice)
		{
			await _mediator.Send(
				new UpdateMeasurementsQuantities(
					invoice.OutgoingInvoiceItem,
					invoice.MeasurementsUntil,
					_projectId), CancellationToken.None);
		}

		private async Task InvoiceMeasurementsQuantitiesAsync(Domain.Entities.OutgoingInvoice invoice)
		{
			await _mediator.Send(
				new InvoiceMeasurementsQuantities(
					invoice.OutgoingInvoiceItem, invoice,
					_projectId), CancellationToken.None);
			
			// Raised after the quantities are invoiced, so views listening for measurement changes
			// reload.
			_events.Publish(new MeasurementChangedArgs { ProjectId = _projectId });
		}

		/// <summary>
		/// Export is only requested through an event. Nothing here waits for it or reports its
		/// outcome.
		/// </summary>
		private void ExportInvoiceToXml(Domain.Entities.OutgoingInvoice outgoingInvoice)
			=> _events.Publish(
				new ExportBudgetToXmlArgs
				{
					ProjectId = _projectId,
					OutgoingInvoiceId = outgoingInvoice.Id
				});

		/// <summary>
		/// Unlike the other save paths, this publishes no events, even when the update succeeds.
		/// </summary>
		private async Task<InvoiceStoreResult> UpdatePercentFromMetadataAsync(Domain.Entities.OutgoingInvoice invoice)
		{
			var result = await _mediator.Send(
				new UpdatePercentFromMetadata(invoice), CancellationToken.None);
			
			return result.StoreResult;
		}

		private async Task PrintInvoicesAsync(List<Domain.Entities.OutgoingInvoice> invoices, Domain.Entities.OutgoingInvoice selected, 
			List<Timework> timeWorks, DateTime? from, DateTime? to, bool withNr)
		{
			// The printer receives the full project record, which is loaded fresh on every print.
			var project = await _mediator.Send(new GetProjectById(_projectId), CancellationToken.None);
			_print.OutgoingInvoices(project, invoices, selected, timeWorks, from, to, withNr);
		}

		private async Task<Domain.Entities.OutgoingInvoice> CreateInvoiceAsync(OutgoingInvoiceType type, Guid[] additionIds = null)
		{
			var result = await _mediator.Send(new CreateInvoice(_projectId, type, additionIds), CancellationToken.None);
			// A null invoice from the handler means nothing was created. The method then returns
			// null and publishes no events.
			if (result.Invoice is null)
			{
				return null;
			}
			
			// A measurement event is always sent after a successful creation. The addition event
			// reuses the additionIds argument, which is null when the caller left it at its
			// default.
			_events.Publish(new MeasurementChangedArgs { ProjectId = _projectId });
			if (result.AdditionsChanged)
			{
				_events.Publish(new OutgoingInvoiceModifiedArgs{AdditionIds = additionIds});
			}
				
			if (result.ProjectChanged)
			{
				_events.Publish(new ProjectChangedArgs {Sender = this, ProjectId = _projectId});
			}
				
			return result.Invoice;
		}

		private async Task LoadInvoiceItemsAsync(Domain.Entities.OutgoingInvoice invoice)
		{
			// Items are loaded only when the collection is empty, so repeated calls on a loaded
			// invoice cost nothing. An invoice that truly has no items queries again on each call.
			if (invoice.OutgoingInvoiceItem.Count == 0)
			{
				await _mediator.Send(
					new LoadInvoiceItems(invoice), CancellationToken.None);
			}
		}

		/// <summary>
		/// Each getter below creates a new child presenter through its factory, bound to this
		/// project, and returns only its view.
		/// </summary>
		private Module.Views.PostnrEditor.IPostnrEditorView GetPostnrEditor() 
			=> _postnrEditorPresenterFactory.Invoke(
				_projectId, null, null).View;
		
		private Views.Prognosis.IPrognosisView GetPrognosisView() 
			=> _prognosisFactory.Invoke(_projectId).View;
		
		private ITimeWorkView GetTimeWorkView() 
			=> _timeWorkFactory.Invoke(_projectId).View;
		
		private InvoicingPlan.IInvoicingPlanView GetInvoicingPlanView() 
			=> _invoicingPlanFactory.Invoke(_projectId).View;
		
		private AddAdditWork.IAddAdditWork GetAddAdditionWork() 
			=> _addAdditionWorkFactory.Invoke(_projectId).View;

		private string GetMessagePrefix()
			=> _user.GetMessagePrefix();

		private async Task<VismaExportResult> ExportToVismaAsync(Domain.Entities.OutgoingInvoice invoice)
		{
			// The customer list is loaded first so that the BindingList lookups below can find the
			// customer.
			await _customerList.LoadAsync();

			var project = await _mediator.Send(
				new GetProjectBasicInfoById(_projectId), CancellationToken.None);

			Guid? customerId = project.CustomerId;
			var customerName = string.Empty;
			// When the customer comes from the invoice's additions, that customer's id and name
			// replace the project customer.
			if (invoice.CustomerFromAddition)
			{
				var customer = await _mediator.Send(
					new GetCustomerByAdditions(invoice.AdditionIds), CancellationToken.None);

				customerId = customer.CustomerId;
				customerName = customer.CustomerName;
			}
				
			var currentCustomer = _customerList.BindingList
				.FirstOrDefault(p => p.Id == customerId);
			// The checks run in this order: an invoice that already has a Visma export date and an
			// invoice number is refused, then a missing customer, then a missing organisation
			// number.
			if (invoice.VismaExportDate is { } && !string.IsNullOrEmpty(invoice.InvoiceNr))
			{
				return VismaExportErrors.InvoiceAlreadyRegistered;
			}
			if (!customerId.HasValue && string.IsNullOrEmpty(customerName))
			{
				return VismaExportErrors.MissingCustomer;
			}
			// For a project customer, a missing Visma customer number is accepted as long as the
			// customer has a registry number. In this branch project.CustomerId equals customerId.
			if (!invoice.CustomerFromAddition)
			{
				if (currentCustomer?.VismaCustomerNumber is null)
				{
					if (string.IsNullOrEmpty(_customerList.BindingList
						    .FirstOrDefault(p => p.Id == project.CustomerId)?.RegistryNumber))
					{
						return VismaExportErrors.MissingOrgNumber;
					}
				}
			}

			var databaseId = await _mediator.Send(
				new GetDatabaseId(), CancellationToken.None);

			var exportInvoice = await _mediator.Send(
				new GetVismaExportInvoice(invoice.Id), CancellationToken.None);

			// The record returned by the query is overwritten with values from the invoice, the
			// project and the resolved customer. CustomerName falls back to the addition
			// customer's name when no list entry matched.
			exportInvoice.Id = invoice.Id;
			exportInvoice.InvoiceDate = invoice.InvoiceDate;
			exportInvoice.SequenceNr = invoice.SequenceNr;
			exportInvoice.InvoiceType = invoice.OutgoingInvoiceType.GetName();
			exportInvoice.CustomerName = currentCustomer?.Name ?? customerName;
			exportInvoice.CustomerCode = currentCustomer?.VismaCustomerNumber?.ToString();
			exportInvoice.CustomerOrgNr = currentCustomer?.RegistryNumber;
			exportInvoice.ProjectNr = project.Number;
			exportInvoice.ProjectName = project.Name;
			exportInvoice.PeriodSum = invoice.PeriodAmount;
			exportInvoice.PeriodDeposit = invoice.DepositPeriodAmount;
			// The amount to invoice is the period amount minus the period deposit. For example,
			// 100000 minus 20000 gives 80000.
			exportInvoice.InvoiceSum = invoice.PeriodAmount - invoice.DepositPeriodAmount;
			exportInvoice.Addition = string.Join(", ", invoice.Additions);
				
			var report = new OutgoingInvoiceReport
			{
				PrintDate = true, WithResume = true, ShowPreviousPeriod = true
			};

			XtraReport invoiceReport;
			// Deposit invoices fill the report with addition data and use one layout. Every other
			// type fills only items marked as printed and uses the other layout.
			if (invoice.OutgoingInvoiceType == OutgoingInvoiceType.depositinvoice)
			{
				await _mediator.Send(
					new FillOutgoingInvoiceReport(report, invoice, _projectId)
					{
						AdditionData = true,
						UserId = _user.Id
					}, CancellationToken.None);

				invoiceReport = new XtraReportAvdragsnotaLiggende(report);
			}
			else
			{
				await _mediator.Send(
					new FillOutgoingInvoiceReport(report, invoice, _projectId)
					{ OnlyIsPrinted = true, UserId = _user.Id }, CancellationToken.None);

				invoiceReport = new XtraReportTilleggsnota(report);
			}
		
			// The generated report comes first, then the PDFs of the invoice's printed documents.
			// The merged bytes become the record's InvoiceFile.
			using var merged = new MergedReport();
			await merged.AddReportAsync(invoiceReport);
			var printed = await _mediator.Send(
				new GetPrintedDocuments(invoice.Id), CancellationToken.None);

			await merged.AddPdfsAsync(printed);

			exportInvoice.InvoiceFile = await merged.GetBytesAsync();
			// The export record is saved before the bus message is sent, so the record is already
			// stored when the message goes out.
			await _mediator.Send(
				new Save(exportInvoice, false),
				CancellationToken.None);
				
			// The message carries only the invoice id and the database id. Everything else travels
			// through the saved record.
			await _bus.Send(new ExportToVismaArgs {OutgoingInvoiceId = invoice.Id, DatabaseId = databaseId}).ConfigureAwait(false);
			// Both this success value and the VismaExportErrors values above are returned as
			// VismaExportResult.
			return default(OneOf.Types.Success);
		}

		private Task<Domain.Enums.ServiceStatus> GetVismaStatusAsync() 
			=> _mediator.Send(new Application.ServiceBus.Query.GetVismaStatus());

		private async Task<IProjectCustomerDataView> GetProjectCustomerDataViewAsync()
		{
			var project = await _mediator.Send(new GetProjectById(_projectId), CancellationToken.None);

			return _projectCustomerDataFactory.Invoke(project, null).View;
		}

		private async Task<bool> HasWriteAccessAsync()
		{
			var userPermission = await GetUserPermissionAsync();
			// Editing requires the write right on ProjectInvoices. Export access below needs only
			// the read right on ProjectExport.
			return userPermission.HasWriteRight(Right.ProjectInvoices);
		}
		
		private async Task<bool> HasProjectExportAccessAsync()
		{
			var userPermission = await GetUserPermissionAsync();
			return userPermission.HasReadRight(Right.ProjectExport);
		}

		/// <summary>
		/// Both access checks above use this per-user, per-project permission query.
		/// </summary>
		private Task<Domain.Custom.UserPermission> GetUserPermissionAsync()
			=> _mediator.Send(
				new Application.User.Query.GetCachedUserPermission(
					_user.Id, _projectId), CancellationToken.None);
		
		private async Task MeasurementModifiedAsync(MeasurementChangedArgs args)
		{
			// The && binds before the ||, so a null args reloads unconditionally. Otherwise the
			// reload happens only when the event is for this project and came from the measurement
			// view.
			if (args is null || args.ProjectId == _projectId && args.FromMeasurementView)
			{
				await InvokeAsync(_ => View.ReloadDisputedBudgetsAsync());
			}
		}
		
		private async Task ReloadPrognosisAsync(RefreshMetadataArgs args)
		{
			if (args.ProjectId == _projectId)
			{
				await InvokeAsync(_ => View.LoadPrognosisAsync());
			}
		}
		
		private async Task ReloadPrognosis2Async(ReloadBudgetArgs args)
		{
			// A budget reload event refreshes the prognosis only when it is for this project and
			// its ReloadPrognosis flag is set.
			if (args.ProjectId == _projectId && args.ReloadPrognosis)
			{
				await InvokeAsync(_ => View.LoadPrognosisAsync());
			}
		}
		
		private async Task ReloadAdditionAsync(ReloadAdditionArgs args)
		{
			// Addition reloads are not filtered by project. Any event with ReloadAdditions set
			// refreshes the view.
			if (args.ReloadAdditions)
			{
				await InvokeAsync(_ => View.ReloadAdditionsAsync());
			}
		}

		private async Task ReloadInvoiceAsync(ReloadInvoiceArgs args)
		{
			// Invoice reloads from other projects are ignored.
			if (args.ProjectId == _projectId)
			{
				await InvokeAsync(_ => View.ReloadInvoicesAsync());
			}
		}

		private Task<AttachDocumentResult> AttachDocumentAsync(Guid outgoingInvoiceId, Guid documentId)
			=> _mediator.Send(new AttachDocument(outgoingInvoiceId, documentId), CancellationToken.None);
	}
}
