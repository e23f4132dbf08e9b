/*
 * Builds an addition report by combining flags from the request with rows read from the database
 * and with results from three other request handlers. Handle copies the report flags and resolves
 * the project and company first. It then loads the user, the stored addition record, its
 * description text and the worker name when the matching ids are present, and loads budgets last.
 * Later steps read flags already set on the result, so the order of the steps matters. Each lookup
 * by id uses SingleAsync, so a missing or duplicated row ends the call with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Reports.Query
{
    using Misazo.MeldeVan.Application.Reports.Models;
    public class GetAdditionNsReportHandler : IRequestHandler<GetAdditionNsReport, AdditionReport>
    {
        private IApplicationDbContext db;
        private IRequestHandler<GetAdditionBudgets, List<Budget>> additionBudgetsHandler;
        private IRequestHandler<GetCompany, Company> companyHandler;
        private IRequestHandler<GetProject, Project> projectHandler;
        /// <summary>
        /// The sub-handlers are called directly through their Handle methods, and each receives
        /// this call's cancellation token.
        /// </summary>
        public GetAdditionNsReportHandler(IApplicationDbContext db, IRequestHandler<GetAdditionBudgets, List<Budget>> additionBudgetsHandler, IRequestHandler<GetCompany, Company> companyHandler, IRequestHandler<GetProject, Project> projectHandler)
        {
            this.db = db;
            this.additionBudgetsHandler = additionBudgetsHandler;
            this.companyHandler = companyHandler;
            this.projectHandler = projectHandler;
        }


        public async Task<AdditionReport> Handle(GetAdditionNsReport request, CancellationToken cancel)
        {
            // Project and company are awaited one after the other before the object is built, and
            // the false flag is passed to GetProject as given.
            AdditionReport result = new AdditionReport
            {
                Posts = request.Posts,
                Deviation = request.Deviation,
                Specification = request.Specification,
                Response = request.Response,
                Project = await projectHandler.Handle(new GetProject(request.ProjectId, false), cancel).ConfigureAwait(false),
                Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false)
            };

            if (request.UserId != null)
            {
                result.User = await db.User
                    .Where(p => p.Id == request.UserId.Value)
                    .Select(p => new Reports.Models.User
                    {
                        FullName = p.FullName,
                        ContactInfo = p.ContactInfo
                    })
                    .SingleAsync(cancel).ConfigureAwait(false);
            }

            // RTF columns are projected only when their flag is set: Specification selects the
            // compensation and progress texts, and Response selects the reason text. Otherwise
            // those properties are null and the text is not read.
            if (request.Addition.AdditionNsId != null)
            {
                result.Addition = await db.AdditionNs
                    .Where(p => p.Id == request.Addition.AdditionNsId.Value)
                    .Select(p => new Addition
                    {
                        AdditionReason = p.AdditionReason,
                        IsPriceChanged = p.IsPriceChanged,
                        IsCostChanged = p.IsCostChanged,
                        IsBasisCostChanged = p.IsBasisCostChanged,
                        IsDeadlineChanged = p.IsDeadlineChanged,
                        IsUnitPriceChanged = p.IsUnitPriceChanged,
                        IsUnknownChanged = p.IsUnknownChanged,
                        AdditionPriceChange = p.AdditionPriceChange,
                        DeadlineDelayReason = p.DeadlineDelayReason,
                        AdditionCostSpecification = p.AdditionCostSpecification,
                        AnswerDeadlineDate = p.AnswerDeadlineDate,
                        AdditionalOrderNr = p.AdditionalOrderNr,
                        AdditionalOrderDate = p.AdditionalOrderDate,
                        AdditionCostBasis = p.AdditionCostBasis,
                        CompensationConsequenceRtf = result.Specification ? p.CompensationConsequenceText.Rtf : null,
                        ProgressConsequenceRtf = result.Specification ? p.ProgressConsequenceText.Rtf : null,
                        ReasonRtf = result.Response ? p.ReasonText.Rtf : null  
                    })
                    .SingleAsync(cancel).ConfigureAwait(false);
                // Spec comes from the request rather than from the stored row, and it is assigned
                // only when the stored record was loaded.
                result.Addition.Spec = request.Addition.AdditionSpec;
            }
            // These values are taken from the request, not from the stored record.
            result.Addition.OfferActualPeriod = request.Addition.OfferActualPeriod;
            result.Addition.IsWarned = request.Addition.IsWarned;
            result.Addition.Number = request.Addition.Number;
            result.Addition.Name = request.Addition.Name;
            result.Addition.AdditionType = request.Addition.AdditionType;
            result.Addition.WarningDate = request.Addition.WarningDate;
            result.Addition.InvoiceAddress = request.Addition.InvoiceAddress;
            // The description text is loaded only for deviation reports that reference a text. In
            // any other case DescriptionRtf is left untouched.
            if (result.Deviation && request.Addition.DescriptionTextId != null)
            {
                result.Addition.DescriptionRtf = await db.Text
                    .Where(p => p.Id == request.Addition.DescriptionTextId.Value)
                    .Select(p => p.Rtf)
                    .SingleAsync(cancel).ConfigureAwait(false);
            }

            if (request.Addition.WorkerId != null)
            {
                result.Addition.WorkerName = await db.Worker
                                                    .Where(p => p.Id == request.Addition.WorkerId.Value)
                                                    .Select(p => $"{p.Firstname} {p.Lastname}")
                                                    .SingleAsync(cancel).ConfigureAwait(false);

                // An empty first or last name leaves stray spaces from the interpolation.
                // Collapsing each run of whitespace and trimming turns " B" into "B" and "A   B"
                // into "A B".
                result.Addition.WorkerName = Regex.Replace(result.Addition.WorkerName, @"\s+", " ").Trim();
            }

            // Budgets are requested by project id and addition id only for reports that show
            // posts. Otherwise Budgets is never assigned.
            if (request.Posts)
            {
                result.Budgets = await additionBudgetsHandler.Handle(new GetAdditionBudgets(request.ProjectId,
                        request.Addition.Id), cancel)
                    .ConfigureAwait(false);
            }

            // The result holds only the parts that the request's flags and ids selected.
            return result;
        }
    }
}
