/*
 * Imports a subcontractor's priced posts, read from XML files, as offers on the tender's budget
 * lines and saves them. DeserializeAsync turns a file into post objects. ImportAsync finds the
 * tender from the subcontractor id, then builds a list of tender budget lines, one per post, each
 * carrying a new offer and possibly new description text and extra risk lines. After the loop the
 * list is saved in one context, the tender's Modified time is stamped and the posts get budget
 * models. Each helper opens and disposes its own context from the factory.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using LazyCache;
using Mapster;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Xml
{
    /// <summary>
    /// Constructs ImportOffers object.
    /// </summary>
    /// <param name="dbContextFactory">Database context factory.</param>
    /// <param name="richTextControllerFactory">Rich text controller.</param>
    public abstract class ImportOffers(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory)
    {
        private readonly IApplicationDbContextFactory dbContextFactory = dbContextFactory;
        private readonly IRichTextControllerFactory richTextControllerFactory = richTextControllerFactory;

        /// <summary>
        /// Deserializes .ati file to Post object.
        /// </summary>
        /// <typeparam name="T">PlanPost or PlainPost.</typeparam>
        /// <param name="fileName">Name of the file to be deserialized.</param>
        /// <returns>Deserialized PlainPost.</returns>
        protected Task<T> DeserializeAsync<T>(string fileName)
        {
            // Runs the blocking deserialization on the thread pool; the file and reader are
            // disposed inside the lambda once Deserialize returns, and a malformed file surfaces
            // as an exception from the awaited task.
            return Task.Run(() =>
            {
                var reader = new XmlSerializer(typeof(T));
                // With character checking off, the reader does not reject characters outside the
                // XML character ranges.
                var settings = new XmlReaderSettings() { CheckCharacters = false };

                using var file = new StreamReader(fileName);
                using var xml = XmlReader.Create(file, settings);

                return (T)reader.Deserialize(xml);
            });
        }

        /// <summary>
        /// Returns the summed offer value truncated to int; posts that fail a lookup get an Error
        /// text but are still imported.
        /// </summary>
        protected async Task<int> ImportAsync(List<PlainPost> posts, Guid subcontractorId, Guid revisionId)
        {
            var tender = await GetTenderAsync(subcontractorId).ConfigureAwait(false);

            // Budgets and risks are queried only when a post first needs them, then reused for the
            // rest of the loop.
            var getBudgetsAsync = new AsyncLazy<Dictionary<string, Budget>>(() => GetBudgetsAsync(tender.ProjectId));
            var getRisksAsync = new AsyncLazy<Dictionary<Guid, Risk>>(() => GetRisksAsync());

            var richTextController = new Lazy<IRichTextController>(() => richTextControllerFactory.Create());
            var list = new List<TenderBudget>();
            var total = 0.0m;
            foreach (var post in posts)
            {
                // Queries the database once per post, so each post gets its own fresh line
                // instance; First throws if the tender has no line with this post's Id, which
                // aborts the import before anything is saved.
                var tenderBudget = (await GetTenderBudgetsAsync(tender.Id, revisionId).ConfigureAwait(false))
                    .Where(c => c.PostId == post.Id)
                    .First();

                {
                    if (post.RiskId.HasValue)
                    {
                        // This only checks that the risk exists; a missing risk sets Error and
                        // processing goes on.
                        var risks = (await getRisksAsync.Value.ConfigureAwait(false)).Values
                            .Where(c => c.Id == post.RiskId)
                            .ToList();

                        if (risks.Count == 0)
                        {
                            post.Error = "No risk for this post";
                        }
                    }
                }

                if (post.Quantity is not null)
                {
                    var budgets = await getBudgetsAsync.Value.ConfigureAwait(false);

                    // Budgets are keyed by PostId, so a post matches at most one project budget.
                    if (budgets.TryGetValue(post.Id, out var budget))
                    {
                        budget.AdaptTo(tenderBudget);
                    }
                    else
                    {
                        post.Error = "No changes in budgets";
                    }

                    // The line keeps its description unless the file gives one. A description text
                    // must exist before SetHtmlAsync can write into it. A new one takes the
                    // calculation culture and a placeholder body, which the post text replaces.
                    if (!string.IsNullOrEmpty(post.Text))
                    {
                        tenderBudget.DescriptionText ??= new() { Culture = tenderBudget.CalculationCulture, Html = "..." };

                        await richTextController.Value.SetHtmlAsync(tenderBudget.DescriptionText, post.Text, tenderBudget.CalculationCulture).ConfigureAwait(false);
                    }

                    // A line can arrive with no offer collection, so one is created before adding.
                    tenderBudget.Offer ??= [];
                    tenderBudget.Offer.Add(new()
                    {
                        OfferRevisionId = revisionId,
                        SubcontractorId = subcontractorId,
                        OfferedQuantity = post.Quantity.Value,
                        UnitCost = post.UnitPrice ?? throw new ValidationException("Post.Price is required"),
                        // As a typed offer is saved (SaveOffer): its post cost for the requested quantity, and its first unit cost.
                        PostCost = post.UnitPrice.Value * tenderBudget.RequestedQuantity,
                        OriginalUnitCost = post.UnitPrice.Value,
                        Created = DateTime.UtcNow
                    });

                    // Sums every offer on the line, including this revision's offers already
                    // loaded from the database. For example, a loaded offer of 2 × 4.25 and the
                    // new 3 × 10.5 add 8.5 + 31.5 = 40.0.
                    total += tenderBudget.Offer.Sum(c => c.OfferedQuantity * c.UnitCost);
                }

                // RiskId is nullable, so default is null and this runs whenever a risk id is
                // present.
                if (post.RiskId != default)
                {
                    var budgets = await getBudgetsAsync.Value.ConfigureAwait(false);

                    // Each project budget with this risk is copied into a new line with one offer
                    // for quantity 1 at RiskPrice. The filters run against the list before this
                    // batch is added, so all matches of this post are kept, but a later post with
                    // the same risk adds none. RiskPrice is only required when some budget
                    // matches.
                    var riskBudgets = budgets.Values
                        .Where(c => c.RiskId == post.RiskId)
                        .Select(c => new
                        {
                            TenderBudget = (TenderBudget)c.Adapt(typeof(Budget), typeof(TenderBudget)),
                            Offers = new[] { new Offer { OfferRevisionId = revisionId, SubcontractorId = subcontractorId, OfferedQuantity = 1, UnitCost = post.RiskPrice ?? throw new ValidationException("Post.RiskPrice is required"), Created = DateTime.UtcNow } }
                        })
                        .Where(c => !list.Any(i => i.TenderId == tenderBudget.TenderId && i.PostId == c.TenderBudget.PostId))
                        .Where(c => !list.Any(i => i.TenderId == tenderBudget.TenderId && i.RiskId == c.TenderBudget.RiskId))
                        .ToList();

                    riskBudgets.ForEach(c => c.TenderBudget.Offer.AddRange(c.Offers));

                    list.AddRange(riskBudgets.Select(c => c.TenderBudget));
                }

                // The post's own line goes in after its risk copies.
                list.Add(tenderBudget);
            }

            // Saving all lines, texts and offers together happens only once the whole loop has
            // succeeded.
            await SaveAsync(list.AcceptChanges()).ConfigureAwait(false);

            await UpdateTenderAsync(tender.Id).ConfigureAwait(false);

            foreach (var post in posts)
            {
                // Posts without a budget on their line get a null Budget model.
                post.Budget = post.TenderBudget?.Budget is null ? null : (BudgetModel)post.TenderBudget?.Budget?.Adapt(typeof(Budget), typeof(BudgetModel));
            }

            // The cast truncates toward zero, so 40.99 becomes 40.
            return (int)total;
        }

        private async Task<List<TenderBudget>> GetTenderBudgetsAsync(Guid tenderId, Guid revisionId)
        {
            await using var dbContext = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

            // The projection brings back only this revision's offers, which are then appended to
            // each line's Offer collection.
            var result = await dbContext.TenderBudget
                .Where(c => c.TenderId == tenderId)
                .Select(c => new { TenderBudget = c, Offers = c.Offer.Where(e => e.OfferRevisionId == revisionId) })
                .ToListAsync().ConfigureAwait(false);

            return result
                .Select(c =>
                {
                    c.TenderBudget.Offer.AddRange(c.Offers);
                    return c.TenderBudget;
                })
                .AcceptChanges(true)
                .ToList();
        }

        private async Task<Dictionary<string, Budget>> GetBudgetsAsync(Guid projectId)
        {
            await using var dbContext = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

            // Only current, non-optional, priceable budgets that have a post id are candidates.
            var result = await dbContext.Budget
                .Where(c => c.ProjectId == projectId && c.ExpiredRevNr == null && c.IsOptional == false && c.CanBePriced && !string.IsNullOrEmpty(c.PostId))
                .Include(c => c.DescriptionText)
                .ToListAsync().ConfigureAwait(false);

            // Where several budgets share a post id, only the first one returned is kept; the
            // query has no ordering, so which one that is isn't fixed.
            return result
                .AcceptChanges(true)
                .GroupBy(c => c.PostId)
                .ToDictionary(c => c.Key, c => c.First());
        }

        private async Task<Dictionary<Guid, Risk>> GetRisksAsync()
        {
            await using var dbContext = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

            var result = await dbContext.Risk.ToListAsync().ConfigureAwait(false);

            // Loads every risk; the caller only searches its values by Id.
            return result.AcceptChanges(false).ToDictionary(c => c.Id);
        }

        private async Task<Models.Tender> GetTenderAsync(Guid subcontractorId)
        {
            await using var dbContext = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

            // FirstAsync throws if no subcontractor has this id.
            return await dbContext.Subcontractor
                .Where(c => c.Id == subcontractorId)
                .Select(c => new Models.Tender { Id = c.TenderId, ProjectId = c.Tender.ProjectId })
                .FirstAsync().ConfigureAwait(false);
        }

        private async Task<int> SaveAsync(List<TenderBudget> tenderBudgets)
        {
            var dbContext = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

            // Texts and offers are gathered from the lines so each set can be tracked alongside
            // them.
            var texts = tenderBudgets.Where(c => c.DescriptionText is not null).Select(c => c.DescriptionText).ToList();
            var offers = tenderBudgets.SelectMany(c => c.Offer).ToList();

            // Disposes the context when the method ends, awaiting disposal without returning to
            // the captured context.
            await using var _ = dbContext.ConfigureAwait(false);

            dbContext.Track(tenderBudgets);
            dbContext.Track(texts);
            dbContext.Track(offers);

            // The count of written rows is returned, but ImportAsync does not use it.
            return await dbContext.SaveChangesAsync().ConfigureAwait(false);
        }

        private async Task UpdateTenderAsync(Guid tenderId)
        {
            await using var dbContext = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

            // Sets Modified with a direct update, without loading the tender; it only runs after
            // the save above has succeeded.
            await dbContext.Tender.Where(c => c.Id == tenderId).ExecuteUpdateAsync(s => s.SetProperty(c => c.Modified, DateTime.UtcNow)).ConfigureAwait(false);
        }
    }
}
