/*
 * Exports a project's budget lines as an NS 3459 (2012 schema) XML document. ExportNs3459Async
 * first resolves the client company, the selected company, the budgets, the project and the user,
 * and throws ParentNotFoundException if any of these is missing. It then builds a postnr plan from
 * the project's chapter tree. ConvertChapterTree does this by walking the tree and mapping each
 * chapter's type to the schema's part type through ToNs3459V2012. The shared Ns3459 document, the
 * budgets, the chapter tree and the schema then go to either a combined-file export or a per-post
 * export, chosen by combineFiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LazyCache;
using Semver;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Exceptions;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.XmlSchemas.Ns34592012;
using XmlDataFormat = Misazo.MeldeVan.Xml.Models.XmlDataFormat;
using Ns3459 = Misazo.MeldeVan.XmlSchemas.Ns34592012.Ns3459;
using Prosjekt = Misazo.MeldeVan.Xml.Ns34592012.Models.Prosjekt;

namespace Misazo.MeldeVan.Xml.Ns34592012;

public partial class ExportNs3459 : Export, IExportNs3459
{
    /// <summary>
    /// Set once in the constructor. Its major version sets the xxPostId passed to ExportPostAsync:
    /// major 6 gives 1000, and any other major gives 6.
    /// </summary>
    private SemVersion _projectDataVersion;
    private IJsonSerializer _jsonSerializer;
    private readonly IRichTextControllerFactory _richTextControllerFactory;

    public ExportNs3459(IApplicationDbContextFactory dbContextFactory,
        IRichTextControllerFactory richTextControllerFactory,
        SemVersion semVersion,
        IJsonSerializer jsonSerializer) : base(dbContextFactory, richTextControllerFactory)
    {
        _projectDataVersion = semVersion;
        _jsonSerializer = jsonSerializer;
        // The rich-text factory goes to the base constructor and is also kept here.
        _richTextControllerFactory = richTextControllerFactory;
    }

    /// <inheritdoc />
    public async Task<XmlExportResult[]> ExportNs3459Async(Guid projectId,
        Guid userId,
        Guid? additionId,
        Guid? subcontractorId,
        Guid? outgoingInvoiceId,
        ProjectType projectType,
        XmlDataFormat xmlDataFormat,
        bool convertPostId,
        bool combineFiles,
        bool followRevision,
        bool withDescription,
        string path,
        string onlyXmlProjectId = null)
    {
        // Each call adds exactly one result, from one of the two branches, so the returned array
        // has one element.
        var res = new List<XmlExportResult>();

        //Prepare Files
        var files = new Dictionary<string, List<string>>();
        // Both export paths turn this into their timeout, giving each a limit of five minutes.
        const double timeoutMinutes = 5;

        // The client company is checked before anything else loads, so a missing one stops the
        // export before any budget is read.
        var clientCompany = await GetClientCompanyAsync(projectId, additionId).ConfigureAwait(false);
        if (clientCompany == null) throw new ParentNotFoundException($"ClientCompany not found - projectId={projectId}");
        // An explicit subcontractorId takes precedence over the lookup, so the budgets, the
        // chapter plan and the file name all follow that company.
        var selectedCompanyId = subcontractorId ?? await GetSelectedCompanyIdAsync(projectId, additionId, projectType).ConfigureAwait(false);

        List<Budget> targetBudgets;
        // With onlyXmlProjectId set, the export narrows to the single budget that has that
        // XmlProjectId, and a missing one throws instead of producing an empty export.
        if (onlyXmlProjectId != null)
        {
            var parentBudget = await GetBudgetByXmlProjectIdAsync(projectId,
                    selectedCompanyId,
                    projectType,
                    additionId,
                    onlyXmlProjectId,
                    false)
                .ConfigureAwait(false);
            if (parentBudget == null) throw new ParentNotFoundException($"parentBudget not found - onlyXmlProjectId={onlyXmlProjectId}");
            targetBudgets = new List<Budget> { parentBudget };
        }
        else
        {
            targetBudgets = await GetBudgetsAsync(projectId,
                    selectedCompanyId,
                    additionId,
                    projectType)
                .ConfigureAwait(false);
        }

        // Lines that have a quantity but no unit name are dropped before export. For example,
        // Quantity 3 with UnitName "" is removed, while Quantity 0 with UnitName "" is kept.
        targetBudgets.RemoveAll(c => c.Quantity != 0 && string.IsNullOrEmpty(c.UnitName));

        var project = await GetProjectAsync(projectId).ConfigureAwait(false);
        if (project == null) throw new ParentNotFoundException($"project not found - projectId={projectId}");
        var user = await GetUserAsync(userId).ConfigureAwait(false);
        if (user == null) throw new ParentNotFoundException($"user not found - userId={userId}");

        // we need those for creating PostnrChapter/PostnrChapterTree
        var projectPostNrSchemaTask = new AsyncLazy<PostNrSchema>(() => GetPostNrSchemaAsync(projectId, additionId));
        // Both lazies are shared by the plan-building block and the export call below, so each
        // loader runs no more than once per export.
        var chapterTreeTask = new AsyncLazy<PostnrChapterTree>(() => GetChapterTreeAsync(projectId, additionId));

        var orderFrom = await GetProjectParamDateTimeAsync(projectId,
            ProjectParamKey.OrderFrom).ConfigureAwait(false);
        var ns3420Versions = await GetNs3420BudgetVersionsAsync(new[] { projectId }, new[]
        {
            ProjectType.OrderVersion,
            ProjectType.Addition
        }, selectedCompanyId).ConfigureAwait(false);

        // generelt is attached to the document now, but its fields are filled only in the per-post
        // branch.
        Ns3459 ns = new Ns3459();
        var generelt = new nstGenerelt();
        ns.Generelt = generelt;
        var projectData = new Prosjekt();
        var timestamp = DateTime.Now;

        // GroupBy is deferred, so Any() and the later Select of keys each enumerate targetBudgets
        // again. Budgets with the same XmlProjectId fall into one group.
        var groupByPost = targetBudgets
            .GroupBy(c => c.XmlProjectId);

        if (groupByPost.Any())
        {
            // Only lines that carry a chapter id contribute. These ids let ConvertChapterTree keep
            // chapters outside the listed XmlProjectIds when a line uses them or one of their
            // descendants.
            var matches = targetBudgets.Where(p => p.PostnrChapterId.HasValue)
                .Select(p => p.PostnrChapterId.Value)
                .ToArray();
            // The AsyncLazy wrappers load the schema and the chapter tree at most once, and only
            // when at least one group exists.
            var postNrSchema = await projectPostNrSchemaTask.Value.ConfigureAwait(false);
            var chapterTree = await chapterTreeTask.Value.ConfigureAwait(false);
            // The one file writes every group's posts, so its plan holds the chapters of every group.
            projectData.Postnrplan = new nstPostnrplan
            {
                PostnrdelKoder = ConvertChapterTree(null, chapterTree, postNrSchema, groupByPost.Select(g => g.Key).ToArray(), matches)
            };
        }

        // selectedCompanyId is the subcontractor or the looked-up company resolved above, and it
        // feeds the project code used as the final file name.
        var finalNs3459Name = GetProjectCode(projectType, project, selectedCompanyId.Value, additionId: additionId);

        // The combined path receives its own fresh DateTime.Now and a display name, and it does
        // not use the generelt fields set in the other branch.
        if (combineFiles)
        {
            var result = await ExportCombinedFileAsync(projectData: projectData,
                    finalName: finalNs3459Name,
                    name: _teksterService.XmlName(projectType, project.Name),
                    files: files,
                    ns: ns,
                    timestamp: DateTime.Now,
                    timeout: TimeSpan.FromMinutes(timeoutMinutes),
                    addRuntimeParam: true,
                    customTags: null,
                    budgets: targetBudgets,
                    project: project,
                    path: path,
                    chapters: await chapterTreeTask.Value.ConfigureAwait(false),
                    schema: await projectPostNrSchemaTask.Value.ConfigureAwait(false));
            res.Add(result);
        }
        else
        {
            // Supplement is written as zero and Project takes the project's XmlProjectId.
            generelt.Supplement = new decimal(0);
            // A project whose format is NotSet is exported as NS3459V2012. Any other stored format
            // is written unchanged.
            generelt.Dataformat = project.XmlDataFormat == XmlDataFormat.NotSet
                ? XmlDataFormat.NS3459V2012
                : project.XmlDataFormat;
            generelt.Project = project.XmlProjectId;
            // The per-post export receives the prepared generelt, the plan in projectData, the
            // shared timestamp and an offerDaysExpire of zero.
            var exportResult = await ExportPostAsync(generelt: generelt,
                    ns: ns,
                    files: files,
                    timestamp: timestamp,
                    timeout: TimeSpan.FromMinutes(timeoutMinutes),
                    offerDaysExpire: 0,
                    xxPostId: _projectDataVersion.Major == 6 ? 1000 : 6,
                    convertPostId: convertPostId,
                    customTags: null,
                    projectData: projectData,
                    budgets: targetBudgets,
                    project: project,
                    path: path,
                    chapters: await chapterTreeTask.Value.ConfigureAwait(false),
                    schema: await projectPostNrSchemaTask.Value.ConfigureAwait(false));
            res.Add(exportResult);
        }

        return res.ToArray();
    }

    /// <summary>
    /// Maps the stored chapter type to the schema's part type one to one. The cases are pure
    /// lookups, so adding a PostnrType value needs a matching case here, or it reaches the default
    /// branch and throws.
    /// </summary>
    private static nsePostnrdeltype ToNs3459V2012(PostnrType type)
    {
        switch (type)
        {
            case PostnrType.NasjonalPostKategori:
                return nsePostnrdeltype.NasjonalPostKategori;
            case PostnrType.Fag:
                return nsePostnrdeltype.Fag;
            case PostnrType.Elementtype:
                return nsePostnrdeltype.Elementtype;
            case PostnrType.Bygningsdel:
                return nsePostnrdeltype.Bygningsdel;
            case PostnrType.CuTypeElNr:
                return nsePostnrdeltype.CuTypeElNr;
            case PostnrType.GammelTiltakstype1:
                return nsePostnrdeltype.Tiltakstype1;
            case PostnrType.GammelTiltakstype2:
                return nsePostnrdeltype.Tiltakstype2;
            case PostnrType.TfmType:
                return nsePostnrdeltype.TfmType;
            case PostnrType.TfmElNr:
                return nsePostnrdeltype.TfmElNr;
            case PostnrType.Besiktningsprogram:
                return nsePostnrdeltype.Besiktningsprogram;
            case PostnrType.Komponent:
                return nsePostnrdeltype.Komponent;
            case PostnrType.Belop:
                return nsePostnrdeltype.Belop;
            case PostnrType.Tilstand:
                return nsePostnrdeltype.Tilstand;
            case PostnrType.Level:
                return nsePostnrdeltype.Level;
            case PostnrType.NccsSkadeTiltakskode:
                return nsePostnrdeltype.NccsSkadeTiltakskode;
            case PostnrType.Matrise:
                return nsePostnrdeltype.Matrise;
            // The types the importer reads from a 2012 file go back as the part type they were read from.
            case PostnrType.ChapterAN:
                return nsePostnrdeltype.Item123;
            case PostnrType.ChapterANNN:
                return nsePostnrdeltype.Item1234;
            case PostnrType.ChapterANNNN:
                return nsePostnrdeltype.Item12345;
            case PostnrType.ChapterNNAN:
                return nsePostnrdeltype.Item0;
            case PostnrType.ChapterNNNAN:
                return nsePostnrdeltype.Item00;
            case PostnrType.ChapterAAN:
                return nsePostnrdeltype.Item1;
            case PostnrType.ChapterNNANN:
                return nsePostnrdeltype.Item00A0;
            case PostnrType.ChapterNANN:
                return nsePostnrdeltype.Item0A0;
            case PostnrType.ChapterNNN:
                return nsePostnrdeltype.Item000;
            case PostnrType.ChapterNNNN:
                return nsePostnrdeltype.Item0000;
            case PostnrType.ChapterNNNNN:
                return nsePostnrdeltype.Item00000;
            case PostnrType.ChapterNNNANN:
                return nsePostnrdeltype.Item000A0;
            case PostnrType.ChapterNNNNANNN:
                return nsePostnrdeltype.Item0000A00;
            case PostnrType.ChapterNNNNANNNN:
                return nsePostnrdeltype.Item0000A00A0;
            case PostnrType.ChapterANNAN:
                return nsePostnrdeltype.Item12A0;
            case PostnrType.ChapterANNANN:
                return nsePostnrdeltype.Item12A0A0;
            // NotBound has no part type. ConvertChapterTree resolves NotBound through the schema
            // level first, so this throws only when that level is NotBound as well.
            case PostnrType.NotBound:
                throw new Exception("Type not specified");
            // Any value without a case, such as a newly added PostnrType member, ends here.
            default:
                throw new ArgumentOutOfRangeException(nameof(type), type, null);
        }
    }

    /// <summary>
    /// Recurses depth-first from parentId, where null means the root level, and builds the nested
    /// chapter codes for the given XmlProjectIds. usedChapterIds lists the chapters referenced by
    /// the budget lines.
    /// </summary>
    private static List<nstPostnrdelKode> ConvertChapterTree(Guid? parentId, PostnrChapterTree tree, PostNrSchema schema, string[] xmlProjectIds, Guid[] usedChapterIds)
    {
        var result = new List<nstPostnrdelKode>();
        // Siblings are emitted in SequenceNr order, so the XML order follows the configured
        // sequence at every level.
        foreach (var chapter in tree.GetChildren(parentId).OrderBy(p => p.SequenceNr))
        {
            // A chapter is skipped only when all three hold: it belongs to none of the XmlProjectIds,
            // it is not used by any line, and none of its descendants is used. So a
            // chapter from another project part is still kept when a used chapter sits below it.
            if (!xmlProjectIds.Contains(chapter.XmlProjectId) && !usedChapterIds.Contains(chapter.Id) && !tree.GetAllChildren(chapter.Id, false).Any(p => usedChapterIds.Contains(p.Id)))
            {
                continue;
            }

            nsePostnrdeltype type;
            // A chapter with its own type uses that type. A NotBound chapter takes the type
            // configured for its level in the schema, so a level-2 chapter gets the level-2 type.
            if (chapter.PostnrType != PostnrType.NotBound)
            {
                type = ToNs3459V2012(chapter.PostnrType);
            }
            else
            {
                type = ToNs3459V2012(schema.GetChapterLevel(chapter.Level).PostnrType);
            }

            // Children are converted before the parent is added, with the same filter applied at
            // each depth. A kept parent can therefore have only part of its children.
            var children = ConvertChapterTree(chapter.Id, tree, schema, xmlProjectIds, usedChapterIds);
            // A chapter with no kept children gets null instead of an empty list, so only chapters
            // that have kept children carry nested codes.
            result.Add(new nstPostnrdelKode() { Kode = chapter.Code, Navn = chapter.Name, Type = type, PostnrdelKoder = children.Count > 0 ? children : null });
        }

        // An empty list is returned when no child under parentId passes the filter, which the
        // caller turns into null.
        return result;
    }
}
