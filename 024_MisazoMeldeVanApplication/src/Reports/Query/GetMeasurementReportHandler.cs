/*
 * Builds a measurement report for one project by combining the project, company and optional
 * addition headers with a filtered list of measurement items and their budget posts. Filters
 * compose onto a single EF Core query, and an outgoing invoice id replaces every other filter.
 * After loading, optional steps drop linked item pairs, attach pictures and documents, and compute
 * earlier quantities per budget post. The budget comparer fetched first is used last, to sort the
 * items and give each budget post a running number.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Query;

/// <summary>
/// Answers GetMeasurementReport through MediatR, reusing other request handlers for the company,
/// project and budget comparer instead of querying those itself.
/// </summary>
public class GetMeasurementReportHandler(IApplicationDbContext db,
    IRequestHandler<GetCompany, Models.Company> companyHandler,
    IRequestHandler<GetProject, Models.Project> projectHandler,
    IRequestHandler<Budget.Query.GetBudgetComparer, BudgetComparer> budgetComparerHandler)
    : IRequestHandler<GetMeasurementReport, MeasurementReport>
{
    private IApplicationDbContext dbContext = db;
    private IRequestHandler<GetCompany, Models.Company> companyHandler = companyHandler;
    private IRequestHandler<GetProject, Models.Project> projectHandler = projectHandler;
    private IRequestHandler<Budget.Query.GetBudgetComparer, BudgetComparer> budgetComparerHandler = budgetComparerHandler;

    public async Task<MeasurementReport> Handle(GetMeasurementReport request, CancellationToken cancel)
    {
        // The comparer is only needed at the final sort, but it is fetched before the report
        // queries.
        var budgetComparer = await budgetComparerHandler.Handle(new Budget.Query.GetBudgetComparer(request.ProjectId), cancel).ConfigureAwait(false);
        var model = new MeasurementReport
        {
            Project = await projectHandler.Handle(new GetProject(request.ProjectId), cancel).ConfigureAwait(false),
            Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false),
            PrintOnlyFirstRow = request.PrintOnlyFirstRow,
            PrintObjects = request.ObjectName
        };

        // Addition stays null when no id is given or when the id matches no row.
        if (request.AdditionId is not null)
        {
            model.Addition = await dbContext.Addition.Where(p => p.Id == request.AdditionId)
                                          .Select(p => new Models.Addition
                                          {
                                              Number = p.Number,
                                              AdditionType = p.AdditionType,
                                              Name = p.Name
                                          })
                                          .FirstOrDefaultAsync(cancel).ConfigureAwait(false);

        }

        // Every later filter is added to this IQueryable, so all of them run as one database query
        // in ToListAsync below.
        var items = dbContext.MeasurementItem.Where(p => p.Budget.ProjectId == request.ProjectId);
        // An invoice id selects exactly the items on that invoice and ignores addition, status,
        // date, budget, chapter and notes filters.
        if (request.OutgoingInvoiceId != null)
            items = items.Where(p => p.OutgoingInvoiceId == request.OutgoingInvoiceId);
        else
        {
            // A null AdditionId is compared as IS NULL by EF Core, so it keeps only items whose
            // budget belongs to no addition.
            items = items.Where(p => p.Budget.AdditionId == request.AdditionId);

            // Status filtering is skipped for a null or empty array, and also when the first entry
            // is not above zero, so a leading 0 means all statuses.
            if ((request.Statuses?.Length ?? 0) > 0 && request.Statuses[0] > 0)
                items = items.Where(p => request.Statuses.Contains(p.MeasurementStatus));

            // Regular and closing flags combine: both true keeps everything, and both false leaves
            // no items.
            if (!request.PrintRegular)
                items = items.Where(p => p.IsClosing);
            if (!request.PrintClosing)
                items = items.Where(p => !p.IsClosing);
            if (request.PrintNotInvoiced)
                items = items.Where(p => p.OutgoingInvoiceId == null);

            // Both bounds are required, and one bound alone applies no date filter. The end is
            // moved to midnight of the next day, so DateTo at 15:30 still includes items from any
            // time that day.
            if (request.DateFrom.HasValue && request.DateTo.HasValue)
            {
                var from = request.DateFrom.Value.Date;
                var to = request.DateTo.Value.Date.AddDays(1);
                items = items.Where(p => p.Date != null && p.Date >= from && p.Date < to);
            }

            // Explicit budget keys take precedence, and the chapter keys are then ignored.
            if (request.BudgetKeys?.Length > 0)
            {
                items = items.Where(p => request.BudgetKeys.Contains(p.BudgetId));
            }
            else
            {
                // The all-posts key turns chapter filtering off. The without-chapter key selects
                // only budgets that have no chapter, ignoring any other keys listed with it.
                if (!request.ChapterKeys.Contains(PostnrChapter.AllPostsId))
                {
                    if (!request.ChapterKeys.Contains(PostnrChapter.WithoutChapterId))
                        items = items.Where(p => p.Budget.PostnrChapterId != null && request.ChapterKeys.Contains((Guid)p.Budget.PostnrChapterId));
                    else
                        items = items.Where(p => p.Budget.PostnrChapterId == null);
                }
            }

            if (request.InternalNotes)
                items = items.Where(p => !string.IsNullOrEmpty(p.InternalNotes));
        }

        // Budget text is chosen by mode: RTF for full text, plain text when only the first row
        // prints, and neither when internal notes are printed.
        model.Items = await items.Select(p => new Models.MeasurementItem
        {
            Id = p.Id,
            MeasurementStatus = p.MeasurementStatus,
            Quantity = p.Quantity,
            SequenceNr = p.SequenceNr,
            SequenceNr2 = p.SequenceNr2,
            IsClosing = p.IsClosing,
            Date = p.Date,
            InternalNotes = request.InternalNotes ? p.InternalNotes : null,
            DescriptionRtf = request.DescriptionRtf && !string.IsNullOrEmpty(p.DescriptionText.Plain) ? p.DescriptionText.Rtf : null,
            ObjectName = request.ObjectName ? p.MeasurementObject.Name : null,
            GeminiConnectedId = p.GeminiConnectedMeasurementId,
            GeminiConnectedRelatedId = p.GeminiConnectedRelatedMeasurementId,
            Budget = new Models.Budget
            {
                DescriptionRtf = !request.PrintOnlyFirstRow && !request.InternalNotes ? p.Budget.DescriptionText.Rtf : null,
                DescriptionPlain = request.PrintOnlyFirstRow && !request.InternalNotes ? p.Budget.DescriptionText.Plain : null,
                Id = p.Budget.Id,
                AdditionId = p.Budget.AdditionId,
                PostnrChapterId = p.Budget.PostnrChapterId,
                PostNr = p.Budget.PostNr,
                WorkCode = p.Budget.WorkCode,
                ChapterPath = p.Budget.ChapterPath,
                SequenceNr1 = p.Budget.SequenceNr1,
                SequenceNr2 = p.Budget.SequenceNr2,
                UnitName = p.Budget.UnitName,
                Quantity = p.Budget.Quantity,
                UnitPrice = p.Budget.UnitPrice,
                PostPrice = p.Budget.PostPrice
            }
        }).ToListAsync(cancel).ConfigureAwait(false);

        // An item whose related id matches another loaded item's connected id marks that id for
        // removal. Example: A has connected id X and B has related id X, so both A and B are
        // dropped.
        if (request.SkipRelated)
        {
            var skipIds = model.Items.Where(p => p.GeminiConnectedRelatedId.HasValue && model.Items.Any(w => w.GeminiConnectedId == p.GeminiConnectedRelatedId)).Select(p => p.GeminiConnectedRelatedId).ToArray();
            model.Items.RemoveAll(p => skipIds.Contains(p.GeminiConnectedId) || skipIds.Contains(p.GeminiConnectedRelatedId));
        }

        // With no items, the picture, document, quantity and numbering steps are skipped along
        // with their database queries.
        if (model.Items.Count > 0)
        {

            if (request.WithPictures)
            {
                var keys = model.Items.Select(p => p.Id).ToArray();

                // One query loads the pictures for all items. Because it is ordered by SequenceNr
                // and Where keeps that order, each item's pictures stay in sequence.
                var pictures = await dbContext.MeasurementItemPicture.Where(c => keys.Contains(c.MeasurementItemId))
                                                               .OrderBy(p => p.SequenceNr)
                                                               .Select(p => new
                                                               {
                                                                   p.Description,
                                                                   p.MeasurementItemId,
                                                                   p.Picture.ImageData
                                                               })
                                                               .ToListAsync(cancel).ConfigureAwait(false);

                foreach (var item in model.Items)
                    item.Pictures = pictures.Where(p => p.MeasurementItemId == item.Id)
                                          .Select(p => new Models.MeasurementItemPicture
                                          {
                                              Description = p.Description,
                                              Image = p.ImageData
                                          })
                                          .ToArray();
            }

            // One document query serves both the file-name list and the PDF keys.
            if (request.PrintDocumentList || request.PrintDocuments)
            {
                IQueryable<MeasurementItemDocument> docs = dbContext.MeasurementItemDocument;
                // Closing-all mode collects printed documents from every measurement item under
                // the budgets of closing items, including items this report filtered out.
                if (request.PrintClosingAllDocuments)
                {
                    var keys = model.Items.Where(p => p.IsClosing).Select(p => p.Budget.Id).Distinct().ToArray();
                    docs = docs.Where(p => keys.Contains(p.MeasurementItem.BudgetId) && p.IsPrinted);
                }
                else
                {
                    var keys = model.Items.Select(p => p.Id).ToArray();
                    docs = docs.Where(c => keys.Contains(c.MeasurementItemId) && c.IsPrinted);
                }


                // Sorting by SequenceNr here fixes the order of the per-item arrays built from xs.
                var xs = await docs.OrderBy(p => p.SequenceNr)
                                   .Select(p => new
                                   {
                                       p.Document.Id,
                                       p.Document.FileName,
                                       p.Document.FileType,
                                       p.MeasurementItemId,
                                       p.MeasurementItem.BudgetId
                                   })
                                   .ToListAsync(cancel)
                                   .ConfigureAwait(false);


                // In closing-all mode only closing items get Documents or DocumentKeys, and the
                // other items keep their unset values.
                foreach (var item in model.Items)
                {
                    if (request.PrintDocumentList)
                    {
                        if (request.PrintClosingAllDocuments)
                        {
                            if (item.IsClosing)
                            {
                                item.Documents = xs.Where(p => p.BudgetId == item.Budget.Id)
                                                 .Select(p => p.FileName)
                                                 .ToArray();

                            }
                        }
                        else
                        {
                            item.Documents = xs.Where(p => p.MeasurementItemId == item.Id)
                                             .Select(p => p.FileName)
                                             .ToArray();
                        }
                    }

                    if (request.PrintDocuments)
                    {
                        if (request.PrintClosingAllDocuments)
                        {
                            if (item.IsClosing)
                            {
                                // Only files whose type is ".pdf", in any letter case, give keys
                                // for embedded printing.
                                item.DocumentKeys = xs.Where(p => p.BudgetId == item.Budget.Id &&
                                                                  string.Equals(p.FileType, ".pdf", StringComparison.OrdinalIgnoreCase))
                                                      .Select(p => p.Id)
                                                      .ToArray();
                            }
                        }
                        else
                        {
                            item.DocumentKeys = xs.Where(p => p.MeasurementItemId == item.Id &&
                                                              string.Equals(p.FileType, ".pdf", StringComparison.OrdinalIgnoreCase))
                                                 .Select(p => p.Id)
                                                 .ToArray();
                        }
                    }
                }
            }
            // Earlier quantities are computed from every measurement item on the affected budgets,
            // not only the filtered ones, so the totals reflect the full history of each post.
            if (request.CalculateQuantities)
            {
                var bKeys = model.Items.Select(p => p.Budget.Id).Distinct().ToArray();
                var measurementItems = await dbContext.MeasurementItem.Where(p => bKeys.Contains(p.BudgetId))
                                                                .Select(p => new
                                                                {
                                                                    p.Id,
                                                                    p.BudgetId,
                                                                    p.SequenceNr,
                                                                    p.SequenceNr2,
                                                                    p.Quantity,
                                                                    ObjectName = p.MeasurementObject.Name
                                                                })
                                                                .ToListAsync(cancel)
                                                                .ConfigureAwait(false);


                foreach (var group in measurementItems.GroupBy(p => p.BudgetId))
                {
                    // Running totals follow SequenceNr and then SequenceNr2. With quantities 5, 3
                    // and 2, PrevQuantity becomes 0, 5 and 8.
                    var mi = group.OrderBy(w => w.SequenceNr).ThenBy(w => w.SequenceNr2).ToArray();
                    decimal prevQuantity = default;
                    // Items without an object share the empty-string key, so they are totalled
                    // together as one object.
                    var objectQuantities = mi.GroupBy(p => p.ObjectName ?? string.Empty).ToDictionary(p => p.Key, _ => decimal.Zero);

                    foreach (var item in mi)
                    {
                        var objectName = item.ObjectName ?? string.Empty;
                        // Items outside the report get no values, but they still add to the totals
                        // below.
                        var model_item = model.Items.FirstOrDefault(p => p.Id == item.Id);
                        if (model_item is not null)
                        {
                            model_item.PrevQuantity = prevQuantity;
                            model_item.ObjectPrevQuantity = objectQuantities[objectName];
                        }

                        // The item's own quantity is added after assignment, so each value counts
                        // only items before it.
                        objectQuantities[objectName] += item.Quantity;

                        prevQuantity += item.Quantity;
                    }
                }
            }
            // The budget comparer decides post order, and sequence numbers order the items within
            // a post.
            model.Items = model.Items.OrderBy(p => p.Budget, budgetComparer)
                                     .ThenBy(p => p.SequenceNr)
                                     .ThenBy(p => p.SequenceNr2)
                                     .ToList();
            // Nr increases each time the budget id changes between neighbouring items. Budgets A,
            // A, B, therefore, get 1, 1, 2.
            uint i = 0;
            var prevId = Guid.Empty;
            model.Items.ForEach(p =>
            {
                if (prevId != p.Budget.Id)
                    ++i;
                prevId = p.Budget.Id;
                p.Budget.Nr = (int)i;
            });
        }
        return model;
    }
}
