/*
 * Provides the shared steps that derived importers use to bring a schema-validated XML project
 * file into the budget data. DeserializeAsync reads and validates the file, and the Get* methods
 * load the current schema, chapter tree, budgets and tender links. The Apply* and
 * MarkBudgetAsAdded methods merge imported text into budgets and turn changed budgets into fresh
 * rows. IsBudgetModified decides which budgets changed, and CreateRevisionAsync and
 * CreateRevisionXmlAsync number the import and archive the zipped source file. Every database
 * method opens and disposes its own context from the factory, so the entities it returns outlive
 * the context that loaded them.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using System;
using System.IO;
using System.Xml.Serialization;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Enums;
using ZipArchive = System.IO.Compression.ZipArchive;
using ZipArchiveMode = System.IO.Compression.ZipArchiveMode;
using CompressionLevel = System.IO.Compression.CompressionLevel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using DiffPlex;
using DiffPlex.Model;
using Semver;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Expressions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Xml
{
    public abstract partial class Import
    {
        /// <summary>
        /// Source of a short-lived database context; each data method creates one with await using
        /// and disposes it before returning.
        /// </summary>
        private IApplicationDbContextFactory _dbContextFactory;
        /// <summary>
        /// Used only to turn schema validation errors into the JSON text stored on the revision
        /// archive.
        /// </summary>
        private IJsonSerializer _jsonSerializer;

        /// <summary>
        /// Separator set handed to the word differ, so a change that only touches these characters
        /// splits words the same way in old and new text.
        /// </summary>
        private readonly char[] _whitespaceChars;

        protected Import(IApplicationDbContextFactory dbContextFactory, IJsonSerializer jsonSerializer)
        {
            _dbContextFactory = dbContextFactory;
            _jsonSerializer = jsonSerializer;

            _whitespaceChars = new[] { '\t', '\n', '\v', '\f', '\r', '\x20', '\x85', '\xa0', '\u1680',
                '\u2000', '\u2001', '\u2002', '\u2003', '\u2004', '\u2005', '\u2006', '\u2007', '\u2008',
                '\u2009', '\u200a', '\u2028', '\u2029', '\u202f', '\u205f', '\u3000' };
        }

        /// <summary>
        /// Exposes the factory so derived importers can open their own contexts the same way.
        /// </summary>
        protected IApplicationDbContextFactory DbContextFactory => _dbContextFactory;

        /// <summary>
        /// Validates against the XSD while deserializing and collects every validation message
        /// rather than throwing, so a file with schema errors still yields an object plus its error
        /// list. Runs on the thread pool because XmlSerializer and file reading are synchronous.
        /// </summary>
        protected static Task<XmlDeserializeResult<T>> DeserializeAsync<T>(string fileName, Stream xsdStream)
        {
            return Task.Run(() =>
            {
                var errors = new List<string>();

                // Disposing this reader also disposes the caller's XSD stream, so the stream
                // cannot be reused after this call.
                using var reader = new StreamReader(xsdStream);
                using XmlReader xsdReader = XmlReader.Create(reader);
                var serializer = new XmlSerializer(typeof(T));

                var readerSettings = new XmlReaderSettings
                {
                    CheckCharacters = true,
                    ValidationType = ValidationType.Schema
                };

                // A null target namespace takes the namespace declared in the XSD itself.
                readerSettings.Schemas.Add(null, xsdReader);
                readerSettings.ValidationEventHandler += (_, args) => errors.Add(args.Message);

                // FileMode.Open throws if the file is missing; the exception surfaces through the
                // returned task.
                using var stream = new FileStream(fileName, FileMode.Open);
                using var xmlReader = XmlReader.Create(stream, readerSettings);

                // Malformed XML or content that does not fit T throws here, while schema
                // violations only add to the errors list through the handler above.
                var result = (T)serializer.Deserialize(xmlReader);

                return new XmlDeserializeResult<T> { Ns3459 = result, Errors = errors };
            });
        }

        /// <summary>
        /// Returns the stored schema for the project and addition, or a new one that is not yet
        /// saved when none exists. A null additionId matches only rows whose AdditionId is null.
        /// </summary>
        protected async Task<PostNrSchema> GetPostNrSchemaAsync(Guid projectId, Guid? additionId)
        {
            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            PostNrSchema schema = await db.PostNrSchema
                .Where(c => c.ProjectId == projectId && c.AdditionId == additionId)
                .FirstOrDefaultAsync().ConfigureAwait(continueOnCapturedContext: false);

            if (schema == null)
            {
                // The new schema is not added to any context; the caller must save it.
                schema = new PostNrSchema
                {
                    Id = Guid.CreateVersion7(),
                    ProjectId = projectId,
                    AdditionId = additionId
                };
            }
            else
            {
                // Called before LoadFromJson so the loaded state is the baseline that later edits
                // are compared against.
                schema.AcceptChanges();
                schema.LoadFromJson();
            }

            return schema;
        }

        /// <summary>
        /// Loads all chapters of the project and addition, marks them unchanged, and builds a tree
        /// from them.
        /// </summary>
        protected async Task<PostnrChapterTree> GetChapterTreeAsync(Guid projectId, Guid? additionId)
        {
            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            List<PostnrChapter> chapters = await db.PostnrChapter
                .Where(c => c.ProjectId == projectId && c.AdditionId == additionId)
                .ToListAsync().ConfigureAwait(continueOnCapturedContext: false);

            chapters.AcceptChanges();

            var tree = new PostnrChapterTree();
            tree.Load(chapters);

            return tree;
        }

        /// <summary>
        /// Builds the next revision for this XML project without saving it. Numbering is per
        /// XmlProjectId, project and addition, so different XML projects count separately.
        /// </summary>
        protected async Task<Revision> CreateRevisionAsync(string xmlProjectId, string projectName, Ns3420Version version, Guid projectId, Guid? additionId)
        {
            var revision = new Revision
            {
                Id = Guid.CreateVersion7(),
                ProjectId = projectId,
                XmlProjectId = xmlProjectId,
                XmlProjectName = projectName,
                XmlStandardVersion = version,
                AdditionId = additionId
            };

            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            // The cast to int? makes MaxAsync return null on an empty set instead of throwing.
            int? maxRevNr = await db.Revision.Where(c => c.XmlProjectId == xmlProjectId && c.ProjectId == projectId && c.AdditionId == additionId)
                .MaxAsync(c => (int?)c.RevisionNr).ConfigureAwait(continueOnCapturedContext: false);
            // The first revision is 0; with existing revisions 0, 1 and 2 the new one gets 3.
            revision.RevisionNr = maxRevNr is null ? 0 : maxRevNr.Value + 1;

            return revision;
        }

        /// <summary>
        /// Loads only current budgets, meaning those with no ExpiredRevNr, for one XML project,
        /// together with their XML, descriptions and texts.
        /// </summary>
        protected async Task<List<Budget>> GetBudgetsAsync(string xmlProjectId, Guid projectId, Guid? additionId, bool importPrices)
        {
            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            IQueryable<Budget> budgetsToLoad = db.Budget.Where(c => c.ProjectId == projectId && !c.ExpiredRevNr.HasValue && c.AdditionId == additionId && c.XmlProjectId == xmlProjectId)
                .Include(c => c.BudgetXml)
                .Include(c => c.BudgetDescription)
                .Include(c => c.DescriptionText).Include(c => c.ExternalNoteText);
            // Calculations are loaded only when prices are not being imported, so with
            // importPrices true each budget's Calculation collection is not filled by this query.
            if (!importPrices)
            {
                budgetsToLoad = budgetsToLoad.Include(c => c.Calculation);
            }

            List<Budget> budgets = await budgetsToLoad.ToListAsync().ConfigureAwait(continueOnCapturedContext: false);

            return budgets.AcceptChanges(true);
        }

        /// <summary>
        /// Groups tender calculation links by CalculationId so the importer can look them up per
        /// calculation.
        /// </summary>
        protected async Task<Dictionary<Guid, List<TenderCalculationRelation>>> GetTenderCalculationRelationAsync(Guid projectId)
        {
            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            List<TenderCalculationRelation> tenderCalculationRelations = await db.TenderCalculationRelation.Where(c => c.Calculation.Budget.ProjectId == projectId)
                .ToListAsync().ConfigureAwait(continueOnCapturedContext: false);

            tenderCalculationRelations.AcceptChanges();

            return tenderCalculationRelations.GroupBy(c => c.CalculationId).ToDictionary(c => c.Key, c => c.ToList());
        }

        /// <summary>
        /// Same grouping by BudgetId, but rows without a BudgetId are dropped because a dictionary
        /// key cannot be null.
        /// </summary>
        protected async Task<Dictionary<Guid, List<TenderBudget>>> GetTenderBudgetAsync(Guid projectId)
        {
            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            List<TenderBudget> tenderBudgets = await db.TenderBudget.Where(c => c.Budget.ProjectId == projectId)
                .ToListAsync().ConfigureAwait(continueOnCapturedContext: false);

            tenderBudgets.AcceptChanges();

            return tenderBudgets.GroupBy(c => c.BudgetId).Where(c => c.Key.HasValue).ToDictionary(c => c.Key.Value, c => c.ToList());
        }

        /// <summary>
        /// Updates the description text from the imported rich text when the plain text differs
        /// word by word. It also flags the change as ignorable when the only edit removes the
        /// quantity rule text. Empty imported text leaves the budget untouched.
        /// </summary>
        protected void ApplyDescriptionChanges(IRichTextController richText, Budget budget, string originalQuantityRule)
        {
            if (richText.IsEmpty())
            {
                return;
            }

            // A missing text gets a new Id and the foreign key is set at once, so IsBudgetModified
            // later sees it as added.
            if (budget.DescriptionText == null)
            {
                budget.DescriptionText = new Misazo.MeldeVan.Domain.Entities.Text { Id = Guid.CreateVersion7() };
                budget.DescriptionTextId = budget.DescriptionText.Id;
            }
            else
            {
                budget.DescriptionText.AcceptChanges();
            }

            DiffResult diffs = null;
            // When the stored plain text is empty the differ is skipped and diffs stays null, so
            // the quantity rule check below is also skipped.
            if (string.IsNullOrEmpty(budget.DescriptionText.Plain) || DetectTextChanges(budget.DescriptionText.Plain, richText.Plain(), out diffs))
            {
                budget.DescriptionText.Plain = richText.Plain();
                budget.DescriptionText.Rtf = richText.Rtf();

                // Only a single contiguous change is checked. Example: old "Paint wall. Measured
                // per m2" and new "Paint wall." give one block whose deleted pieces join and trim
                // to "Measured per m2"; if that equals originalQuantityRule ignoring case, the
                // edit is neglected.
                if (originalQuantityRule != null && diffs?.DiffBlocks.Count == 1)
                {
                    DiffBlock diff = diffs.DiffBlocks.First();
                    List<string> deletes = diffs.PiecesOld.Skip(diff.DeleteStartA).Take(diff.DeleteCountA).ToList();

                    string deleteText = string.Join(string.Empty, deletes).Trim();
                    // Both true and false are written, so a flag left over from an earlier
                    // comparison is overwritten whenever this branch runs.
                    budget.NeglectDescriptionChanges = string.Equals(deleteText, originalQuantityRule, StringComparison.InvariantCultureIgnoreCase);
                }
            }
        }

        /// <summary>
        /// Same merge as the description, without the quantity rule check, and HasExternalNotes
        /// follows whether the new plain text is non-empty.
        /// </summary>
        protected void ApplyExternalNoteChanges(IRichTextController richText, Budget budget)
        {
            if (richText.IsEmpty())
            {
                return;
            }

            if (budget.ExternalNoteText == null)
            {
                budget.ExternalNoteText = new Domain.Entities.Text { Id = Guid.CreateVersion7() };
                budget.ExternalNoteTextId = budget.ExternalNoteText.Id;
            }
            else
            {
                budget.ExternalNoteText.AcceptChanges();
            }

            if (string.IsNullOrEmpty(budget.ExternalNoteText.Plain) || DetectTextChanges(budget.ExternalNoteText.Plain, richText.Plain(), out DiffResult _))
            {
                budget.ExternalNoteText.Plain = richText.Plain();
                budget.ExternalNoteText.Rtf = richText.Rtf();
                budget.HasExternalNotes = !string.IsNullOrEmpty(budget.ExternalNoteText.Plain);
            }
        }

        /// <summary>
        /// Word-level diff that ignores whitespace; any diff block counts as a change.
        /// </summary>
        private bool DetectTextChanges(string before, string after, out DiffResult diffs)
        {
            diffs = Differ.Instance.CreateWordDiffs(before, after, true, _whitespaceChars);
            return diffs.DiffBlocks.Any();
        }

        /// <summary>
        /// A budget counts as modified if its own fields changed, or, while it is unchanged, if a
        /// description or note text was added, or if its Plain changed, or any calculation or XML
        /// row is not unchanged. A description Plain change is ignored when
        /// NeglectDescriptionChanges is set. Budgets in any other state, such as added, return
        /// false.
        /// </summary>
        protected static bool IsBudgetModified(Budget budget)
        {
            if (budget.IsModified())
            {
                return true;
            }

            if (budget.IsUnchanged())
            {
                if (budget.DescriptionText != null && (budget.DescriptionText.IsAdded() || (budget.DescriptionText.IsModified(c => c.Plain) && !budget.NeglectDescriptionChanges)))
                {
                    return true;
                }
                if (budget.ExternalNoteText != null && (budget.ExternalNoteText.IsAdded() || budget.ExternalNoteText.IsModified(c => c.Plain)))
                {
                    return true;
                }
                if (budget.Calculation.Any(c => !c.IsUnchanged()))
                {
                    return true;
                }
                if (budget.BudgetXml.Any(c => !c.IsUnchanged()))
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Turns a loaded budget into a new row that replaces it. The old Id becomes ParentId, and
        /// the budget and every child entity get new Ids and foreign keys, so saving inserts copies
        /// instead of updating the old rows.
        /// </summary>
        protected static void MarkBudgetAsAdded(Budget budget)
        {
            budget.MarkAsAdded();
            // Must run before Id is replaced, otherwise the parent link would point at the new Id.
            budget.ParentId = budget.Id;
            budget.Id = Guid.CreateVersion7();
            budget.ExpiredRevNr = null;

            // Tender links are only repointed, not marked as added, so they keep their own Ids.
            foreach (TenderBudget tenderBudget in budget.TenderBudgetBudget)
            {
                tenderBudget.BudgetId = budget.Id;
            }

            if (budget.DescriptionText != null)
            {
                budget.DescriptionText.MarkAsAdded();
                budget.DescriptionText.Id = Guid.CreateVersion7();
                budget.DescriptionTextId = budget.DescriptionText.Id;
            }
            if (budget.ExternalNoteText != null)
            {
                budget.ExternalNoteText.MarkAsAdded();
                budget.ExternalNoteText.Id = Guid.CreateVersion7();
                budget.ExternalNoteTextId = budget.ExternalNoteText.Id;
            }
            // If any calculation is new, only the new ones are carried over and the existing ones
            // are dropped from the copy; otherwise all existing calculations are copied.
            if (budget.Calculation.Any(c => c.IsAdded()))
            {
                budget.Calculation = budget.Calculation.Where(c => c.IsAdded()).ToList();
            }
            foreach (Calculation calculation in budget.Calculation)
            {
                calculation.MarkAsAdded();
                calculation.Id = Guid.CreateVersion7();
                calculation.BudgetId = budget.Id;
                foreach (TenderCalculationRelation tenderCalculationRelation in calculation.TenderCalculationRelation)
                {
                    tenderCalculationRelation.MarkAsAdded();
                    tenderCalculationRelation.Id = Guid.CreateVersion7();
                    tenderCalculationRelation.CalculationId = calculation.Id;
                }
            }
            foreach (BudgetXml budgetXml in budget.BudgetXml)
            {
                budgetXml.MarkAsAdded();
                budgetXml.Id = Guid.CreateVersion7();
                budgetXml.BudgetId = budget.Id;
            }
            foreach (BudgetDescription budgetDescription in budget.BudgetDescription)
            {
                budgetDescription.MarkAsAdded();
                budgetDescription.Id = Guid.CreateVersion7();
                budgetDescription.BudgetId = budget.Id;
            }
        }

        /// <summary>
        /// Normalises imported text to RTF. Input starting with {\rtf1, in any case, is parsed as
        /// RTF and its images are scaled to fit 600 by 600. Anything else is treated as plain text
        /// and converted. Null or empty input is returned as it is.
        /// </summary>
        protected static string InspectRtf(IRichTextController richText, string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
            {
                return rtf;
            }

            rtf = rtf.Trim();

            return rtf.StartsWith(@"{\rtf1", StringComparison.OrdinalIgnoreCase)
                ? richText.Rtf(rtf).FitImages(600, 600).Rtf()
                : richText.Plain(rtf).Rtf();
        }

        /// <summary>
        /// Reports, for each kind of dependent data, the PostNr of every given budget that has
        /// invoices, production plans or measurements. A relation with no matching budgets is left
        /// out, and one PostNr can appear under several relations.
        /// </summary>
        protected async Task<Dictionary<BudgetRelation, string[]>> GetBudgetRelationsAsync(List<Guid> modifiedBudgets)
        {
            var dic = new Dictionary<BudgetRelation, List<string>>();
            void add(Misazo.MeldeVan.Domain.Enums.BudgetRelation br, string postNr)
            {
                if (!dic.TryGetValue(br, out List<string> posts))
                {
                    posts = new List<string>();
                    dic.Add(br, posts);
                }
                posts.Add(postNr);
            }

            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            // A single query computes the three flags in the database instead of loading the item
            // collections.
            List<(string PostNr, bool HasInvoices, bool HasProductionPlans, bool HasMeasurements)> invoices = await db.Budget.Where(c => modifiedBudgets.Contains(c.Id))
                .Select(c => new ValueTuple<string, bool, bool, bool>(c.PostNr, c.OutgoingInvoiceItem.Count != 0, c.ProductionPlanItem.Count != 0, c.MeasurementItem.Count != 0))
                .ToListAsync().ConfigureAwait(continueOnCapturedContext: false);

            foreach ((string PostNr, bool HasInvoices, bool HasProductionPlans, bool HasMeasurements) invoice in invoices)
            {
                if (invoice.HasInvoices)
                {
                    add(BudgetRelation.Invoice, invoice.PostNr);
                }
                if (invoice.HasProductionPlans)
                {
                    add(BudgetRelation.ProductionPlan, invoice.PostNr);
                }
                if (invoice.HasMeasurements)
                {
                    add(BudgetRelation.Measurements, invoice.PostNr);
                }
            }

            return dic.ToDictionary(c => c.Key, c => c.Value.ToArray());
        }

        /// <summary>
        /// Returns true only when no budget in the same project and addition belongs to a different
        /// XML project. An empty or null xmlProjectId always gives false.
        /// </summary>
        protected async Task<bool> CanDeleteLevelsAsync(string xmlProjectId, Guid projectId, Guid? additionId)
        {
            if (string.IsNullOrEmpty(xmlProjectId))
            {
                return false;
            }

            // The addition condition is added separately so that a null additionId becomes an
            // explicit AdditionId IS NULL test.
            System.Linq.Expressions.Expression<Func<Budget, bool>> budgetPredicate = c => c.XmlProjectId != xmlProjectId && c.ProjectId == projectId;
            if (additionId.HasValue)
            {
                budgetPredicate = budgetPredicate.And(c => c.AdditionId == additionId.Value);
            }
            else
            {
                budgetPredicate = budgetPredicate.And(c => !c.AdditionId.HasValue);
            }

            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            bool otherLevelExists = await db.Budget.AnyAsync(budgetPredicate).ConfigureAwait(continueOnCapturedContext: false);

            return !otherLevelExists;
        }

        /// <summary>
        /// Recalculates each budget in parallel with one shared calculator and the direct cost
        /// resource, which may be null if no row matches.
        /// </summary>
        protected async Task RecalculateBudgetsAsync(List<Budget> budgets, Project project)
        {
            var calculator = new BudgetCalculator(project);

            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            Resource directCost = db.Resource.FirstOrDefault(c => c.Id == Resource.DirectCostId);

            Parallel.ForEach(budgets, b => calculator.BudgetModified(b, directCost));
        }

        /// <summary>
        /// Stores the zipped source file under the revision's own Id, and adds the validation
        /// errors as JSON only when there are any.
        /// </summary>
        protected async Task CreateRevisionXmlAsync(Guid revisionId, string fileName, List<string> validationErrors)
        {
            var revisionXml = new RevisionXml { Id = revisionId, Xml = CreateZipByteArray(fileName) };
            if (validationErrors.Any())
            {
                revisionXml.SchemaValidationErrors = _jsonSerializer.Serialize(validationErrors);
            }

            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            db.Track(revisionXml);
            await db.SaveChangesAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Zips one file into memory with the file's name as the entry name.
        /// </summary>
        private static byte[] CreateZipByteArray(string fileName)
        {
            using MemoryStream zipToSaveToDb = new MemoryStream();
            // The archive and entry are disposed at the end of this block, which writes the zip's
            // central directory before ToArray reads the bytes; reading earlier would give an
            // incomplete zip.
            using (FileStream xmlFile = File.OpenRead(fileName))
            {
                using ZipArchive zipArchive = new ZipArchive(zipToSaveToDb, ZipArchiveMode.Create);
                using Stream file = zipArchive.CreateEntry(Path.GetFileName(fileName), CompressionLevel.Optimal).Open();

                xmlFile.CopyTo(file);
            }
            return zipToSaveToDb.ToArray();
        }

        /// <summary>
        /// Walks a tree depth first with an explicit stack instead of recursion. Roots start at
        /// depth 1, and next both handles a node and returns its children. Siblings are visited in
        /// reverse order: roots A then B are pushed, and B is popped first.
        /// </summary>
        protected static void TraverseTree<T>(IEnumerable<T> items, Func<T, int, IEnumerable<T>> next)
        {
            var stack = new Stack<(T item, int depth)>();

            foreach (T item in items)
            {
                stack.Push((item, 1));
            }
            while (stack.Count > 0)
            {
                (T item, int depth) = stack.Pop();
                foreach (T child in next(item, depth))
                {
                    stack.Push((child, depth + 1));
                }
            }
        }

        /// <summary>
        /// Lists the non-custom standards whose Type starts with the prefix for the project type,
        /// ordered by name. Only four columns are projected, so the returned entities carry no
        /// other data.
        /// </summary>
        protected async Task<List<Standard>> GetStandardsAsync(ProjectType standard)
        {
            string prefix = standard switch
            {
                ProjectType.Ns => "NS",
                ProjectType.Process => "Prosess",
                _ => null,
            };

            await using IApplicationDbContext db = await _dbContextFactory.CreateDbContextAsync()
                .ConfigureAwait(continueOnCapturedContext: false);

            return await db.Standard
                .Where(c => c.Type != Misazo.MeldeVan.Domain.Entities.Standard.Custom && c.Type.StartsWith(prefix))
                .OrderBy(c => c.Name)
                .Select(c => new Misazo.MeldeVan.Domain.Entities.Standard
                {
                    Id = c.Id,
                    Name = c.Name,
                    Type = c.Type,
                    Revision = c.Revision
                })
                .ToListAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Renders any object as nested HTML ordered lists through its JSON form, with property
        /// names split into words. Example: an object with Name "A" and Address holding ZipCode "1"
        /// gives an item "Name: A" and a branch "Address" whose nested list holds "Zip code: 1". A
        /// null object gives null.
        /// </summary>
        protected static string ToHtmlList(object obj)
        {
            if (obj is null)
            {
                return null;
            }

            var sb = new StringBuilder();
            JsonNode jsonNode = System.Text.Json.JsonSerializer.SerializeToNode(obj);

            if (jsonNode is not null)
            {
                IterateJsonNode(jsonNode,
                    (name, value) => sb.Append($"<li><b>{name}</b>: {value}</li>"),
                    (name, start) => sb.Append(start ? $"<li>{name}<ol>" : "</ol></li>"));
            }

            return $"<html><body><ol>{sb}</ol></body></html>";
        }

        /// <summary>
        /// Objects and arrays open a branch around their content, and other non-null values become
        /// items. Array elements are iterated directly, so objects in an array merge into one
        /// nested list, and scalar elements fall to the default case and are skipped.
        /// </summary>
        private static void IterateJsonNode(JsonNode node, Action<string, object> itemAction, Action<string, bool> branchAction)
        {
            switch (node)
            {
                case JsonObject jo:
                    foreach (KeyValuePair<string, JsonNode> kv in jo)
                    {
                        if (kv.Value is JsonObject or JsonArray)
                        {
                            branchAction(SplitCamelCase(kv.Key), true);
                            IterateJsonNode(kv.Value, itemAction, branchAction);
                            // Closes the branch opened above; the name is not used when closing.
                            branchAction(null, false);
                        }
                        else if (kv.Value is not null)
                        {
                            itemAction(SplitCamelCase(kv.Key), kv.Value);
                        }
                    }
                    break;

                case JsonArray ja:
                    foreach (JsonNode childNode in ja)
                    {
                        IterateJsonNode(childNode, itemAction, branchAction);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Splits before each capital letter except the first and lower-cases every part after the
        /// first, so "PostNrSchema" becomes "Post nr schema" and "XmlID" becomes "Xml i d".
        /// </summary>
        private static string SplitCamelCase(string source)
        {
            string[] parts = CamelCaseRegex().Split(source);
            for (int i = 1; i < parts.Length; i++)
            {
                parts[i] = parts[i].ToLower();
            }
            return string.Join(" ", parts);
        }

        /// <summary>
        /// The lookbehind stops a split before a capital at the start, and the lookahead keeps the
        /// capital in the following part.
        /// </summary>
        [GeneratedRegex("(?<!^)(?=[A-Z])")]
        private static partial Regex CamelCaseRegex();

        /// <summary>
        /// Removes, in place, every code whose Type equals Standard.ProsessV and whose Revisjon
        /// parses as the integer 1. A Revisjon that does not parse keeps the code.
        /// </summary>
        public static void ReduceInvalidCodes(List<IKode> codes)
        {
            codes.RemoveAll(c => c.Type == Misazo.MeldeVan.Domain.Entities.Standard.ProsessV && int.TryParse(c.Revisjon, out int version) && version == 1);
        }
    }
}
