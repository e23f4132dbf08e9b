/*
 * Reads an NS 3459 (2023) XML file and merges its project, post-number plan and posts into an
 * existing project as a new revision. LoadAsync must run first: it validates the file against the
 * embedded schema, keeps the parsed project, posts and general block in instance fields, and
 * reports totals and codes that no known standard covers. ImportAsync reads those fields and
 * matches each post to an existing budget by post id. It rebuilds chapter levels, descriptions,
 * quantities and prices in memory, and it either returns a failure naming blocking budget
 * relations or returns a delegate that writes everything in one database transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Serialization;
using DevExpress.XtraRichEdit;
using LazyCache;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Xml.Description.Models;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Xml.Ns34592023.Models;
using Misazo.MeldeVan.Xml.Properties;
using Misazo.MeldeVan.XmlSchemas.Ns34592023;

namespace Misazo.MeldeVan.Xml.Ns34592023;

using Requirement = Misazo.MeldeVan.Domain.Enums.Requirement;

public class ImportNs3459 : Import, IImportNs3459
{
    /// <summary>
    /// Creates the rich-text controller that ImportAsync uses as a reusable scratch buffer for
    /// building RTF and plain text.
    /// </summary>
    private IRichTextControllerFactory _richTextControllerFactory;

    /// <summary>
    /// Produces the description text for posts whose standard reports IsLateNs and whose code
    /// carries a Kodetekst.
    /// </summary>
    private IDescriptionGenerator _descriptionGenerator;

    /// <summary>
    /// Path of the last loaded file, kept so the accept delegate can store the source file with the
    /// revision after the save.
    /// </summary>
    private string _file;

    /// <summary>
    /// Project root from the last LoadAsync call; ImportAsync refuses to run while this is null.
    /// </summary>
    private Prosjekt _xmlProject;

    /// <summary>
    /// Posts adapted from whichever root and project variant the file contained; LoadAsync sets
    /// this together with _xmlProject.
    /// </summary>
    private List<Post> _xmlPosts;

    /// <summary>
    /// Ns or Process, chosen by the project variant, and it drives the code checks, the added level
    /// types and how post-number parts are read.
    /// </summary>
    private ProjectType _xmlProjectType;

    /// <summary>
    /// General block of the file (program, sender, company); it may be null, and ImportAsync checks
    /// for that before copying it to the revision.
    /// </summary>
    private nstGenerelt _general;

    /// <summary>
    /// Ns34202023 only when the file declares version 2023, otherwise None; it is passed on when
    /// the revision is created.
    /// </summary>
    private Ns3420Version _standardVersion;

    /// <summary>
    /// Collects schema validation messages from LoadAsync so they can be saved with the revision
    /// after a successful accept.
    /// </summary>
    private readonly List<string> _schemaValidationErrors;

    /// <summary>
    /// Serializes work-code text, description payloads and sub-quantities into the JSON columns of
    /// the budget rows.
    /// </summary>
    private readonly IJsonSerializer _jsonSerializer;

    /// <summary>
    /// Keeps the injected services; the error list is created here, so it is never null.
    /// </summary>
    public ImportNs3459(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory, IDescriptionGenerator descriptionGenerator, IJsonSerializer jsonSerializer)
        : base(dbContextFactory, jsonSerializer)
    {
        _richTextControllerFactory = richTextControllerFactory;
        _descriptionGenerator = descriptionGenerator;
        _schemaValidationErrors = new List<string>();
        _jsonSerializer = jsonSerializer;
    }

    /// <summary>
    /// Deserializes the file against the embedded ns3459-2023.xsd and loads the root item into the
    /// shared fields. A root item that is none of the four known kinds throws. The method then
    /// finds posts whose code matches no known standard. Example for an Ns project: a code with
    /// Revisjon "3" and empty Type is valid if any standard has Revision 3. For a Process project,
    /// a code with Type "X" and no Revisjon is valid if any standard has Type "X".
    /// </summary>
    public async Task<XmlImportInfo> LoadAsync(string file)
    {
        _file = file;
        // The schema is found as the embedded resource whose name ends with ns3459-2023.xsd in the
        // assembly that defines Ns3459.
        Stream stream = typeof(Ns3459).Assembly.GetEmbeddedResourceStream((string c) => c.EndsWith("ns3459-2023.xsd"));
        XmlDeserializeResult<Ns3459> xmlDeserializeResult = await Import.DeserializeAsync<Ns3459>(file, stream).ConfigureAwait(continueOnCapturedContext: false);
        Ns3459 ns = xmlDeserializeResult.Ns3459;
        // The errors are appended, not replaced, so calling LoadAsync twice on one instance keeps
        // the messages from both files.
        _schemaValidationErrors.AddRange(xmlDeserializeResult.Errors);
        _standardVersion = ((ns.Versjon == nseVersjon.Item2023) ? Ns3420Version.Ns34202023 : Ns3420Version.None);
        // Each root kind holds either an NS or a Process project variant; the variant sets the
        // project type used by every later step.
        switch (ns.Item)
        {
            case nstAvregning nstAvregning:
                switch (nstAvregning.Item)
                {
                    case nstProsjektNSAvregning nstProsjektNSAvregning:
                        _xmlProject = nstProsjektNSAvregning.Adapt<Prosjekt>();
                        // In this root kind the post list sits one level deeper, under
                        // Poster.Post; the other three roots adapt Poster directly.
                        _xmlPosts = nstProsjektNSAvregning.Poster.Post.Adapt<List<Post>>();
                        _xmlProjectType = ProjectType.Ns;
                        break;
                    case nstProsjektProsessAvregning nstProsjektProsessAvregning:
                        _xmlProject = nstProsjektProsessAvregning.Adapt<Prosjekt>();
                        _xmlPosts = nstProsjektProsessAvregning.Poster.Post.Adapt<List<Post>>();
                        _xmlProjectType = ProjectType.Process;
                        break;
                }
                // The general block is taken from the root even when the inner variant matched
                // neither case.
                _general = nstAvregning.Generelt;
                break;
            case nstPrisforesporsel nstPrisforesporsel:
                switch (nstPrisforesporsel.Item)
                {
                    case nstProsjektNSPrisforesporsel nstProsjektNSPrisforesporsel:
                        _xmlProject = nstProsjektNSPrisforesporsel.Adapt<Prosjekt>();
                        _xmlPosts = nstProsjektNSPrisforesporsel.Poster.Adapt<List<Post>>();
                        _xmlProjectType = ProjectType.Ns;
                        break;
                    case nstProsjektProsessPrisforesporsel nstProsjektProsessPrisforesporsel:
                        _xmlProject = nstProsjektProsessPrisforesporsel.Adapt<Prosjekt>();
                        _xmlPosts = nstProsjektProsessPrisforesporsel.Poster.Adapt<List<Post>>();
                        _xmlProjectType = ProjectType.Process;
                        break;
                }
                _general = nstPrisforesporsel.Generelt;
                break;
            case nstPristilbud nstPristilbud:
                switch (nstPristilbud.Item)
                {
                    case nstProsjektNSPristilbud nstProsjektNSPristilbud:
                        _xmlProject = nstProsjektNSPristilbud.Adapt<Prosjekt>();
                        _xmlPosts = nstProsjektNSPristilbud.Poster.Adapt<List<Post>>();
                        _xmlProjectType = ProjectType.Ns;
                        break;
                    case nstProsjektProsessPristilbud nstProsjektProsessPristilbud:
                        _xmlProject = nstProsjektProsessPristilbud.Adapt<Prosjekt>();
                        _xmlPosts = nstProsjektProsessPristilbud.Poster.Adapt<List<Post>>();
                        _xmlProjectType = ProjectType.Process;
                        break;
                }
                _general = nstPristilbud.Generelt;
                break;
            case nstProsjektdata nstProsjektdata:
                switch (nstProsjektdata.Item)
                {
                    case nstProsjektNSProsjektdata nstProsjektNSProsjektdata:
                        _xmlProject = nstProsjektNSProsjektdata.Adapt<Prosjekt>();
                        _xmlPosts = nstProsjektNSProsjektdata.Poster.Adapt<List<Post>>();
                        _xmlProjectType = ProjectType.Ns;
                        break;
                    case nstProsjektProsessProsjektdata nstProsjektProsessProsjektdata:
                        _xmlProject = nstProsjektProsessProsjektdata.Adapt<Prosjekt>();
                        _xmlPosts = nstProsjektProsessProsjektdata.Poster.Adapt<List<Post>>();
                        _xmlProjectType = ProjectType.Process;
                        break;
                }
                _general = nstProsjektdata.Generelt;
                break;
            default:
                throw new Exception();
        }
        List<Standard> standards = await GetStandardsAsync(_xmlProjectType).ConfigureAwait(continueOnCapturedContext: false);
        // For Ns projects the revision must match and the type may be empty. For Process projects
        // the type must match and the revision may be empty. Posts without a code are never
        // reported, and other project types report nothing.
        List<IKode> reducedCodes = _xmlProjectType switch
        {
            ProjectType.Ns => _xmlPosts.Where((Post c) => c.Kode != null && !standards.Any((Standard e) => e.Revision == StringExtensions.ToNullableInt(c.Kode.Revisjon?.Value) && (string.IsNullOrEmpty(c.Kode.Type) || e.Type == c.Kode.Type))).Select((Post c) => (IKode)new KodeEx(c.Kode)).ToList(),
            ProjectType.Process => _xmlPosts.Where((Post c) => c.Kode != null && !standards.Any((Standard e) => e.Type == c.Kode.Type && (string.IsNullOrEmpty(c.Kode.Revisjon?.Value) || e.Revision == StringExtensions.ToNullableInt(c.Kode.Revisjon?.Value)))).Select((Post c) => (IKode)new KodeEx(c.Kode)).ToList(),
            _ => new List<IKode>(),
        };
        // This runs on the list of codes that match no standard, before the list is returned as
        // InvalidCodes.
        Import.ReduceInvalidCodes(reducedCodes);
        return new XmlImportInfo
        {
            HtmlDescription = Import.ToHtmlList(_general),
            TotalPosts = _xmlPosts.Count,
            PriceInfoSum = (from c in _xmlPosts
                            where c.Prisinfo != null
                            select c).Sum((Post c) => c.Prisinfo.Sum),
            CorrectingStandards = ((reducedCodes.Count != 0) ? standards : new List<Standard>()),
            InvalidCodes = reducedCodes,
            SchemaValidationErrors = xmlDeserializeResult.Errors
        };
    }

    /// <summary>
    /// Builds the new revision in memory and returns either a Failed result or a Success result.
    /// The Success result holds an AcceptChangesAsync delegate, and nothing is written to the
    /// database until that delegate is called. Budgets still present in the database but missing
    /// from the file stay in the expired list, unless importNewPosts is set, which clears that
    /// list. With importPrices, the price fields and a direct-cost calculation are written only for
    /// posts whose price sum is non-zero.
    /// </summary>
    public async Task<XmlImportResult> ImportAsync(Project project, bool importDescriptions, bool importPrices, bool importNewPosts, Guid? additionId, bool renameProject)
    {
        if (_xmlProject == null)
        {
            throw new Exception(Resources.Ns3459NotLoaded);
        }
        using IRichTextController controller = _richTextControllerFactory.Create();
        // These are the budgets currently in the project or addition; each one matched by a file
        // post is removed, so what remains ends up as expired.
        List<Budget> expiredBudgets = await GetBudgetsAsync(_xmlProject.ID, project.Id, additionId, importPrices).ConfigureAwait(continueOnCapturedContext: false);
        List<Guid> modifiedBudgets = new List<Guid>();
        List<Budget> budgets = new List<Budget>();
        // Tender relations and tender budgets are loaded lazily, on the first budget that turns
        // out to be modified or expired, so an import with no changes never queries them.
        AsyncLazy<Dictionary<Guid, List<TenderCalculationRelation>>> calculationRelations = new AsyncLazy<Dictionary<Guid, List<TenderCalculationRelation>>>(() => GetTenderCalculationRelationAsync(project.Id));
        AsyncLazy<Dictionary<Guid, List<TenderBudget>>> tenderBudgets = new AsyncLazy<Dictionary<Guid, List<TenderBudget>>>(() => GetTenderBudgetAsync(project.Id));
        Revision revision = await CreateRevisionAsync(_xmlProject.ID, _xmlProject.Navn, _standardVersion, project.Id, additionId).ConfigureAwait(continueOnCapturedContext: false);
        PostNrSchema postNrSchema = await GetPostNrSchemaAsync(project.Id, additionId).ConfigureAwait(continueOnCapturedContext: false);
        bool canDeleteLevels = await CanDeleteLevelsAsync(_xmlProject.ID, project.Id, additionId).ConfigureAwait(continueOnCapturedContext: false);
        PostnrChapterTree chapterTree = await GetChapterTreeAsync(project.Id, additionId).ConfigureAwait(continueOnCapturedContext: false);
        // Program name and version, sender and company are copied truncated to fit the revision
        // columns (100, 50, 1000 and 1000 characters).
        if (_general != null)
        {
            revision.XmlProgramName = _general.ProgramNavn.Truncate(100);
            revision.XmlProgramVersion = _general.ProgramVersjon.Truncate(50);
            revision.SenderName = _general.Avsender?.Person?.Navn.Truncate(1000);
            revision.CompanyName = _general.Avsender?.Firma?.Navn.Truncate(1000);
        }
        // A file without a post-number plan gets an empty one, so the level and chapter loops
        // below can run without null checks.
        _xmlProject.Postnrplan ??= new nstPostnrplan();
        // Process projects always need the level types that Convert maps to AnleggsDelPostnr and
        // EnhetsDelPostnr. Missing ones are appended to the end of the plan, so they become the
        // last levels.
        if (_xmlProjectType == ProjectType.Process && !_xmlProject.Postnrplan.PostnrdelTyper.Exists((nstPostnrdelType c) => c.Type == nsePostnrdeltype.Item2))
        {
            _xmlProject.Postnrplan.PostnrdelTyper.Add(new nstPostnrdelType
            {
                Type = nsePostnrdeltype.Item2,
                Navn = PostnrType.AnleggsDelPostnr.GetName()
            });
        }
        if (_xmlProjectType == ProjectType.Process && !_xmlProject.Postnrplan.PostnrdelTyper.Exists((nstPostnrdelType c) => c.Type == nsePostnrdeltype.Item3))
        {
            _xmlProject.Postnrplan.PostnrdelTyper.Add(new nstPostnrdelType
            {
                Type = nsePostnrdeltype.Item3,
                Navn = PostnrType.EnhetsDelPostnr.GetName()
            });
        }
        // Existing active levels are switched off only when the project allows it and the file
        // defines at least one level type; otherwise the file's levels are applied over the
        // current schema.
        if (canDeleteLevels && _xmlProject.Postnrplan.PostnrdelTyper.Count > 0)
        {
            foreach (PostNrLevel level in postNrSchema.ActiveLevels)
            {
                level.IsActive = false;
            }
        }
        // Levels are numbered from 1 in plan order.
        int levelIndex = 1;
        foreach (nstPostnrdelType postnrdelType in _xmlProject.Postnrplan.PostnrdelTyper)
        {
            // Entries of type Item8 (mapped by Convert to SekvensNr) create no level here; in
            // Process projects their codes are read as sequence numbers in the post loop.
            if (postnrdelType.Type != nsePostnrdeltype.Item8)
            {
                PostnrType postnrType = Convert(postnrdelType.Type);
                PostNrLevel newLevel = new PostNrLevel(postnrType)
                {
                    Name = postnrdelType.Navn.Truncate(1000) ?? postnrType.GetName(),
                    IsNumeric = postnrdelType.Numerisk,
                    IllegalSymbols = postnrdelType.UlovligeTegn
                };
                // Each level overwrites the schema-wide separator, so the separator of the last
                // non-Item8 entry is the one kept.
                postNrSchema.ChapterSeparator = postnrdelType.SkilletegnForan;
                // A missing or unparsable length leaves the out value at 0, and 0 is stored as the
                // minimum or maximum length.
                byte.TryParse(postnrdelType.MinLengde, out var minLength);
                newLevel.MinLength = minLength;
                byte.TryParse(postnrdelType.MaksLengde, out var maxLength);
                newLevel.MaxLength = maxLength;
                postNrSchema.ApplyLevel(levelIndex, newLevel);
                // A sequence-number type does not advance the index. If only the second of three
                // entries is such a type, the entries are applied at indices 1, 2 and 2.
                if (!postnrType.IsSequenceNrType())
                {
                    levelIndex++;
                }
            }
        }
        // Walks the nested chapter codes of the plan, starting each top-level code with a null
        // parent; the delegate returns the children paired with the id of the chapter it just
        // handled.
        TraverseTree(from c in _xmlProject.Postnrplan.PostnrdelKoder
                     select ((Guid?)null, c), delegate((Guid? parentId, nstPostnrdelKode kode) item, int _)
        {
            Guid? parentId = item.parentId;
            nstPostnrdelKode code = item.kode;
            // An existing chapter is reused when a chapter with the same code sits under the same
            // parent. This keeps ids stable across imports, so budgets can keep pointing at them.
            PostnrChapter postnrChapter = chapterTree.GetChildren(parentId).FirstOrDefault((PostnrChapter e) => e.Code == code.Kode);
            if (postnrChapter == null)
            {
                postnrChapter = new PostnrChapter
                {
                    Id = Guid.CreateVersion7(),
                    XmlProjectId = _xmlProject.ID,
                    ProjectId = project.Id,
                    Code = code.Kode,
                    AddedRevNr = revision.RevisionNr,
                    AdditionId = additionId
                };
                // New chapters record the revision they were added in and the addition they belong
                // to.
                chapterTree.AddChild(postnrChapter, parentId);
            }
            // Type and name are overwritten on reused chapters as well, so the file's current
            // names win.
            postnrChapter.PostnrType = Convert(code.Type);
            postnrChapter.Name = code.Navn.Truncate(1000) ?? postnrChapter.PostnrType.GetName();
            return from c in code.PostnrdelKoder
                   select ((Guid?)postnrChapter.Id, c);
        });
        // Sorting runs once, after every chapter exists, using the level order just applied to the
        // schema.
        chapterTree.Sort(postNrSchema);
        foreach (Post post in _xmlPosts)
        {
            // Every text node under the post has its RTF passed through InspectRtf before any of
            // it is read below.
            foreach (object node in post.Traverse())
            {
                if (node is nstTekst nodeText)
                {
                    nodeText.RTF = Import.InspectRtf(controller, nodeText.RTF);
                }
            }
            Budget budget = expiredBudgets.FirstOrDefault((Budget c) => c.PostId == post.ID);
            // No existing budget has this post id, so a new one is created with the project's
            // default VAT rate and counted as a new post; a match is counted as repeated and taken
            // out of the expired list.
            if (budget == null)
            {
                budget = new Budget
                {
                    Id = Guid.CreateVersion7(),
                    PostId = post.ID,
                    ProjectId = project.Id,
                    ExpiredRevNr = null,
                    AddedRevNr = revision.RevisionNr,
                    AdditionId = additionId,
                    VatRate = project.DefaultVatRate
                };
                int newPosts = revision.NewPosts;
                revision.NewPosts = newPosts + 1;
            }
            else
            {
                int repeatedPosts = revision.RepeatedPosts;
                revision.RepeatedPosts = repeatedPosts + 1;
                expiredBudgets.Remove(budget);
            }
            // A post flagged Utgatt goes back into the expired list even though it was just
            // matched, so it is expired rather than kept.
            if (post.Utgatt)
            {
                expiredBudgets.Add(budget);
            }
            // Posts without a post number use their post id as the number.
            budget.PostNr = (string.IsNullOrEmpty(post.Postnr) ? budget.PostId : post.Postnr);
            budget.XmlProjectId = _xmlProject.ID;
            // The old unit and quantity are captured before the price info overwrites them, and
            // are then passed to ApplyDescriptionChanges. For unit "m2" and quantity 12.5 this
            // gives "m2 12.5". Quantity 0 formats as an empty string, so the text is just "m2".
            // Newly added budgets pass null.
            string previousQuantityText = (!budget.IsAdded() ? $"{budget.UnitName} {budget.Quantity:#.##}".Trim() : null);
            // Every step up to the price block below rewrites descriptive data. When
            // importDescriptions is false, those fields keep their stored values.
            if (importDescriptions)
            {
                // All code, title and additional-code fields below are written to the first
                // BudgetXml row, so that row must exist first.
                if (budget.BudgetXml.Count == 0)
                {
                    budget.BudgetXml.Add(new BudgetXml
                    {
                        Id = Guid.CreateVersion7(),
                        Budget = budget,
                        BudgetId = budget.Id
                    });
                }
                else
                {
                    budget.BudgetXml[0].AcceptChanges(navigationProperties: false);
                }
                if (post.Kode != null)
                {
                    // The file's choice element is copied into the typed Tekst or Kodetekst
                    // property so the rest of the loop can read both by name.
                    switch (post.Kode.Item)
                    {
                        case nstTekst codeText:
                            post.Kode.Tekst = codeText;
                            break;
                        case nstKodetekst kodetekst:
                            post.Kode.Kodetekst = kodetekst;
                            break;
                    }
                    // In NS projects the code type is forced to Standard.Ns34204 whatever the file
                    // says, and that value then feeds both Standard.Create and WorkCodeType.
                    if (_xmlProjectType == ProjectType.Ns)
                    {
                        post.Kode.Type = Standard.Ns34204;
                    }
                    budget.WorkCode = post.Kode.ID;
                    budget.Standard = Standard.Create(post.Kode.Type, post.Kode.GetRevisionNumber()).Value;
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
                        // The structured code text is stored in the first BudgetDescription row,
                        // which is created when the budget has none.
                        if (budget.BudgetDescription.Count == 0)
                        {
                            budget.BudgetDescription.Add(new BudgetDescription
                            {
                                Id = Guid.CreateVersion7(),
                                BudgetId = budget.Id
                            });
                        }
                        WorkCodeText workCodeText = new WorkCodeText
                        {
                            Title = string.Join(Environment.NewLine, post.Kode.Kodetekst.Overskrift)
                        };
                        // Matrix choices without a keyword are dropped. For the rest, the first
                        // string item is the text and every nstDelpost item becomes a post
                        // specification.
                        foreach (nstMatrisevalgPost matrisevalg in post.Kode.Kodetekst.Matrisevalg)
                        {
                            if (!string.IsNullOrEmpty(matrisevalg.Stikkord))
                            {
                                workCodeText.Matrices.Add(new WorkCodeText.MatrixOption
                                {
                                    Keyword = matrisevalg.Stikkord,
                                    Text = matrisevalg.Items?.FirstOrDefault((object c) => c is string) as string,
                                    PostSpecifications = matrisevalg.Items?.OfType<nstDelpost>().Select((nstDelpost c) => new PostSpecification(c)).ToList()
                                });
                            }
                        }
                        foreach (nstStikkordvalg stikkordvalg in post.Kode.Kodetekst.Stikkordvalg)
                        {
                            workCodeText.Keywords.Add(new WorkCodeText.KeywordOption
                            {
                                Keyword = stikkordvalg.Stikkord,
                                Text = stikkordvalg.Tekst
                            });
                        }
                        // Requirements are read only when the other-requirements choice is the yes
                        // variant. Each of the seven requirement slots that is present is added in
                        // fixed order A, B, C, D, E, X, 0.
                        if (post.Kode.Kodetekst.Item is nstAndreKravJa nstAndreKravJa)
                        {
                            if (nstAndreKravJa.KravA != null)
                            {
                                workCodeText.Requirements.Add(new WorkCodeText.Requirement
                                {
                                    Key = Requirement.KravA,
                                    Rtf = (string.IsNullOrEmpty(nstAndreKravJa.KravA.Tekst?.RTF) ? controller.Plain(nstAndreKravJa.KravA.Tekst?.Uformatert).Rtf() : nstAndreKravJa.KravA.Tekst.RTF.Trim())
                                });
                            }
                            if (nstAndreKravJa.KravB != null)
                            {
                                workCodeText.Requirements.Add(new WorkCodeText.Requirement
                                {
                                    Key = Requirement.KravB,
                                    Rtf = (string.IsNullOrEmpty(nstAndreKravJa.KravB.Tekst?.RTF) ? controller.Plain(nstAndreKravJa.KravB.Tekst?.Uformatert).Rtf() : nstAndreKravJa.KravB.Tekst.RTF.Trim())
                                });
                            }
                            if (nstAndreKravJa.KravC != null)
                            {
                                workCodeText.Requirements.Add(new WorkCodeText.Requirement
                                {
                                    Key = Requirement.KravC,
                                    Rtf = (string.IsNullOrEmpty(nstAndreKravJa.KravC.Tekst?.RTF) ? controller.Plain(nstAndreKravJa.KravC.Tekst?.Uformatert).Rtf() : nstAndreKravJa.KravC.Tekst.RTF.Trim())
                                });
                            }
                            if (nstAndreKravJa.KravD != null)
                            {
                                workCodeText.Requirements.Add(new WorkCodeText.Requirement
                                {
                                    Key = Requirement.KravD,
                                    Rtf = (string.IsNullOrEmpty(nstAndreKravJa.KravD.Tekst?.RTF) ? controller.Plain(nstAndreKravJa.KravD.Tekst?.Uformatert).Rtf() : nstAndreKravJa.KravD.Tekst.RTF.Trim())
                                });
                            }
                            if (nstAndreKravJa.KravE != null)
                            {
                                workCodeText.Requirements.Add(new WorkCodeText.Requirement
                                {
                                    Key = Requirement.KravE,
                                    Rtf = (string.IsNullOrEmpty(nstAndreKravJa.KravE.Tekst?.RTF) ? controller.Plain(nstAndreKravJa.KravE.Tekst?.Uformatert).Rtf() : nstAndreKravJa.KravE.Tekst.RTF.Trim())
                                });
                            }
                            if (nstAndreKravJa.KravX != null)
                            {
                                workCodeText.Requirements.Add(new WorkCodeText.Requirement
                                {
                                    Key = Requirement.KravX,
                                    Rtf = (string.IsNullOrEmpty(nstAndreKravJa.KravX.Tekst?.RTF) ? controller.Plain(nstAndreKravJa.KravX.Tekst?.Uformatert).Rtf() : nstAndreKravJa.KravX.Tekst.RTF.Trim())
                                });
                            }
                            if (nstAndreKravJa.Krav0 != null)
                            {
                                workCodeText.Requirements.Add(new WorkCodeText.Requirement
                                {
                                    Key = Requirement.Krav0,
                                    Rtf = (string.IsNullOrEmpty(nstAndreKravJa.Krav0.Tekst?.RTF) ? controller.Plain(nstAndreKravJa.Krav0.Tekst?.Uformatert).Rtf() : nstAndreKravJa.Krav0.Tekst.RTF.Trim())
                                });
                            }
                        }
                        budget.BudgetDescription[0].JsonWorkCodeText = _jsonSerializer.Serialize(workCodeText);
                    }
                }
                // Walks the post's number parts in order. A Process Item8 code such as "12.3.4"
                // gives sequence numbers "12" and "3.4". In NS projects an Item2 code is the first
                // sequence number, and an Item3 code is always the second. Any other part steps
                // one level down the chapter tree.
                if (post.Postnrdeler != null)
                {
                    PostnrChapter chapter = null;
                    string sequenceNr1 = null;
                    string sequenceNr2 = null;
                    foreach (nstPostnrdel postnrdel in post.Postnrdeler)
                    {
                        if (_xmlProjectType == ProjectType.Process && postnrdel.Type == nsePostnrdeltype.Item8)
                        {
                            if (!string.IsNullOrEmpty(postnrdel.Kode))
                            {
                                string[] parts = postnrdel.Kode.Split('.');
                                if (parts.Length != 0)
                                {
                                    sequenceNr1 = parts[0];
                                }
                                if (parts.Length > 1)
                                {
                                    sequenceNr2 = string.Join(".", parts.Skip(1));
                                }
                            }
                        }
                        else if (_xmlProjectType == ProjectType.Ns && postnrdel.Type == nsePostnrdeltype.Item2)
                        {
                            sequenceNr1 = postnrdel.Kode;
                        }
                        else if (postnrdel.Type == nsePostnrdeltype.Item3)
                        {
                            sequenceNr2 = postnrdel.Kode;
                        }
                        else
                        {
                            // For parts ["A","B","Z"] where only A/B exist, the chapter stops at
                            // B. The walk ends at the first code with no match under the current
                            // chapter, so the budget keeps the deepest matched chapter and any
                            // later parts are ignored.
                            PostnrChapter child = chapterTree.GetChildren(chapter?.Id).FirstOrDefault((PostnrChapter c) => c.Code == postnrdel.Kode);
                            if (child == null)
                            {
                                break;
                            }
                            chapter = child;
                        }
                    }
                    budget.PostnrChapterId = chapter?.Id;
                    budget.ChapterPath = chapter?.Path;
                    // Sequence numbers are truncated to 10 and 100 characters to fit their
                    // columns.
                    budget.SequenceNr1 = ((sequenceNr1 != null) ? StringExtensions.Truncate(sequenceNr1, 10) : null);
                    budget.SequenceNr2 = ((sequenceNr2 != null) ? StringExtensions.Truncate(sequenceNr2, 100) : null);
                }
                if (post.Tilleggskode != null)
                {
                    budget.BudgetXml[0].AdditionalCodeId = post.Tilleggskode.ID;
                    budget.BudgetXml[0].AdditionalCodeType = post.Tilleggskode.Type;
                    if (post.Tilleggskode.Tekst != null)
                    {
                        budget.BudgetXml[0].AdditionalCodeText = post.Tilleggskode.Tekst.Uformatert;
                    }
                }
                if (post.Overskrift != null)
                {
                    budget.BudgetXml[0].Title = post.Overskrift.Uformatert;
                }
                if (post.Prisinfo != null)
                {
                    // Quantity rules need a description row, so one is created holding an empty
                    // serialized WorkCodeText when the post has no code text.
                    if (budget.BudgetDescription.Count == 0)
                    {
                        budget.BudgetDescription.Add(new BudgetDescription
                        {
                            Id = Guid.CreateVersion7(),
                            BudgetId = budget.Id,
                            JsonWorkCodeText = _jsonSerializer.Serialize(new WorkCodeText())
                        });
                    }
                    budget.BudgetDescription[0].QuantityRule = post.Prisinfo.Mengderegel;
                    budget.UnitName = post.Prisinfo.Enhet;
                    budget.Quantity = post.Prisinfo.Mengde;
                    // The prognosed quantity is reset to the imported quantity on every import.
                    budget.PrognosedQuantity = budget.Quantity;
                    budget.AlternativeId = post.Prisinfo.AlternativID;
                    budget.IsOptional = post.Prisinfo.Opsjon;
                    // A budget counts as an alternative whenever an alternative id is present.
                    budget.IsAlternative = !string.IsNullOrEmpty(budget.AlternativeId);
                    // Sub-quantities are serialized only when the list has entries; with price
                    // info but no sub-quantities the stored value is left as it was.
                    if (post.Prisinfo.Delmengder != null && post.Prisinfo.Delmengder.Count != 0)
                    {
                        budget.PriceInfoQuantities = _jsonSerializer.Serialize(post.Prisinfo.Delmengder.Select((nstDelmengde p) => new PriceInfoQuantity
                        {
                            Quantity = p.Mengde,
                            Text = p.Tekst,
                            SubsetId = p.ID
                        }).ToArray());
                    }
                }
                else
                {
                    // Without price info, every quantity-related field is cleared, so a post that
                    // lost its price info does not keep stale quantities.
                    if (budget.BudgetDescription.Count != 0)
                    {
                        budget.BudgetDescription[0].QuantityRule = null;
                    }
                    budget.UnitName = null;
                    budget.Quantity = decimal.Zero;
                    budget.PrognosedQuantity = decimal.Zero;
                    budget.AlternativeId = null;
                    budget.IsOptional = false;
                    budget.IsAlternative = false;
                    budget.PriceInfoQuantities = null;
                }
                // A budget is priceable unless it sits in a chapter with no sequence number and
                // zero quantity. For example, a chapter with quantity 0 and no sequence numbers
                // gives false, while the same budget with quantity 5 gives true.
                budget.CanBePriced = !budget.PostnrChapterId.HasValue || !string.IsNullOrEmpty(budget.SequenceNr1) || !string.IsNullOrEmpty(budget.SequenceNr2) || budget.Quantity != decimal.Zero;
                // This clears what the requirement conversions left in the controller before the
                // description is built.
                controller.Clear();
                // For late NS standards only the first non-empty source is used, in order:
                // generated description, code text, post text. Other standards concatenate all
                // sources instead.
                if (!string.IsNullOrEmpty(budget.Standard) && Standard.Create(budget.Standard).IsLateNs)
                {
                    if (post.Kode != null)
                    {
                        if (post.Kode.Kodetekst != null)
                        {
                            DescriptionTemplate description = new DescriptionTemplate(_jsonSerializer, budget);
                            Misazo.MeldeVan.Xml.Description.Models.Text generatedText = _descriptionGenerator.GenerateDescription(description);
                            controller.Rtf(generatedText.Rtf);
                        }
                        // This is reached when there is no Kodetekst or when the generator
                        // produced nothing.
                        if (controller.IsEmpty() && post.Kode.Tekst != null)
                        {
                            if (!string.IsNullOrEmpty(post.Kode.Tekst.RTF))
                            {
                                controller.Rtf(post.Kode.Tekst.RTF.Trim());
                            }
                            else if (!string.IsNullOrEmpty(post.Kode.Tekst.Uformatert))
                            {
                                controller.Plain(post.Kode.Tekst.Uformatert);
                            }
                        }
                    }
                    if (controller.IsEmpty() && post.Tekst != null)
                    {
                        if (!string.IsNullOrEmpty(post.Tekst.RTF))
                        {
                            controller.Rtf(post.Tekst.RTF.Trim());
                        }
                        else if (!string.IsNullOrEmpty(post.Tekst.Uformatert))
                        {
                            controller.Plain(post.Tekst.Uformatert);
                        }
                    }
                }
                else
                {
                    // The code heading starts the text. It is the first write after Clear, so Rtf
                    // sets the content, while a plain heading is appended in Arial at size 10.
                    if (post.Kode?.Overskrift != null)
                    {
                        if (!string.IsNullOrEmpty(post.Kode.Overskrift.RTF))
                        {
                            controller.Rtf(post.Kode.Overskrift.RTF.Trim());
                        }
                        else if (!string.IsNullOrEmpty(post.Kode.Overskrift.Uformatert))
                        {
                            controller.AppendPlain(post.Kode.Overskrift.Uformatert, "Arial", 10f, true);
                        }
                    }
                    if (post.Overskrift != null)
                    {
                        // A line break is inserted only between parts, never before the first one,
                        // so each later part is appended without a leading break.
                        if (!controller.IsEmpty())
                        {
                            controller.AppendPlain(Environment.NewLine);
                        }
                        if (!string.IsNullOrEmpty(post.Overskrift.RTF))
                        {
                            controller.AppendRtf(post.Overskrift.RTF.Trim());
                        }
                        else if (!string.IsNullOrEmpty(post.Overskrift.Uformatert))
                        {
                            controller.AppendPlain(post.Overskrift.Uformatert);
                        }
                    }
                    if (post.Kode?.Tekst != null)
                    {
                        if (!controller.IsEmpty())
                        {
                            controller.AppendPlain(Environment.NewLine);
                        }
                        if (!string.IsNullOrEmpty(post.Kode.Tekst.RTF))
                        {
                            controller.AppendRtf(post.Kode.Tekst.RTF.Trim());
                        }
                        else if (!string.IsNullOrEmpty(post.Kode.Tekst.Uformatert))
                        {
                            controller.AppendPlain(post.Kode.Tekst.Uformatert);
                        }
                    }
                    if (post.Tekst != null)
                    {
                        if (!controller.IsEmpty())
                        {
                            controller.AppendPlain(Environment.NewLine);
                        }
                        if (!string.IsNullOrEmpty(post.Tekst.RTF))
                        {
                            controller.AppendRtf(post.Tekst.RTF.Trim());
                        }
                        else if (!string.IsNullOrEmpty(post.Tekst.Uformatert))
                        {
                            controller.AppendPlain(post.Tekst.Uformatert);
                        }
                    }
                }
                // The assembled description is compared and applied together with the quantity
                // text captured before the price info changed it.
                ApplyDescriptionChanges(controller, budget, previousQuantityText);
                controller.Clear();
                if (post.InternKommentar != null)
                {
                    if (!string.IsNullOrEmpty(post.InternKommentar.RTF))
                    {
                        controller.Rtf(post.InternKommentar.RTF.Trim());
                    }
                    else if (!string.IsNullOrEmpty(post.InternKommentar.Uformatert))
                    {
                        controller.Plain(post.InternKommentar.Uformatert);
                    }
                }
                // Notes are set only from a non-empty internal comment; when the post has none,
                // the stored notes stay unchanged.
                if (!controller.IsEmpty())
                {
                    budget.Notes = controller.Plain();
                }
                controller.Clear();
                if (post.Kommentar != null)
                {
                    if (!string.IsNullOrEmpty(post.Kommentar.RTF))
                    {
                        controller.Rtf(post.Kommentar.RTF.Trim());
                    }
                    else if (!string.IsNullOrEmpty(post.Kommentar.Uformatert))
                    {
                        controller.Plain(post.Kommentar.Uformatert);
                    }
                }
                // The controller now holds the external comment, or nothing when the post has
                // none, and the call decides what to write.
                ApplyExternalNoteChanges(controller, budget);
            }
            // A zero sum skips the price block, so existing prices and calculations on the budget
            // stay as they were. Otherwise cost and price are both set from the file sum, and VAT
            // is that price times the rate: 1000 at 25 gives 250.
            if (importPrices && post.Prisinfo != null && post.Prisinfo.Sum != decimal.Zero)
            {
                budget.UnitCost = post.Prisinfo.Enhetspris;
                budget.PostCost = post.Prisinfo.Sum;
                budget.PostPrice = post.Prisinfo.Sum;
                budget.UnitPrice = budget.UnitCost;
                budget.PostPriceUnrounded = budget.PostPrice;
                budget.VatRate = project.DefaultVatRate;
                budget.VatAmount = budget.PostPrice * budget.VatRate / 100.0m;

                Guid resourceId = Misazo.MeldeVan.Domain.Entities.Resource.DirectCostId;
                // The direct-cost calculation row is looked up by the fixed DirectCostId resource,
                // so repeated imports update the same row.
                Misazo.MeldeVan.Domain.Entities.Calculation directCost = budget.Calculation.FirstOrDefault(c => c.ResourceId == resourceId);

                if (directCost == null)
                {
                    directCost = new()
                    {
                        Id = Guid.CreateVersion7(),
                        BudgetId = budget.Id,
                        ResourceId = resourceId
                    };
                    budget.Calculation.Add(directCost);
                }
                else
                {
                    directCost.AcceptChanges(navigationProperties: false);
                }

                directCost.ResourceQuantity = budget.PostCost;
                // A throwaway Resource with the direct-cost id is created only to read its
                // NativeName.
                directCost.ResourceName = new Misazo.MeldeVan.Domain.Entities.Resource { Id = Misazo.MeldeVan.Domain.Entities.Resource.DirectCostId }.NativeName;
                directCost.VatRate = project.DefaultVatRate;
                directCost.UnitName = Unit.KrName;
                // The unit quantity is cost per unit of quantity, or 0 when the quantity is 0. For
                // example, cost 2 over quantity 4 gives 0.5.
                directCost.UnitQuantity = budget.Quantity == 0 ? 0 : directCost.ResourceQuantity / budget.Quantity;

                decimal directCostForDisplay = directCost.UnitQuantity.StripTrailingZeroes();

                // Continuing the example, Formula becomes "0.5" in invariant culture and Formula2
                // becomes the inverse, 2, formatted "n2" in the current culture. Formula2 is not
                // set when the value is 0, which avoids dividing by zero.
                directCost.Formula = directCostForDisplay.ToString(CultureInfo.InvariantCulture);
                if (directCostForDisplay != 0) directCost.Formula2 = (1.0m / directCostForDisplay).ToString("n2");
                directCost.ResourceSelfCost = 1;
                directCost.LossPercent = 0;
                directCost.PostCost = directCost.ResourceQuantity;
                directCost.PostPrice = directCost.PostCost;
                directCost.PostPriceUnrounded = directCost.PostCost;
                directCost.MarkupPercent = 0;
                directCost.OriginalMarkupPercent = 0;
            }
            // Changed budgets get their tender links attached, are marked as added in this
            // revision and are counted as changed.
            if (Import.IsBudgetModified(budget))
            {
                modifiedBudgets.Add(budget.Id);
                foreach (Misazo.MeldeVan.Domain.Entities.Calculation calculation in budget.Calculation)
                {
                    // Relations are copied into new lists, so each calculation gets its own list
                    // and does not share the cached one.
                    if ((await calculationRelations.Value.ConfigureAwait(continueOnCapturedContext: false)).TryGetValue(calculation.Id, out List<TenderCalculationRelation> relations))
                    {
                        calculation.TenderCalculationRelation = relations.ToList();
                    }
                }
                if ((await tenderBudgets.Value.ConfigureAwait(continueOnCapturedContext: false)).TryGetValue(budget.Id, out List<TenderBudget> budgetTenders))
                {
                    budget.TenderBudgetBudget = budgetTenders.ToList();
                }
                Import.MarkBudgetAsAdded(budget);
                budget.AddedRevNr = revision.RevisionNr;
                int changedPosts = revision.ChangedPosts;
                revision.ChangedPosts = changedPosts + 1;
            }
            // Every post ends up in the budget list and the total count, whether it is new,
            // repeated or changed.
            budgets.Add(budget);
            int totalPosts = revision.TotalPosts;
            revision.TotalPosts = totalPosts + 1;
        }
        // With importNewPosts no budget expires. Budgets missing from the file or flagged Utgatt
        // then stay as they are, and ExpiredPosts is reported as 0.
        if (importNewPosts)
        {
            expiredBudgets.Clear();
        }
        // Both changed and expired budgets are checked for relations to other posts; any such
        // relation aborts the import.
        List<Guid> modifiedPostIds = new List<Guid>(modifiedBudgets);
        modifiedPostIds.AddRange(expiredBudgets.Select((Budget c) => c.Id));
        Dictionary<BudgetRelation, string[]> modifiedInvolvedPosts = await GetBudgetRelationsAsync(modifiedPostIds).ConfigureAwait(continueOnCapturedContext: false);
        if (modifiedInvolvedPosts.Any())
        {
            // The failure carries no revision, and nothing has been written; the caller gets the
            // relations that block the change.
            return new XmlImportResult
            {
                Revision = null,
                ModifiedBudgets = modifiedBudgets,
                ModifiedInvolvedPosts = modifiedInvolvedPosts,
                Status = XmlImportStatus.Failed
            };
        }
        // Text editing is turned off only for a main-project import, not for an addition.
        if (!additionId.HasValue)
        {
            project.IsTextRedigationAllowed = false;
        }
        if (renameProject && !string.IsNullOrEmpty(_xmlProject.Navn))
        {
            project.Name = _xmlProject.Navn;
        }
        // The currency is always taken from the file, even when it is null.
        project.CurrencyCode = _xmlProject.Valuta;
        // Expired budgets get their tender links loaded so the changed-tender count below and the
        // save can see them.
        foreach (Budget expiredBudget in expiredBudgets)
        {
            if ((await tenderBudgets.Value.ConfigureAwait(continueOnCapturedContext: false)).TryGetValue(expiredBudget.Id, out List<TenderBudget> expiredTenders))
            {
                expiredBudget.TenderBudgetBudget = expiredTenders.ToList();
            }
        }
        // Counts distinct tenders linked either to budgets whose parent was modified or to expired
        // budgets; a tender linked to several of them counts once.
        int changedTenders = (from c in budgets.Where((Budget c) => c.ParentId.HasValue && modifiedBudgets.Contains(c.ParentId.Value)).Concat(expiredBudgets)
                              from e in c.TenderBudgetBudget
                              select e.TenderId).Distinct().Count();
        revision.ExpiredPosts = (importNewPosts ? 0 : expiredBudgets.Count);
        revision.XmlProjectType = _xmlProjectType;
        return new XmlImportResult
        {
            Revision = revision,
            ChangedTenders = changedTenders,
            ModifiedBudgets = modifiedBudgets,
            Status = XmlImportStatus.Success,
            AcceptChangesAsync = async delegate
            {
                IApplicationDbContext db = await DbContextFactory.CreateDbContextAsync().ConfigureAwait(continueOnCapturedContext: false);
                await using (db.ConfigureAwait(continueOnCapturedContext: false))
                {
                    // The save and the status change run in one transaction delegate, so a failed
                    // status update throws inside it together with the save.
                    await db.ExecuteInTransactionAsync(async delegate
                    {
                        await SaveImportAsync(db, project, postNrSchema, chapterTree, revision, budgets, expiredBudgets, importNewPosts).ConfigureAwait(continueOnCapturedContext: false);
                        // Exactly one revision row must move from Created to Completed; if none
                        // was still Created, ValidationException is thrown.
                        int num2 = await db.Revision.Where((Revision c) => c.Id == revision.Id && c.Status == RevisionStatus.Created).ExecuteUpdateAsync(c => c.SetProperty((Revision entity) => entity.Status, entity => RevisionStatus.Completed)).ConfigureAwait(continueOnCapturedContext: false);
                        if (num2 != 1)
                        {
                            throw new ValidationException(Resources.RevisionNotFound);
                        }
                    }).ConfigureAwait(continueOnCapturedContext: false);
                }
                // The source file and schema errors are stored after the transaction has finished,
                // using the revision id.
                await CreateRevisionXmlAsync(revision.Id, _file, _schemaValidationErrors).ConfigureAwait(continueOnCapturedContext: false);
            }
        };
    }

    /// <summary>
    /// Maps every schema post-number part type to the domain PostnrType. A value outside Item0 to
    /// Item15 throws, which stops both the level setup and the chapter walk.
    /// </summary>
    private static PostnrType Convert(nsePostnrdeltype type)
    {
        return type switch
        {
            nsePostnrdeltype.Item0 => PostnrType.KontraktsDelPostnr, 
            nsePostnrdeltype.Item1 => PostnrType.AvdelingsDelPostnr, 
            nsePostnrdeltype.Item2 => PostnrType.AnleggsDelPostnr, 
            nsePostnrdeltype.Item3 => PostnrType.EnhetsDelPostnr, 
            nsePostnrdeltype.Item4 => PostnrType.CpDelPostnr, 
            nsePostnrdeltype.Item5 => PostnrType.Alternativ1, 
            nsePostnrdeltype.Item6 => PostnrType.InitialSequenceNumber, 
            nsePostnrdeltype.Item7 => PostnrType.ContinuousSequenceNumber, 
            nsePostnrdeltype.Item8 => PostnrType.SekvensNr, 
            nsePostnrdeltype.Item9 => PostnrType.Rekvisisjon1, 
            nsePostnrdeltype.Item10 => PostnrType.Rekvisisjon2, 
            nsePostnrdeltype.Item11 => PostnrType.Rekvisisjon3, 
            nsePostnrdeltype.Item12 => PostnrType.Rekvisisjon4, 
            nsePostnrdeltype.Item13 => PostnrType.Milepael, 
            nsePostnrdeltype.Item14 => PostnrType.Generic, 
            nsePostnrdeltype.Item15 => PostnrType.OrdningsKode, 
            _ => throw new Exception("Type not found"), 
        };
    }
}
