/*
 * Defines the commands the subcontractor view calls, and gives every member a default body that
 * implementers may override. These defaults change no data: save, delete, print and validation
 * return a completed task, and yes/no queries return false. List queries return a new empty list
 * on each call, schema queries return an empty schema, and ReloadTenderAsync hands back the tender
 * it was given. The view getters build real view objects, but wire each one to a command object
 * whose constructor arguments are all null. Where a view needs a layout manager, it gets one with
 * a no-op JSON serializer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Budgeting.Views.PriceRequest;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Evaluation;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.Documents.Tender;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor
{
    [DelegatingContractImplementation]
    public interface ISubcontractorViewCommand : ICommand
    {
        /// <summary>
        /// By default the view is told it has no write access.
        /// </summary>
        Task<bool> HasWriteAccessAsync() { return Task.FromResult(false); }

        /// <summary>
        /// The offers layout manager is given the file name "layout.txt"; every argument of the
        /// offers command is null.
        /// </summary>
        IOffersView GetOffersView() { return new OffersView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new OffersViewCommand(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)); }

        /// <summary>
        /// The string cast selects the LayoutManager constructor overload that takes a string, here
        /// passing a null file name.
        /// </summary>
        IChangedPostsView GetChangedPostsView() { return new ChangedPostsView(new LayoutManager((string)null, new NoOpJsonSerializer()), new ChangedPostsViewCommand(null, null, null, null)); }

        IEvaluationView GetEvaluationView() { return new EvaluationView(new EvaluationViewCommand(null, null, null)); }

        ICreateCustomerView GetCreateCustomerView() { return new CreateCustomerView(new CreateCustomerViewCommand(null, null)); }

        ITenderDocView GetDocumentsView() { return new TenderDocView(new TenderDocViewCommand(null, null, null, null, null, null, null, null, null)); }

        /// <summary>
        /// The default prints nothing, whatever tender, subcontractor or revision keys are passed.
        /// </summary>
        Task PrintAsync(Domain.Entities.Tender tender, Domain.Entities.Subcontractor subcontractor, Guid[] revisionKeys) { return Task.CompletedTask; }

        Task SaveTextAsync(Domain.Entities.Text text) { return Task.CompletedTask; }

        Task SaveTenderAsync(Domain.Entities.Tender tender) { return Task.CompletedTask; }

        Task SaveWorkerAsync(Domain.Entities.Worker worker) { return Task.CompletedTask; }

        Task SelectedTenderChangedAsync(Domain.Entities.Tender tender) { return Task.CompletedTask; }

        Task SaveSubcontractorAsync(Domain.Entities.Subcontractor subcontractor) { return Task.CompletedTask; }

        /// <summary>
        /// False is reported for every subcontractor.
        /// </summary>
        Task<bool> SubcontractorHasCalculationsAsync(Domain.Entities.Subcontractor subcontractor) { return Task.FromResult(false); }

        Task DeleteSubcontractorAsync(Domain.Entities.Subcontractor subcontractor) { return Task.CompletedTask; }

        /// <summary>
        /// Reports Done without removing anything.
        /// </summary>
        Task<Domain.Enums.DeletingResult> RemovePriceRequestAsync(Domain.Entities.Tender tender) { return Task.FromResult(Domain.Enums.DeletingResult.Done); }

        /// <summary>
        /// Returns the same instance it received, not a fresh copy.
        /// </summary>
        Task<Domain.Entities.Tender> ReloadTenderAsync(Domain.Entities.Tender tender) { return Task.FromResult(tender); }

        /// <summary>
        /// The subcontractor list and tender arguments are ignored by this default.
        /// </summary>
        IPriceRequestView GetPriceRequestView(List<Domain.Entities.Subcontractor> subcontractors, Domain.Entities.Tender tender) { return new PriceRequestView(new PriceRequestViewCommand(null, null, null, null, null, null, null, null, null)); }

        void ShowHelp(Infrastructure.Constants.HelpChapters chapter) { }

        /// <summary>
        /// Each call returns a new empty list, so callers can add to it without affecting later
        /// calls.
        /// </summary>
        Task<List<ICustomReportSource>> GetCustomReportsAsync() { return Task.FromResult(new List<ICustomReportSource>()); }

        ICustomerList GetCustomerList() { return new EmptyCustomerList(); }

        Task<List<Domain.Entities.Worker>> GetWorkersAsync() { return Task.FromResult(new List<Domain.Entities.Worker>()); }

        Task<List<Domain.Entities.Tender>> GetTendersAsync() { return Task.FromResult(new List<Domain.Entities.Tender>()); }

        Task<List<Addition>> GetTenderAdditionsAsync() { return Task.FromResult(new List<Addition>()); }

        /// <summary>
        /// A newly created, empty OpenApiSchema is returned for each request; the subcontractor
        /// schema below does the same.
        /// </summary>
        Task<IOpenApiSchema> GetTenderUserSchemaAsync() { return Task.FromResult<IOpenApiSchema>(new OpenApiSchema()); }

        Task<IOpenApiSchema> GetSubcontractorUserSchemaAsync() { return Task.FromResult<IOpenApiSchema>(new OpenApiSchema()); }

        /// <summary>
        /// Completes without inspecting the list, so no tender is rejected by default.
        /// </summary>
        Task ValidateTendersAsync(List<Domain.Entities.Tender> tenders) { return Task.CompletedTask; }

        /// <summary>
        /// This view is built with no arguments, unlike the other view getters.
        /// </summary>
        IEditCustomerContactPersonView GetEditCustomerContactPersonView() { return new EditCustomerContactPersonView(); }

        Task NewCustomerContactPersonAsync(Domain.Entities.Customer customer) { return Task.CompletedTask; }
    }
}
