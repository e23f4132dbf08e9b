/*
 * Imports an XML project file in two steps that share state through instance fields. LoadAsync
 * checks the file against the embedded ns3459-2012.xsd schema, picks one of four message kinds,
 * each with an NS or a process project variant, and keeps the project, posts, project type,
 * general block and standard version. It returns a summary that includes post codes not matching
 * any known standard. ImportAsync needs that loaded state. It rebuilds post number levels and the
 * chapter tree, then matches each XML post to an existing budget by post id or creates one, and
 * fills texts, codes, post numbers, quantities and prices. It returns either a failure listing
 * related posts or a success holding a deferred delegate that saves everything in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LazyCache;
using Mapster;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text.Extensions;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Xml.Ns34592012
{
    public partial class ImportNs3459 : Import, IImportNs3459
    {
        /// <summary>
        /// Creates the rich text controller that ImportAsync uses for all posts of one import.
        /// </summary>
        private Text.IRichTextControllerFactory _richTextControllerFactory;
        private Description.IDescriptionGenerator _descriptionGenerator;
        /// <summary>
        /// Path given to the last LoadAsync call. The deferred save in ImportAsync reads it when it
        /// stores the revision XML.
        /// </summary>
        private string _file;
        /// <summary>
        /// Project mapped from the XML. It stays null until LoadAsync reaches a matching project
        /// variant, and ImportAsync refuses to run while it is null.
        /// </summary>
        private Models.Prosjekt _xmlProject;
        /// <summary>
        /// Posts mapped from the XML. LoadAsync uses them for counts, sums and code checks, and
        /// ImportAsync runs its main loop over them.
        /// </summary>
        private List<Models.Post> _xmlPosts;
        /// <summary>
        /// Ns or Process, set by which project variant the file contains. It selects the code
        /// validation rule in LoadAsync and decides how post number parts become sequence numbers
        /// in ImportAsync.
        /// </summary>
        private Domain.Enums.ProjectType _xmlProjectType;
        /// <summary>
        /// General block of the message. ToHtmlList and the sender and program fields of the
        /// revision read it, and ImportAsync checks it for null before use.
        /// </summary>
        private XmlSchemas.Ns34592012.nstGenerelt _general;
        /// <summary>
        /// Standard version taken from the file's Versjon attribute. It is passed to
        /// CreateRevisionAsync.
        /// </summary>
        private Domain.Enums.Ns3420Version _standardVersion;
        /// <summary>
        /// LoadAsync appends to this list and does not replace it. The whole list is handed to
        /// CreateRevisionXmlAsync when an import is accepted.
        /// </summary>
        private readonly List<string> _schemaValidationErrors;
        /// <summary>
        /// Serializes work code texts, empty description templates and partial quantities into the
        /// JSON columns of budgets.
        /// </summary>
        private readonly IJsonSerializer _jsonSerializer;

        /// <summary>
        /// Passes the context factory and serializer to the base class and keeps the remaining
        /// services for ImportAsync.
        /// </summary>
        public ImportNs3459(
            Abstractions.Data.IApplicationDbContextFactory dbContextFactory,
            Text.IRichTextControllerFactory richTextControllerFactory,
            Description.IDescriptionGenerator descriptionGenerator,
            IJsonSerializer jsonSerializer)
            : base(dbContextFactory, jsonSerializer)
        {
            _richTextControllerFactory = richTextControllerFactory;
            _descriptionGenerator = descriptionGenerator;
            _schemaValidationErrors = new List<string>();
            _jsonSerializer = jsonSerializer;
        }

        #region IImportNs3459 Members

        /// <summary>
        /// Must run before ImportAsync on the same instance, because it fills the fields that
        /// ImportAsync reads. Schema problems come back as a list of messages. An unknown message
        /// kind throws.
        /// </summary>
        public async Task<XmlImportInfo> LoadAsync(string file)
        {
            _file = file;
            // The schema is the resource, in the assembly of the generated schema classes, whose
            // name ends with the xsd file name.
            var schema = typeof(XmlSchemas.Ns34592012.Ns3459).Assembly.GetEmbeddedResourceStream(c => c.EndsWith("ns3459-2012.xsd"));

            // The result carries the parsed root object and the validation messages. As used here,
            // validation problems become messages and parsing still goes on.
            var deserializeResult = await DeserializeAsync<XmlSchemas.Ns34592012.Ns3459>(file, schema).ConfigureAwait(false);
            var ns3459 = deserializeResult.Ns3459;
            _schemaValidationErrors.AddRange(deserializeResult.Errors);

            // Versjon values other than the four listed map to the default (zero) value of
            // Ns3420Version.
            _standardVersion = ns3459.Versjon switch
            {
                XmlSchemas.Ns34592012.nseVersjon.Item2011 => Domain.Enums.Ns3420Version.Ns34202011,
                XmlSchemas.Ns34592012.nseVersjon.Item2012 => Domain.Enums.Ns3420Version.Ns34202012,
                XmlSchemas.Ns34592012.nseVersjon.Item2019 => Domain.Enums.Ns3420Version.Ns34202019,
                XmlSchemas.Ns34592012.nseVersjon.Item2021 => Domain.Enums.Ns3420Version.Ns34202021,
                _ => default,
            };

            // The outer type tells the message kind and the inner Item tells NS or process. Every
            // inner case sets project, posts and project type together. If the inner item matches
            // neither case, those three fields keep whatever values they had before, while
            // _general is still replaced.
            switch (ns3459.Item)
            {
                case XmlSchemas.Ns34592012.nstAvregning avregning:
                    switch (avregning.Item)
                    {
                        case XmlSchemas.Ns34592012.nstProsjektNSAvregning nsAvregning:
                            _xmlProject = nsAvregning.Adapt<Models.Prosjekt>();
                            // In this message kind the post list sits one level deeper, under
                            // Poster.Post. The other three kinds adapt Poster itself.
                            _xmlPosts = nsAvregning.Poster.Post.Adapt<List<Models.Post>>();
                            _xmlProjectType = Domain.Enums.ProjectType.Ns;
                            break;

                        case XmlSchemas.Ns34592012.nstProsjektProsessAvregning prosessAvregning:
                            _xmlProject = prosessAvregning.Adapt<Models.Prosjekt>();
                            _xmlPosts = prosessAvregning.Poster.Post.Adapt<List<Models.Post>>();
                            _xmlProjectType = Domain.Enums.ProjectType.Process;
                            break;
                    }
                    // Assigned after the inner switch, so the general block is kept whichever
                    // project variant was found.
                    _general = avregning.Generelt;
                    break;

                case XmlSchemas.Ns34592012.nstPrisforesporsel prisforesporsel:
                    switch (prisforesporsel.Item)
                    {
                        case XmlSchemas.Ns34592012.nstProsjektNSPrisforesporsel nsPrisforesporsel:
                            _xmlProject = nsPrisforesporsel.Adapt<Models.Prosjekt>();
                            _xmlPosts = nsPrisforesporsel.Poster.Adapt<List<Models.Post>>();
                            _xmlProjectType = Domain.Enums.ProjectType.Ns;
                            break;

                        case XmlSchemas.Ns34592012.nstProsjektProsessPrisforesporsel prosessPrisforesporsel:
                            _xmlProject = prosessPrisforesporsel.Adapt<Models.Prosjekt>();
                            _xmlPosts = prosessPrisforesporsel.Poster.Adapt<List<Models.Post>>();
                            _xmlProjectType = Domain.Enums.ProjectType.Process;
                            break;
                    }
                    _general = prisforesporsel.Generelt;
                    break;

                case XmlSchemas.Ns34592012.nstPristilbud pristilbud:
                    switch (pristilbud.Item)
                    {
                        case XmlSchemas.Ns34592012.nstProsjektNSPristilbud nsPristilbud:
                            _xmlProject = nsPristilbud.Adapt<Models.Prosjekt>();
                            _xmlPosts = nsPristilbud.Poster.Adapt<List<Models.Post>>();
                            _xmlProjectType = Domain.Enums.ProjectType.Ns;
                            break;

                        case XmlSchemas.Ns34592012.nstProsjektProsessPristilbud prosessPristilbud:
                            _xmlProject = prosessPristilbud.Adapt<Models.Prosjekt>();
                            _xmlPosts = prosessPristilbud.Poster.Adapt<List<Models.Post>>();
                            _xmlProjectType = Domain.Enums.ProjectType.Process;
                            break;
                    }
                    _general = pristilbud.Generelt;
                    break;

                case XmlSchemas.Ns34592012.nstProsjektdata prosjektdata:
                    switch (prosjektdata.Item)
                    {
                        case XmlSchemas.Ns34592012.nstProsjektNSProsjektdata nsProsjektdata:
                            _xmlProject = nsProsjektdata.Adapt<Models.Prosjekt>();
                            _xmlPosts = nsProsjektdata.Poster.Adapt<List<Models.Post>>();
                            _xmlProjectType = Domain.Enums.ProjectType.Ns;
                            break;

                        case XmlSchemas.Ns34592012.nstProsjektProsessProsjektdata prosessProsjektdata:
                            _xmlProject = prosessProsjektdata.Adapt<Models.Prosjekt>();
                            _xmlPosts = prosessProsjektdata.Poster.Adapt<List<Models.Post>>();
                            _xmlProjectType = Domain.Enums.ProjectType.Process;
                            break;
                    }
                    _general = prosjektdata.Generelt;
                    break;

                default:
                    // A message kind outside the four handled cases ends the load with an
                    // exception that has no message.
                    throw new Exception();
            }

            // Standards for the detected project type. They are used to test the codes below and
            // are offered back as correction choices.
            var standards = await GetStandardsAsync(_xmlProjectType).ConfigureAwait(false);
            // NS rule: a code is invalid when no standard has its revision and, if the code has a
            // type, that type. Process rule: invalid when no standard has its type and, if it has
            // a revision, that revision. For example, a process code of type "X" with an empty
            // revision passes if any standard of type X exists. Posts without a code are not
            // checked.
            var invalidCodes = _xmlProjectType switch
            {
                Domain.Enums.ProjectType.Ns => _xmlPosts.Where(c => c.Kode != null && !standards.Any(e => e.Revision == c.Kode.Revisjon.ToNullableInt() && (string.IsNullOrEmpty(c.Kode.Type) || e.Type == c.Kode.Type))).Select(c => c.Kode as IKode),
                Domain.Enums.ProjectType.Process => _xmlPosts.Where(c => c.Kode != null && !standards.Any(e => e.Type == c.Kode.Type && (string.IsNullOrEmpty(c.Kode.Revisjon) || e.Revision == c.Kode.Revisjon.ToNullableInt()))).Select(c => c.Kode as IKode),
                _ => new List<IKode>(),
            };

            // Materialized once so that ReduceInvalidCodes works on a concrete list and the query
            // does not run again for Any and InvalidCodes.
            var invalidCodeList = invalidCodes.ToList();
            // Runs before the summary is built, so InvalidCodes and the choice of
            // CorrectingStandards reflect what this call leaves in the list.
            ReduceInvalidCodes(invalidCodeList);

            // PriceInfoSum adds Prisinfo.Sum only for posts that have price info. Correcting
            // standards are returned only when at least one invalid code remains.
            // SchemaValidationErrors holds this load's messages only, unlike the accumulated
            // field.
            var xmlImportInfo = new XmlImportInfo
            {
                HtmlDescription = ToHtmlList(_general),
                TotalPosts = _xmlPosts.Count,
                PriceInfoSum = _xmlPosts.Where(c => c.Prisinfo != null).Sum(c => c.Prisinfo.Sum),
                CorrectingStandards = invalidCodeList.Any() ? standards : new List<Domain.Entities.Standard>(),
                InvalidCodes = invalidCodeList,
                SchemaValidationErrors = deserializeResult.Errors,
            };

            return xmlImportInfo;
        }

        /// <summary>
        /// Maps a schema post number part type to the domain chapter type. It is used both for the
        /// level definitions and for each chapter code in ImportAsync. Any value not listed throws
        /// "Type not found", which aborts the import.
        /// </summary>
        private static Domain.Enums.PostnrType Convert(XmlSchemas.Ns34592012.nsePostnrdeltype type)
        {
            return type switch
            {
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item123 => Domain.Enums.PostnrType.ChapterAN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item1234 => Domain.Enums.PostnrType.ChapterANNN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item12345 => Domain.Enums.PostnrType.ChapterANNNN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item0 => Domain.Enums.PostnrType.ChapterNNAN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item00 => Domain.Enums.PostnrType.ChapterNNNAN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item1 => Domain.Enums.PostnrType.ChapterAAN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item00A0 => Domain.Enums.PostnrType.ChapterNNANN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item0A0 => Domain.Enums.PostnrType.ChapterNANN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item000 => Domain.Enums.PostnrType.ChapterNNN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item0000 => Domain.Enums.PostnrType.ChapterNNNN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item00000 => Domain.Enums.PostnrType.ChapterNNNNN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item000A0 => Domain.Enums.PostnrType.ChapterNNNANN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item0000A00 => Domain.Enums.PostnrType.ChapterNNNNANNN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item0000A00A0 => Domain.Enums.PostnrType.ChapterNNNNANNNN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item12A0 => Domain.Enums.PostnrType.ChapterANNAN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Item12A0A0 => Domain.Enums.PostnrType.ChapterANNANN,
                XmlSchemas.Ns34592012.nsePostnrdeltype.Level => Domain.Enums.PostnrType.Level,
                _ => throw new Exception("Type not found"),
            };
        }

        /// <summary>
        /// Builds the import result in memory. importDescriptions controls texts, codes, post
        /// numbers and quantities. importPrices controls the direct cost calculation.
        /// importNewPosts keeps budgets that are missing from the file instead of expiring them.
        /// additionId scopes every lookup. renameProject lets the file's name replace the project
        /// name.
        /// </summary>
        public async Task<XmlImportResult> ImportAsync(Domain.Entities.Project project, bool importDescriptions, bool importPrices, bool importNewPosts, Guid? additionId, bool renameProject)
        {
            // Guard for the call order: LoadAsync must have set the project first.
            if (_xmlProject == null)
            {
                throw new Exception(Properties.Resources.Ns3459NotLoaded);
            }

            // One controller serves every post. Each text step calls Clear first, and the
            // controller is disposed when this method returns. The deferred save delegate does not
            // use it.
            using var richTextController = _richTextControllerFactory.Create();

            // Existing budgets of this XML project. The loop removes each one that a file post
            // matches, so what remains afterwards are budgets with no post in the file, which are
            // then expired or kept.
            var expiredBudgets = await GetBudgetsAsync(_xmlProject.ID, project.Id, additionId, importPrices).ConfigureAwait(false);
            var modifiedBudgets = new List<Guid>();
            var budgets = new List<Domain.Entities.Budget>();

            // Both lookups are lazy. They load at most once, and only if some budget is modified
            // or expired budgets remain, so imports without such cases skip these queries.
            var tenderCalculationRelation = new AsyncLazy<Dictionary<Guid, List<Domain.Entities.TenderCalculationRelation>>>(() => GetTenderCalculationRelationAsync(project.Id));
            var tenderBudgets = new AsyncLazy<Dictionary<Guid, List<Domain.Entities.TenderBudget>>>(() => GetTenderBudgetAsync(project.Id));

            // The revision is created up front because its RevisionNr stamps new chapters and
            // budgets, and its counters grow during the loop.
            var revision = await CreateRevisionAsync(_xmlProject.ID, _xmlProject.Navn, _standardVersion, project.Id, additionId).ConfigureAwait(false);
            var schema = await GetPostNrSchemaAsync(project.Id, additionId).ConfigureAwait(false);
            // Decides below whether the current active levels are switched off before the file's
            // level definitions are applied.
            var canDelete = await CanDeleteLevelsAsync(_xmlProject.ID, project.Id, additionId).ConfigureAwait(false);
            var chapterTree = await GetChapterTreeAsync(project.Id, additionId).ConfigureAwait(false);

            // Program name and version are capped at 100 and 50 characters, and sender and company
            // names at 1000. A missing Avsender, Person or Firma leaves the matching field null.
            if (_general != null)
            {
                revision.XmlProgramName = _general.ProgramNavn.Truncate(100);
                revision.XmlProgramVersion = _general.ProgramVersjon.Truncate(50);
                revision.SenderName = _general.Avsender?.Person?.Navn.Truncate(1000);
                revision.CompanyName = _general.Avsender?.Firma?.Navn.Truncate(1000);
            }

            // Gives files without a post number plan an empty plan, so the level and chapter steps
            // below can read its lists.
            _xmlProject.Postnrplan ??= new XmlSchemas.Ns34592012.nstPostnrplan();
            // Process projects need levels for both sequence number parts. If the file does not
            // define types Item0 and Item00, they are added here, named after ChapterNNAN and
            // ChapterNNNAN, so the level loop applies them as well.
            if (_xmlProjectType == Domain.Enums.ProjectType.Process)
            {
                if (!_xmlProject.Postnrplan.PostnrdelTyper.Exists(c => c.Type == XmlSchemas.Ns34592012.nsePostnrdeltype.Item0))
                {
                    _xmlProject.Postnrplan.PostnrdelTyper.Add(new XmlSchemas.Ns34592012.nstPostnrdelType { Type = XmlSchemas.Ns34592012.nsePostnrdeltype.Item0, Navn = Domain.Enums.PostnrType.ChapterNNAN.GetName() });
                }
            }

            if (_xmlProjectType == Domain.Enums.ProjectType.Process)
            {
                if (!_xmlProject.Postnrplan.PostnrdelTyper.Exists(c => c.Type == XmlSchemas.Ns34592012.nsePostnrdeltype.Item00))
                {
                    _xmlProject.Postnrplan.PostnrdelTyper.Add(new XmlSchemas.Ns34592012.nstPostnrdelType { Type = XmlSchemas.Ns34592012.nsePostnrdeltype.Item00, Navn = Domain.Enums.PostnrType.ChapterNNNAN.GetName() });
                }
            }

            // The existing active levels are switched off only when deletion is allowed and the
            // file defines at least one part type. A file with no types leaves the current levels
            // active.
            if (canDelete)
            {
                if (_xmlProject.Postnrplan.PostnrdelTyper.Any())
                {
                    foreach (var level in schema.ActiveLevels)
                    {
                        level.IsActive = false;
                    }
                }
            }

            // Level positions start at 1 and advance only after a type that is not a sequence
            // number type. For types A, S, B where S is a sequence number type, A goes to 1, and S
            // and B both go to 2.
            var currentLevelIndex = 1;
            foreach (var xmlChapterType in _xmlProject.Postnrplan.PostnrdelTyper)
            {
                // Process files carry both sequence numbers in this combined part, which the post
                // loop splits. No level is built for it.
                if (xmlChapterType.Type == XmlSchemas.Ns34592012.nsePostnrdeltype.Item0A0)
                {
                    continue;
                }
                var chapterType = Convert(xmlChapterType.Type);
                var chapterLevel = new Domain.Custom.PostNrLevel(chapterType)
                {
                    Name = xmlChapterType.Navn.Truncate(1000) ?? chapterType.GetName(),
                    IsNumeric = xmlChapterType.Numerisk,
                    IllegalSymbols = xmlChapterType.UlovligeTegn,
                };
                // Overwritten on every iteration, so the separator of the last applied type is the
                // one the schema keeps.
                schema.ChapterSeparator = xmlChapterType.SkilletegnForan;
                // A missing, non-numeric or larger than 255 length fails TryParse and leaves 0.
                // The return value is not checked.
                byte.TryParse(xmlChapterType.MinLengde, out var minLength);
                chapterLevel.MinLength = minLength;
                byte.TryParse(xmlChapterType.MaksLengde, out var maxLength);
                chapterLevel.MaxLength = maxLength;
                schema.ApplyLevel(currentLevelIndex, chapterLevel, true);
                if (!chapterType.IsSequenceNrType())
                {
                    currentLevelIndex++;
                }
            }

            // Walks the nested chapter codes of the plan, pairing each code with its parent
            // chapter id, null at the root. A chapter with the same code under the same parent is
            // reused, otherwise a new one is created for this project, addition and revision. Type
            // and name are rewritten on every import.
            TraverseTree(_xmlProject.Postnrplan.PostnrdelKoder.Select(c => (ParentChapterId: (Guid?)null, Code: c)),
                (item, _) =>
                {
                    var (parentChapterId, code) = item;
                    var chapter = chapterTree.GetChildren(parentChapterId).FirstOrDefault(e => e.Code == code.Kode);
                    if (chapter == null)
                    {
                        chapter = new Domain.Entities.PostnrChapter
                        {
                            Id = Guid.CreateVersion7(),
                            XmlProjectId = _xmlProject.ID,
                            ProjectId = project.Id,
                            Code = code.Kode,
                            AddedRevNr = revision.RevisionNr,
                            AdditionId = additionId,
                        };
                        chapterTree.AddChild(chapter, parentChapterId);
                    }

                    chapter.PostnrType = Convert(code.Type);
                    chapter.Name = code.Navn.Truncate(1000) ?? chapter.PostnrType.GetName();

                    // Children carry this chapter's id as their parent, so the next level is
                    // matched and added under it.
                    return code.PostnrdelKoder.Select(c => (ParentChapterId: (Guid?)chapter.Id, Code: c));
                });
            // Sorted once, after every chapter is in the tree, using the schema levels built
            // above.
            chapterTree.Sort(schema);

            // Handles each XML post in file order. Every post ends in the budgets list, whether it
            // is new, repeated or modified.
            foreach (var post in _xmlPosts)
            {
                // Every text node reachable from the post passes through InspectRtf before any
                // later step reads its RTF.
                foreach (var textChild in post.Traverse().OfType<XmlSchemas.Ns34592012.nstTekst>())
                {
                    textChild.RTF = InspectRtf(richTextController, textChild.RTF);
                }

                // An existing budget matches when its PostId equals the XML post id, and the first
                // match is used.
                var budget = expiredBudgets.FirstOrDefault(c => c.PostId == post.ID);
                if (budget == null)
                {
                    // A new budget is not expired, belongs to this revision and addition, and
                    // starts with the project's default VAT rate. It counts as a new post.
                    budget = new Domain.Entities.Budget
                    {
                        Id = Guid.CreateVersion7(),
                        PostId = post.ID,
                        ProjectId = project.Id,
                        ExpiredRevNr = null,
                        AddedRevNr = revision.RevisionNr,
                        AdditionId = additionId,
                        VatRate = project.DefaultVatRate,
                    };
                    revision.NewPosts++;
                }
                else
                {
                    // Removing the matched budget from the list is what keeps it from being
                    // expired later.
                    revision.RepeatedPosts++;
                    expiredBudgets.Remove(budget);
                }
                // Falls back to the post id when the file gives no post number.
                budget.PostNr = !string.IsNullOrEmpty(post.Postnr) ? post.Postnr : budget.PostId;
                budget.XmlProjectId = _xmlProject.ID;
                // Captures the old unit and quantity before any field is overwritten, but only for
                // budgets not already marked as added. With unit "m2" and quantity 0 the format
                // gives "m2 ", trimmed to "m2". A quantity of 12.5 gives "m2 12.5", with the
                // current culture's separator.
                var logDescription = !budget.IsAdded() ? $"{budget.UnitName} {budget.Quantity:#.##}".Trim() : null;

                // Every change in this block, including post numbers and quantities, happens only
                // when descriptions are imported.
                if (importDescriptions)
                {
                    // Makes sure BudgetXml[0] exists, because every step below writes to index 0.
                    // An existing row has AcceptChanges called before it is overwritten.
                    if (budget.BudgetXml.Count == 0)
                    {
                        budget.BudgetXml.Add(new Domain.Entities.BudgetXml { Id = Guid.CreateVersion7(), Budget = budget, BudgetId = budget.Id });
                    }
                    else
                    {
                        budget.BudgetXml[0].AcceptChanges();
                    }

                    #region Post Kode

                    if (post.Kode != null)
                    {
                        // Copies the choice element into its typed property, so the steps below
                        // can read Tekst or Kodetekst directly.
                        switch (post.Kode.Item)
                        {
                            case XmlSchemas.Ns34592012.nstTekst text:
                                post.Kode.Tekst = text;
                                break;

                            case XmlSchemas.Ns34592012.nstKodetekst codeText:
                                post.Kode.Kodetekst = codeText;
                                break;
                        }

                        // In NS projects the code type is always replaced by the Ns34204 constant
                        // before the standard is built from type and revision.
                        if (_xmlProjectType == Domain.Enums.ProjectType.Ns)
                        {
                            post.Kode.Type = Domain.Entities.Standard.Ns34204;
                        }

                        budget.WorkCode = post.Kode.ID;
                        // The standard is rebuilt from the possibly replaced type and the file's
                        // revision. The post description step later tests this value.
                        budget.Standard = Domain.Entities.Standard.Create(post.Kode.Type, post.Kode.Revisjon).Value;

                        budget.BudgetXml[0].WorkCodeType = post.Kode.Type;
                        if (post.Kode.Tekst != null)
                        {
                            budget.BudgetXml[0].WorkCodeText = post.Kode.Tekst.Uformatert;
                        }
                        if (post.Kode.Overskrift != null)
                        {
                            budget.BudgetXml[0].WorkCodeTitle = post.Kode.Overskrift.Uformatert;
                        }
                        if (post.Kode.Kodetekst != null)
                        {
                            // The description row is created on demand. Later steps write its
                            // JsonWorkCodeText and QuantityRule at index 0.
                            if (budget.BudgetDescription.Count == 0)
                            {
                                budget.BudgetDescription.Add(new Domain.Entities.BudgetDescription { Id = Guid.CreateVersion7(), BudgetId = budget.Id });
                            }

                            // Multiple heading lines of the code text are joined with the platform
                            // newline.
                            var workCodeText = new Description.WorkCodeText
                            {
                                Title = string.Join(Environment.NewLine, post.Kode.Kodetekst.Overskrift),
                            };

                            // Matrix choices without a keyword are dropped. The text is the first
                            // plain string among the items, and the post specifications come from
                            // the nstDelpost items. Both stay null when the choice has no items.
                            foreach (var matrixOption in post.Kode.Kodetekst.Matrisevalg)
                            {
                                if (!string.IsNullOrEmpty(matrixOption.Stikkord))
                                {
                                    workCodeText.Matrices.Add(new Description.WorkCodeText.MatrixOption
                                    {
                                        Keyword = matrixOption.Stikkord,
                                        Text = (string)matrixOption.Items?.FirstOrDefault(c => c is string),
                                        PostSpecifications = matrixOption.Items?.OfType<XmlSchemas.Ns34592012.nstDelpost>().Select(c => new Description.PostSpecification(c)).ToList(),
                                    });
                                }
                            }

                            foreach (var keywordOption in post.Kode.Kodetekst.Stikkordvalg)
                            {
                                workCodeText.Keywords.Add(new Description.WorkCodeText.KeywordOption
                                {
                                    Keyword = keywordOption.Stikkord,
                                    Text = keywordOption.Tekst,
                                });
                            }

                            // Requirements exist only when the code text carries the
                            // nstAndreKravJa variant. Each present requirement A to E and X uses
                            // its trimmed RTF if it has one. Otherwise its plain text goes through
                            // the shared controller to make RTF, which is why the controller is
                            // cleared before the description step.
                            switch (post.Kode.Kodetekst.Item)
                            {
                                case XmlSchemas.Ns34592012.nstAndreKravJa andreKravJa:

                                    if (andreKravJa.KravA != null)
                                    {
                                        workCodeText.Requirements.Add(new Description.WorkCodeText.Requirement
                                        {
                                            Key = Domain.Enums.Requirement.KravA,
                                            Rtf = !string.IsNullOrEmpty(andreKravJa.KravA.Tekst?.RTF) ? andreKravJa.KravA.Tekst.RTF.Trim() : richTextController.Plain(andreKravJa.KravA.Tekst?.Uformatert).Rtf(),
                                        });
                                    }
                                    if (andreKravJa.KravB != null)
                                    {
                                        workCodeText.Requirements.Add(new Description.WorkCodeText.Requirement
                                        {
                                            Key = Domain.Enums.Requirement.KravB,
                                            Rtf = !string.IsNullOrEmpty(andreKravJa.KravB.Tekst?.RTF) ? andreKravJa.KravB.Tekst.RTF.Trim() : richTextController.Plain(andreKravJa.KravB.Tekst?.Uformatert).Rtf(),
                                        });
                                    }
                                    if (andreKravJa.KravC != null)
                                    {
                                        workCodeText.Requirements.Add(new Description.WorkCodeText.Requirement
                                        {
                                            Key = Domain.Enums.Requirement.KravC,
                                            Rtf = !string.IsNullOrEmpty(andreKravJa.KravC.Tekst?.RTF) ? andreKravJa.KravC.Tekst.RTF.Trim() : richTextController.Plain(andreKravJa.KravC.Tekst?.Uformatert).Rtf(),
                                        });
                                    }
                                    if (andreKravJa.KravD != null)
                                    {
                                        workCodeText.Requirements.Add(new Description.WorkCodeText.Requirement
                                        {
                                            Key = Domain.Enums.Requirement.KravD,
                                            Rtf = !string.IsNullOrEmpty(andreKravJa.KravD.Tekst?.RTF) ? andreKravJa.KravD.Tekst.RTF.Trim() : richTextController.Plain(andreKravJa.KravD.Tekst?.Uformatert).Rtf(),
                                        });
                                    }
                                    if (andreKravJa.KravE != null)
                                    {
                                        workCodeText.Requirements.Add(new Description.WorkCodeText.Requirement
                                        {
                                            Key = Domain.Enums.Requirement.KravE,
                                            Rtf = !string.IsNullOrEmpty(andreKravJa.KravE.Tekst?.RTF) ? andreKravJa.KravE.Tekst.RTF.Trim() : richTextController.Plain(andreKravJa.KravE.Tekst?.Uformatert).Rtf(),
                                        });
                                    }
                                    if (andreKravJa.KravX != null)
                                    {
                                        workCodeText.Requirements.Add(new Description.WorkCodeText.Requirement
                                        {
                                            Key = Domain.Enums.Requirement.KravX,
                                            Rtf = !string.IsNullOrEmpty(andreKravJa.KravX.Tekst?.RTF) ? andreKravJa.KravX.Tekst.RTF.Trim() : richTextController.Plain(andreKravJa.KravX.Tekst?.Uformatert).Rtf(),
                                        });
                                    }
                                    break;
                            }

                            // Stored as JSON so the description template can read it back when the
                            // post description is generated.
                            budget.BudgetDescription[0].JsonWorkCodeText = _jsonSerializer.Serialize(workCodeText);
                        }
                    }

                    #endregion

                    #region Post Code

                    // Walks the parts in order. Sequence number parts fill SequenceNr1 and
                    // SequenceNr2, and every other part moves one level down the chapter tree.
                    // With chapter parts "01", "02", "99" where "99" is unknown under "02", the
                    // walk stops and "02" is the chapter.
                    if (post.Postnrdeler != null)
                    {
                        Domain.Entities.PostnrChapter postnrChapter = null;
                        string sequenceNr1 = null;
                        string sequenceNr2 = null;

                        foreach (var postnrdel in post.Postnrdeler)
                        {
                            // Process combined part: the text is split at dots. "3.1.2" gives
                            // SequenceNr1 "3" and SequenceNr2 "1.2", and "3" alone sets only
                            // SequenceNr1.
                            if (_xmlProjectType == Domain.Enums.ProjectType.Process && Equals(postnrdel.Type, XmlSchemas.Ns34592012.nsePostnrdeltype.Item0A0))
                            {
                                if (!string.IsNullOrEmpty(postnrdel.Kode))
                                {
                                    var parts = postnrdel.Kode.Split('.');
                                    if (parts.Length >= 1)
                                    {
                                        sequenceNr1 = parts[0];
                                    }
                                    if (parts.Length >= 2)
                                    {
                                        sequenceNr2 = string.Join(".", parts.Skip(1));
                                    }
                                }
                                continue;
                            }

                            // In NS projects an Item0 part is the first sequence number. In
                            // process projects an Item0 part falls through to the chapter lookup.
                            if (_xmlProjectType == Domain.Enums.ProjectType.Ns && Equals(postnrdel.Type, XmlSchemas.Ns34592012.nsePostnrdeltype.Item0))
                            {
                                sequenceNr1 = postnrdel.Kode;
                                continue;
                            }

                            // An Item00 part sets the second sequence number in both project
                            // types.
                            if (Equals(postnrdel.Type, XmlSchemas.Ns34592012.nsePostnrdeltype.Item00))
                            {
                                sequenceNr2 = postnrdel.Kode;
                                continue;
                            }

                            // Searches among the children of the chapter reached so far. With no
                            // chapter yet, the id is null and the search covers the root level.
                            var chapter = chapterTree.GetChildren(postnrChapter?.Id).FirstOrDefault(c => c.Code == postnrdel.Kode);
                            if (chapter == null)
                            {
                                break;
                            }

                            postnrChapter = chapter;
                        }

                        // Sequence numbers are capped at 10 and 100 characters. A post without
                        // post number parts leaves all four fields as they were.
                        budget.PostnrChapterId = postnrChapter?.Id;
                        budget.ChapterPath = postnrChapter?.Path;
                        budget.SequenceNr1 = sequenceNr1?.Truncate(10);
                        budget.SequenceNr2 = sequenceNr2?.Truncate(100);
                    }
                    #endregion

                    #region Post Tilleggskode

                    // Additional code id, type and unformatted text go to the XML row. A null text
                    // leaves the previous text in place.
                    if (post.Tilleggskode != null)
                    {
                        budget.BudgetXml[0].AdditionalCodeId = post.Tilleggskode.ID;
                        budget.BudgetXml[0].AdditionalCodeType = post.Tilleggskode.Type;

                        if (post.Tilleggskode.Tekst != null)
                        {
                            budget.BudgetXml[0].AdditionalCodeText = post.Tilleggskode.Tekst.Uformatert;
                        }
                    }

                    #endregion

                    #region Post Overskrift

                    if (post.Overskrift != null)
                    {
                        budget.BudgetXml[0].Title = post.Overskrift.Uformatert;
                    }

                    #endregion

                    #region Post Prisinfo

                    // A description row created here gets an empty serialized WorkCodeText.
                    // Partial quantities are written only when there is at least one, so an empty
                    // list leaves the earlier value unchanged.
                    if (post.Prisinfo != null)
                    {
                        if (budget.BudgetDescription.Count == 0)
                        {
                            budget.BudgetDescription.Add(new Domain.Entities.BudgetDescription { Id = Guid.CreateVersion7(), BudgetId = budget.Id, JsonWorkCodeText = _jsonSerializer.Serialize(new Description.WorkCodeText()) });
                        }

                        budget.BudgetDescription[0].QuantityRule = post.Prisinfo.Mengderegel;

                        budget.UnitName = post.Prisinfo.Enhet;
                        budget.Quantity = post.Prisinfo.Mengde;
                        budget.PrognosedQuantity = budget.Quantity;
                        budget.AlternativeId = post.Prisinfo.AlternativID;
                        budget.IsOptional = post.Prisinfo.Opsjon;
                        // A post is an alternative exactly when it has a non-empty alternative id.
                        budget.IsAlternative = !string.IsNullOrEmpty(budget.AlternativeId);
                        if (post.Prisinfo.Delmengder != null && post.Prisinfo.Delmengder.Any())
                        {
                            budget.PriceInfoQuantities = _jsonSerializer.Serialize(post.Prisinfo.Delmengder
                                .Select(p => new Domain.Custom.PriceInfoQuantity
                                {
                                    Quantity = p.Mengde,
                                    Text = p.Tekst,
                                    SubsetId = p.ID,
                                }).ToArray());
                        }
                    }
                    else
                    {
                        // Without price info, quantity fields, unit, option flags and partial
                        // quantities are reset, so a post that lost its price info keeps none of
                        // its old values.
                        if (budget.BudgetDescription.Any())
                        {
                            budget.BudgetDescription[0].QuantityRule = null;
                        }

                        budget.UnitName = null;
                        budget.Quantity = 0;
                        budget.PrognosedQuantity = 0;
                        budget.AlternativeId = null;
                        budget.IsOptional = false;
                        budget.IsAlternative = false;
                        budget.PriceInfoQuantities = null;
                    }

                    // Pricing is allowed when the budget has no chapter, any sequence number, or a
                    // non-zero quantity. A budget with a chapter, no sequence numbers and quantity
                    // 0 cannot be priced.
                    budget.CanBePriced = !budget.PostnrChapterId.HasValue || !string.IsNullOrEmpty(budget.SequenceNr1) || !string.IsNullOrEmpty(budget.SequenceNr2) || budget.Quantity != 0;

                    #endregion

                    #region Post Description

                    // Late NS standards take the first non-empty source among the generated code
                    // description, the code text and the post text. Other standards join code
                    // heading, post heading, code text and post text, with a newline between the
                    // non-empty parts.
                    richTextController.Clear();
                    if (!string.IsNullOrEmpty(budget.Standard) && Domain.Entities.Standard.Create(budget.Standard).IsLateNs)
                    {
                        if (post.Kode != null)
                        {
                            if (post.Kode.Kodetekst != null)
                            {
                                // Built from the budget, so it must come after JsonWorkCodeText
                                // was written above.
                                var workCodeText = new Description.DescriptionTemplate(_jsonSerializer, budget);
                                var description = _descriptionGenerator.GenerateDescription(workCodeText);
                                richTextController.Rtf(description.Rtf);
                            }

                            if (richTextController.IsEmpty())
                            {
                                if (post.Kode.Tekst != null)
                                {
                                    if (!string.IsNullOrEmpty(post.Kode.Tekst.RTF))
                                    {
                                        richTextController.Rtf(post.Kode.Tekst.RTF.Trim());
                                    }
                                    else if (!string.IsNullOrEmpty(post.Kode.Tekst.Uformatert))
                                    {
                                        richTextController.Plain(post.Kode.Tekst.Uformatert);
                                    }
                                }
                            }
                        }

                        if (richTextController.IsEmpty())
                        {
                            if (post.Tekst != null)
                            {
                                if (!string.IsNullOrEmpty(post.Tekst.RTF))
                                {
                                    richTextController.Rtf(post.Tekst.RTF.Trim());
                                }
                                else if (!string.IsNullOrEmpty(post.Tekst.Uformatert))
                                {
                                    richTextController.Plain(post.Tekst.Uformatert);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (post.Kode?.Overskrift != null)
                        {
                            if (!string.IsNullOrEmpty(post.Kode.Overskrift.RTF))
                            {
                                richTextController.Rtf(post.Kode.Overskrift.RTF.Trim());
                            }
                            else if (!string.IsNullOrEmpty(post.Kode.Overskrift.Uformatert))
                            {
                                // A plain code heading is appended with explicit font arguments,
                                // while every other plain part uses the controller's defaults.
                                richTextController.AppendPlain(post.Kode.Overskrift.Uformatert, "Arial", 10, true);
                            }
                        }

                        if (post.Overskrift != null)
                        {
                            if (!richTextController.IsEmpty())
                            {
                                richTextController.AppendPlain(Environment.NewLine);
                            }

                            if (!string.IsNullOrEmpty(post.Overskrift.RTF))
                            {
                                richTextController.AppendRtf(post.Overskrift.RTF.Trim());
                            }
                            else if (!string.IsNullOrEmpty(post.Overskrift.Uformatert))
                            {
                                richTextController.AppendPlain(post.Overskrift.Uformatert);
                            }
                        }

                        if (post.Kode?.Tekst != null)
                        {
                            if (!richTextController.IsEmpty())
                            {
                                richTextController.AppendPlain(Environment.NewLine);
                            }

                            if (!string.IsNullOrEmpty(post.Kode.Tekst.RTF))
                            {
                                richTextController.AppendRtf(post.Kode.Tekst.RTF.Trim());
                            }
                            else if (!string.IsNullOrEmpty(post.Kode.Tekst.Uformatert))
                            {
                                richTextController.AppendPlain(post.Kode.Tekst.Uformatert);
                            }
                        }

                        if (post.Tekst != null)
                        {
                            if (!richTextController.IsEmpty())
                            {
                                richTextController.AppendPlain(Environment.NewLine);
                            }

                            if (!string.IsNullOrEmpty(post.Tekst.RTF))
                            {
                                richTextController.AppendRtf(post.Tekst.RTF.Trim());
                            }
                            else if (!string.IsNullOrEmpty(post.Tekst.Uformatert))
                            {
                                richTextController.AppendPlain(post.Tekst.Uformatert);
                            }
                        }
                    }

                    // Passes the old unit and quantity text captured before this post changed the
                    // budget.
                    ApplyDescriptionChanges(richTextController, budget, logDescription);
                    #endregion

                    #region Post Notes

                    // The internal comment replaces Notes only when it yields text. An empty or
                    // missing comment leaves the existing notes.
                    richTextController.Clear();
                    if (post.InternKommentar != null)
                    {
                        if (!string.IsNullOrEmpty(post.InternKommentar.RTF))
                        {
                            richTextController.Rtf(post.InternKommentar.RTF.Trim());
                        }
                        else if (!string.IsNullOrEmpty(post.InternKommentar.Uformatert))
                        {
                            richTextController.Plain(post.InternKommentar.Uformatert);
                        }
                    }

                    if (!richTextController.IsEmpty())
                    {
                        budget.Notes = richTextController.Plain();
                    }

                    // The external comment goes to ApplyExternalNoteChanges even when the
                    // controller is empty after Clear.
                    richTextController.Clear();
                    if (post.Kommentar != null)
                    {
                        if (!string.IsNullOrEmpty(post.Kommentar.RTF))
                        {
                            richTextController.Rtf(post.Kommentar.RTF.Trim());
                        }
                        else if (!string.IsNullOrEmpty(post.Kommentar.Uformatert))
                        {
                            richTextController.Plain(post.Kommentar.Uformatert);
                        }
                    }

                    ApplyExternalNoteChanges(richTextController, budget);

                    #endregion
                }

                // Runs independently of importDescriptions. Posts whose sum is zero keep their
                // previous prices. With Sum 1000, unit price 50, quantity 20 and VAT 25, the VAT
                // amount is 1000 × 25 / 100 = 250.
                if (importPrices && post.Prisinfo != null && post.Prisinfo.Sum != 0)
                {
                    #region Post Calculation

                    budget.UnitCost = post.Prisinfo.Enhetspris;
                    budget.PostCost = post.Prisinfo.Sum;
                    budget.PostPrice = post.Prisinfo.Sum;
                    budget.UnitPrice = budget.UnitCost;
                    budget.PostPriceUnrounded = budget.PostPrice;
                    budget.VatRate = project.DefaultVatRate;
                    budget.VatAmount = budget.PostPrice * budget.VatRate / 100.0m;

                    // Price goes to a single direct cost calculation row per budget, reused if
                    // present.
                    var resourceId = Domain.Entities.Resource.DirectCostId;
                    var calculation = budget.Calculation.FirstOrDefault(c => c.ResourceId == resourceId);
                    if (calculation == null)
                    {
                        calculation = new Domain.Entities.Calculation
                        {
                            Id = Guid.CreateVersion7(),
                            BudgetId = budget.Id,
                            ResourceId = resourceId,
                        };
                        budget.Calculation.Add(calculation);
                    }
                    else
                    {
                        calculation.AcceptChanges();
                    }
                    calculation.ResourceQuantity = budget.PostCost;
                    // The resource name is read from a temporary Resource with the direct cost id.
                    calculation.ResourceName = new Domain.Entities.Resource { Id = Domain.Entities.Resource.DirectCostId }.NativeName;
                    calculation.VatRate = project.DefaultVatRate;
                    calculation.UnitName = Domain.Custom.Unit.KrName;
                    // Units per budget unit. With cost 1000 and quantity 20 this gives 50, and a
                    // quantity of 0 gives 0 instead of dividing.
                    calculation.UnitQuantity = budget.Quantity == 0 ? 0 : calculation.ResourceQuantity / budget.Quantity;
                    var unitQuantity = calculation.UnitQuantity.StripTrailingZeroes();
                    // StripTrailingZeroes and the invariant culture give "50" rather than
                    // "50.000", with a dot as separator.
                    calculation.Formula = unitQuantity.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (unitQuantity != 0)
                    {
                        // The inverse, 1 / 50 = 0.02, is formatted with two decimals in the
                        // current culture. It stays unset when the unit quantity is 0.
                        calculation.Formula2 = (1.0m / unitQuantity).ToString("n2");
                    }
                    // Self cost 1 with no loss or markup makes the calculation's price equal to
                    // its cost.
                    calculation.ResourceSelfCost = 1;
                    calculation.LossPercent = 0;
                    calculation.PostCost = calculation.ResourceQuantity;
                    calculation.PostPrice = calculation.PostCost;
                    calculation.PostPriceUnrounded = calculation.PostCost;
                    calculation.MarkupPercent = 0;
                    calculation.OriginalMarkupPercent = 0;

                    #endregion
                }

                // Modified budgets get their tender links attached, are marked as added in this
                // revision, and count as changed posts.
                if (IsBudgetModified(budget))
                {
                    modifiedBudgets.Add(budget.Id);

                    #region Tender Calculation Relation

                    foreach (var calculation in budget.Calculation)
                    {
                        // The lazy lookup queries the database only on the first await, and later
                        // awaits reuse that dictionary.
                        var tenderCalculationRelationDict = await tenderCalculationRelation.Value.ConfigureAwait(false);
                        if (tenderCalculationRelationDict.TryGetValue(calculation.Id, out var tenderCalculationRelationList))
                        {
                            // Copied so the calculation gets its own list rather than the
                            // dictionary's list.
                            calculation.TenderCalculationRelation = tenderCalculationRelationList.ToList();
                        }
                    }

                    #endregion

                    #region Tender Budget

                    var tenderBudgetsDict = await tenderBudgets.Value.ConfigureAwait(false);
                    if (tenderBudgetsDict.TryGetValue(budget.Id, out var tenderBudgetsList))
                    {
                        budget.TenderBudgetBudget = tenderBudgetsList.ToList();
                    }

                    MarkBudgetAsAdded(budget);
                    budget.AddedRevNr = revision.RevisionNr;
                    revision.ChangedPosts++;

                    #endregion
                }

                // Every budget built from the file is collected for the save, including unchanged
                // ones.
                budgets.Add(budget);
                revision.TotalPosts++;
            }

            // When new posts are only added, no existing budget is expired, so the leftover list
            // is emptied.
            if (importNewPosts)
            {
                expiredBudgets.Clear();
            }

            // Modified budgets and budgets about to expire are checked together for relations to
            // other posts.
            var modifiedBudgetIds = new List<Guid>(modifiedBudgets);
            modifiedBudgetIds.AddRange(expiredBudgets.Select(c => c.Id));

            var modifiedPostRelation = await GetBudgetRelationsAsync(modifiedBudgetIds).ConfigureAwait(false);
            // Any relation stops the import with a failed status and no revision. This check comes
            // before the project fields are changed below.
            if (modifiedPostRelation.Any())
            {
                return new XmlImportResult
                {
                    Revision = null,
                    ModifiedBudgets = modifiedBudgets,
                    ModifiedInvolvedPosts = modifiedPostRelation,
                    Status = XmlImportStatus.Failed,
                };
            }

            // Only an import for the main project, with no addition id, sets this project flag to
            // false.
            if (additionId == null)
            {
                project.IsTextRedigationAllowed = false;
            }

            if (renameProject && !string.IsNullOrEmpty(_xmlProject.Navn))
            {
                project.Name = _xmlProject.Navn;
            }
            // The currency is replaced by the file's value even when that value is null.
            project.CurrencyCode = _xmlProject.Valuta;

            // Budgets that will expire get their tender links, so the tender count and the save
            // can see them.
            foreach (var expiredBudget in expiredBudgets)
            {
                var tenderBudgetsDict = await tenderBudgets.Value.ConfigureAwait(false);
                if (tenderBudgetsDict.TryGetValue(expiredBudget.Id, out var tenderBudgetsList))
                {
                    expiredBudget.TenderBudgetBudget = tenderBudgetsList.ToList();
                }
            }

            // Counts distinct tenders linked either to budgets whose parent budget was modified or
            // to budgets being expired.
            var invalidatedTenders = budgets.Where(c => c.ParentId.HasValue && modifiedBudgets.Contains(c.ParentId.Value)).Concat(expiredBudgets).SelectMany(c => c.TenderBudgetBudget.Select(e => e.TenderId)).Distinct().Count();
            // The list is already empty when importNewPosts is set, so both branches give 0 in
            // that case.
            revision.ExpiredPosts = importNewPosts ? 0 : expiredBudgets.Count;
            revision.XmlProjectType = _xmlProjectType;

            // The changes built above are saved only when the caller invokes AcceptChangesAsync.
            // It opens a new context, saves project, schema, chapters, revision and budgets in one
            // transaction, and then stores the revision XML with the accumulated schema messages.
            return new XmlImportResult
            {
                Revision = revision,
                ChangedTenders = invalidatedTenders,
                ModifiedBudgets = modifiedBudgets,
                Status = XmlImportStatus.Success,
                AcceptChangesAsync = async () =>
                {
                    await using var db = await DbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
                    await db.ExecuteInTransactionAsync(() => SaveImportAsync(db, project, schema, chapterTree, revision, budgets, expiredBudgets, importNewPosts)).ConfigureAwait(false);
                    await CreateRevisionXmlAsync(revision.Id, _file, _schemaValidationErrors).ConfigureAwait(false);
                },
            };
        }

        #endregion
    }
}
