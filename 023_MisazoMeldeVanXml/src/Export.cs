/*
 * Loads project, revision, budget and catalogue data from the database, reshapes it for an XML
 * export, writes the result to a file and validates that file against a schema set. Each query
 * method opens and disposes its own database context, so the entities it returns are detached, and
 * later in-memory edits to them are never saved. Some helpers depend on others:
 * ResolveWorkCodeTitle uses the dictionary from LoadWorkCodeNamesAsync, and
 * ConvertPostIdToSvvFormat uses the tree from GetChapterTreeAsync. Serialize writes the file that
 * Validate later reads back by name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Xml.Properties;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Shared.Extensions;
using System.Text;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Xml
{
    public abstract partial class Export
    {
        /// <summary>
        /// Shared with derived classes. Each call site creates a short-lived context from it rather
        /// than keeping one open.
        /// </summary>
        protected readonly IApplicationDbContextFactory _dbContextFactory;
        private readonly IRichTextControllerFactory _richTextControllerFactory;
        private const string XmlExtension = ".xml";

        protected Export(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory)
        {
            _dbContextFactory = dbContextFactory;
            _richTextControllerFactory = richTextControllerFactory;
        }

        /// <summary>
        /// Returns null when no project matches. Customer is loaded eagerly because the context is
        /// disposed before the caller can read the navigation.
        /// </summary>
        protected async Task<Project> GetProjectAsync(Guid projectId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            return await ctx.Project
                .Include(c => c.Customer)
                .FirstOrDefaultAsync(c => c.Id == projectId).ConfigureAwait(false);
        }

        protected async Task<User> GetUserAsync(Guid userId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            return await ctx.User
                .FirstOrDefaultAsync(c => c.Id == userId).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes the first Company row without any ordering, so the row chosen depends on the
        /// database when several exist.
        /// </summary>
        protected async Task<Company> GetCompanyAsync()
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            return await ctx.Company.FirstOrDefaultAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// All three keys must match. With EF Core null semantics, a null addedRevNr matches only
        /// revisions whose RevisionNr is null. Returns null when nothing matches.
        /// </summary>
        protected async Task<Revision> GetRevisionAsync(Guid projectId, string xmlProjectId, int? addedRevNr)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            return await ctx.Revision
                .FirstOrDefaultAsync(c => c.ProjectId == projectId && c.XmlProjectId == xmlProjectId && c.RevisionNr == addedRevNr).ConfigureAwait(false);
        }

        /// <summary>
        /// A null additionId selects the rows stored without an addition. LoadFromJson runs only
        /// when a row is found, and null is returned otherwise.
        /// </summary>
        protected async Task<PostNrSchema> GetPostNrSchemaAsync(Guid projectId, Guid? additionId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            var result = await ctx.PostNrSchema
                .Where(c => c.ProjectId == projectId && c.AdditionId == additionId)
                .FirstOrDefaultAsync().ConfigureAwait(false);
            result?.LoadFromJson();
            return result;
        }

        protected async Task<PostnrChapterTree> GetChapterTreeAsync(Guid projectId, Guid? additionId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            // Every chapter for the project and addition is loaded into the tree. No matching rows
            // gives an empty tree.
            var chapters = await ctx.PostnrChapter.Where(p => p.ProjectId == projectId && p.AdditionId == additionId).ToListAsync().ConfigureAwait(false);
            var tree = new PostnrChapterTree();
            tree.Load(chapters);

            return tree;
        }

        protected async Task<Guid?> GetAdditionIdAsync(Guid subcontractorId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            // Follows Subcontractor to Tender to AdditionId. The result is null both when the
            // subcontractor is missing and when its tender has no addition.
            return await ctx.Subcontractor.Where(c => c.Id == subcontractorId).Select(c => c.Tender.AdditionId)
                .FirstOrDefaultAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Works in three phases, each with its own context: load the budgets, optionally narrow
        /// them to one subcontractor, then optionally overwrite Quantity and the description fields
        /// on the returned entities.
        /// </summary>
        protected async Task<List<Budget>> GetBudgetsAsync(Guid projectId, Guid? additionId, Guid? subcontractorId, bool includeInvoiceItems, bool withDescription, string xmlProjectId)
        {
            List<Budget> postsWithAddition;
            {
                await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
                // When xmlProjectId.IsNoE() holds, no XmlProjectId filter applies, so budgets from
                // every XML project of this addition are included.
                postsWithAddition = await ctx.Budget
                    .Where(c =>
                        c.ProjectId == projectId
                        && c.AdditionId == additionId
                        && (xmlProjectId.IsNoE() || c.XmlProjectId == xmlProjectId) // Specific export
                    )
                    .ToListAsync().ConfigureAwait(false);
            }

            var affectedBudgets = new List<Budget>();
            if (subcontractorId != null)
            {
                await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
                // Each tender budget adds its matching budget once. A budget referenced by two
                // tender budgets therefore appears twice in the result.
                foreach (var post in await ctx.TenderBudget.Where(c => c.Tender.Subcontractor.Any(s => s.Id == subcontractorId)).ToListAsync().ConfigureAwait(false))
                {
                    // Tender budgets with no BudgetId (risk and resource lines) or one that is not
                    // among the budgets loaded for this addition and project are skipped, so the
                    // subcontractor result is a subset of postsWithAddition.
                    var foundBudget = postsWithAddition.FirstOrDefault(c => c.Id == post.BudgetId);
                    if (foundBudget != null)
                        affectedBudgets.Add(foundBudget);
                }
            }
            else
            {
                // Without a subcontractor the loaded list itself is returned, not a copy.
                affectedBudgets = postsWithAddition;
            }

            // Runs one query per budget per option, so cost grows with the number of budgets.
            if (includeInvoiceItems || withDescription)
            {
                await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false); 
                foreach (var b in affectedBudgets)
                {
                    if(includeInvoiceItems)
                        b.Quantity = await ctx.OutgoingInvoiceItem.Where(c => c.BudgetId == b.Id).SumAsync(c => c.Quantity).ConfigureAwait(false);
                    if (withDescription)
                    {
                        // Description receives the stored Rtf, or null when no Text row matches.
                        // DescriptionText holds the plain text extracted from it by a controller
                        // that is created and disposed for each budget.
                        b.Description = await ctx.Text.Where(c => c.Id == b.DescriptionTextId).Select(c => c.Rtf).FirstOrDefaultAsync().ConfigureAwait(false);
                        using (var richTextController = _richTextControllerFactory.Create())
                        {
                            b.DescriptionText = richTextController.GetText(b.Description);
                        }
                    }
                }
            }

            return affectedBudgets;
        }

        protected async Task<(int sequenceNr, DateTime invoiceDate)> GetInvoiceMetaAsync(Guid outgoingInvoiceId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            // FirstAsync throws when no invoice has this id, unlike the FirstOrDefault lookups
            // elsewhere in this class.
            var invoice = await ctx.OutgoingInvoice
                .Where(c => c.Id == outgoingInvoiceId)
                .Select(c => new { c.SequenceNr, c.InvoiceDate })
                .FirstAsync().ConfigureAwait(false);
            return (invoice.SequenceNr, invoice.InvoiceDate);
        }

        protected async Task<HashSet<Guid>> GetPreviousInvoicesAsync(Guid projectId, int sequenceNr)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            // The comparison is inclusive, so sequenceNr 3 returns the ids of invoices 1, 2 and 3
            // of the project, including the current invoice.
            var invoiceIds = await ctx.OutgoingInvoice
                .Where(c => c.ProjectId == projectId && c.SequenceNr <= sequenceNr)      
                .Select(c => c.Id)
                .ToListAsync().ConfigureAwait(false);           

            var result = new HashSet<Guid>();
            foreach (var invoiceId in invoiceIds)
            {
                result.Add(invoiceId);
            }

            return result;
        }

        /// <summary>
        /// Returns a valid unique filename.
        /// </summary>
        protected string GetFileName(Project project, Revision revision, string path)
        {
            // A path that already ends in .xml, checked case-insensitively, is returned untouched,
            // with no character cleaning, length limit or uniqueness step.
            if (path.EndsWith(XmlExtension, StringComparison.OrdinalIgnoreCase))
                return path;

            string fileName;
            // The name comes from the revision's XmlProjectName, then its XmlProjectId, and
            // otherwise from the project name plus a fixed suffix. A null revision falls through
            // to the project name.
            if (revision is { XmlProjectName.Length: > 0 })
            {
                fileName = revision.XmlProjectName + XmlExtension;
            }
            else if (revision is { XmlProjectId.Length: > 0 })
            {
                fileName = revision.XmlProjectId + XmlExtension;
            }
            else
            {
                fileName = project.Name + " egne poster.xml";
            }

            // Only the file name is cleaned; the directory part in path is kept as given.
            fileName = ClearInvalidFileChars(fileName);

            var fullPath = Path.Combine(path, fileName);

            const int limit = 254; //https://docs.microsoft.com/en-us/windows/desktop/FileIO/naming-a-file
            // For example, a 260-character full path becomes its first 250 characters plus ".xml",
            // which is 254 characters.
            if (fullPath.Length > limit)
            {
                fullPath = fullPath.Substring(0, 250) + XmlExtension;
            }

            return fullPath.ToUniqueFileName();
        }

        private static string ClearInvalidFileChars(string fileName)
        {
            var invalidChars = Path.GetInvalidFileNameChars().ToList();
            // The backslash is added explicitly because on non-Windows platforms
            // GetInvalidFileNameChars does not contain it.
            invalidChars.Add('\\');
            return new string(fileName.Where(x => !invalidChars.Contains(x)).ToArray());
        }

        protected async Task<Dictionary<string, Ns3420Version>> GetStandardVersionsAsync(Guid projectId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            // Maps each XmlProjectId to the standard version of its most recently created
            // revision. If revision A was created before revision B, B's version wins.
            // ToDictionary throws if any revision's XmlProjectId is null.
            var revisions = await ctx.Revision
                .Where(c => c.ProjectId == projectId)
                .Select(c => new { c.XmlProjectId, c.Created, c.XmlStandardVersion })
                .ToListAsync().ConfigureAwait(false);
            return revisions
                .GroupBy(c => c.XmlProjectId)
                .ToDictionary(c => c.Key, c => c.OrderByDescending(e => e.Created).First().XmlStandardVersion);
        }

        /// <summary>
        /// Loads WORK_CODE names for the distinct work codes used by the supplied budgets.
        /// </summary>
        protected async Task<Dictionary<string, string>> LoadWorkCodeNamesAsync(IEnumerable<Budget> budgets)
        {
            // Codes are trimmed, blank ones are dropped, and duplicates are removed
            // case-insensitively. If no codes remain, the method returns before opening a context.
            var codes = budgets
                .Select(b => NormalizeWorkCode(b.WorkCode))
                .Where(c => !string.IsNullOrEmpty(c))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();

            if (codes.Length == 0)
                return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            // The trimmed codes are sent as-is, so database comparison rules decide whether case
            // differences still match.
            var works = await ctx.WorkCode
                .Where(w => codes.Contains(w.Code))
                .Select(w => new { w.Code, w.Name })
                .ToListAsync()
                .ConfigureAwait(false);

            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var work in works)
            {
                // When catalogue rows collapse to the same trimmed code, the first one with a
                // non-blank name wins. Names are stored trimmed.
                var code = NormalizeWorkCode(work.Code);
                if (!string.IsNullOrEmpty(code) && !string.IsNullOrWhiteSpace(work.Name) && !result.ContainsKey(code))
                    result[code] = work.Name.Trim();
            }

            return result;
        }

        /// <summary>
        /// Resolves the WorkCodeTitle export value:
        /// 1. keep the XML title, when present
        /// 2. otherwise keep a non-empty JSON title
        /// 3. otherwise resolve Name from WORK_CODE catalogue by code
        /// 4. if no catalogue row exists, fall back to the raw code/current value to avoid empty export.
        /// </summary>
        protected static string ResolveWorkCodeTitle(
            string budgetXmlTitle,
            string jsonTitle,
            string workCode,
            IReadOnlyDictionary<string, string> workCodeNames)
        {
            if (!string.IsNullOrWhiteSpace(budgetXmlTitle))
                return budgetXmlTitle;

            if (!string.IsNullOrWhiteSpace(jsonTitle))
                return jsonTitle;

            // For example, with both titles blank and workCode " 12 ", the catalogue name for "12"
            // is returned, or "12" when the catalogue has no such entry. A whitespace-only
            // workCode normalizes to null and is returned unchanged.
            var normalizedWorkCode = NormalizeWorkCode(workCode);
            if (normalizedWorkCode != null &&
                workCodeNames.TryGetValue(normalizedWorkCode, out var resolvedName) &&
                !string.IsNullOrWhiteSpace(resolvedName))
            {
                return resolvedName;
            }

            return normalizedWorkCode ?? workCode ?? string.Empty;
        }

        private static string NormalizeWorkCode(string workCode)
        {
            // Returns null for null or whitespace input and the trimmed code otherwise. Both the
            // lookup keys and the catalogue keys pass through here, so they compare alike.
            return string.IsNullOrWhiteSpace(workCode)
                ? null
                : workCode.Trim();
        }

        protected static void ConvertPostIdToSvvFormat(List<Budget> budgets, PostnrChapterTree tree)
        {
            foreach (var budget in budgets)
            {
                // Null or empty parts are skipped. With SequenceNr1 "A" and SequenceNr2 "3" this
                // gives "#A.3". With both parts empty, PostId is just the chapter code path.
                var postNumber = string.Join(".", new[] { budget.SequenceNr1, budget.SequenceNr2 }.Where(c => !string.IsNullOrEmpty(c)));
                if (!string.IsNullOrEmpty(postNumber))
                    postNumber = "#" + postNumber;
                budget.PostId = tree.GetCodePath(budget.PostnrChapterId, ";") + postNumber;
            }
        }

        protected static void UniformXmlProjectId(List<Budget> budgets, Guid projectId)
        {
            // Picks the XmlProjectId of the most recently created budget that has one, or the
            // project Guid as a string when none does. It then overwrites every budget's
            // XmlProjectId with that value.
            var correctXmlProjectId = budgets.Where(c => !string.IsNullOrEmpty(c.XmlProjectId)).MaxBy(c => c.Created)?.XmlProjectId ?? projectId.ToString();
            foreach (var b in budgets)
            {
                b.XmlProjectId = correctXmlProjectId;
            }
        }

        // conform (useful) writer from https://stackoverflow.com/questions/397461/how-do-i-use-xmltextwriter-to-output-a-well-formed-xml-document
        internal class ConformWriter : XmlTextWriter
        {
            public ConformWriter(string filename, Encoding encoding) : base(filename, encoding)
            {
            }

            public override void WriteString(string text)
            {
                // Every string passed to WriteString is filtered before it reaches the underlying
                // text writer.
                base.WriteString(RemoveInvalidXmlChars(text));
            }

            private static string RemoveInvalidXmlChars(string text)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return text;
                }

                var sl = text.Length;
                var outString = new StringBuilder(sl);
                for (int i = 0; i < sl; i++)
                {
                    if (XmlConvert.IsXmlChar(text[i]))
                    {
                        outString.Append(text[i]);
                    }
                    else if (i + 1 < sl && XmlConvert.IsXmlSurrogatePair(text[i + 1], text[i]))
                    {
                        outString.Append(text[i]);
                        outString.Append(text[i + 1]);
                        // Skips the low surrogate that was just appended as part of the pair.
                        i++;
                    }
                }
                return outString.ToString();
            }
        }

        protected static void Serialize(object obj, string fileName, Encoding encoding)
        {
            var path = Path.GetDirectoryName(fileName);
            // Creates the target directory when it is missing, so callers may pass a path whose
            // folders do not exist yet.
            if (path != null && !Directory.Exists(path))
                Directory.CreateDirectory(path);

            var serializer = new XmlSerializer(obj.GetType());

            // CheckCharacters is off so the outer writer does not reject characters; filtering is
            // left to ConformWriter, which the outer writer wraps.
            var settings = new XmlWriterSettings
            {
                CheckCharacters = false,
                Indent = true
            };

            // Conform version removes characters that are invalid in XML
            using (ConformWriter writer = new ConformWriter(fileName, encoding))
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
            {
                serializer.Serialize(xmlWriter, obj);
            }
        }

        protected List<string> Validate(string fileName, XmlSchemaSet schemas)
        {
            var errors = new List<string>();
            // Reads back the written file. Because a handler is supplied, schema problems of any
            // severity are collected rather than thrown.
            XDocument.Load(fileName).Validate(schemas, (_, e) =>
            {
                errors.Add(e.Message);
            });

            // Runs after validation so that only the collected messages are rewritten.
            Prettify(errors);

            return errors;
        }

        private static void Prettify(IList<string> errors)
        {
            for (var i = 0; i < errors.Count; i++)
            {
                // Replaces one exact schema message with the text from Resources. Every other
                // message is kept unchanged.
                if (errors[i] ==
                    "The element 'PostnrdelKoder' in namespace 'http://www.standard.no/ns3459' has incomplete content. List of possible elements expected: 'PostnrdelKode' in namespace 'http://www.standard.no/ns3459'.")
                {
                    errors[i] = Resources.PostnrdelKoderHasIncompleteContent;
                }
            }
        }

        protected static decimal RoundQuantity(decimal value)
        {
            // Math.Round uses midpoint-to-even rounding here, so 1.234 becomes 1.23 and 0.125
            // becomes 0.12.
            var result = Math.Round(value, 2); // Round to two decimals
            // A value that rounds to zero but is not zero, such as 0.004, is returned through
            // Normalize instead of as 0.00, so small quantities are not lost.
            if (result == 0m && value != 0m)
            {
                return value.Normalize(); // First 0 decimals are the most important (OBLI_MR_DETAIL_KVA3)
            }
            return result;
        }
    }
}
