/*
 * Copies a project and its dependent data into a new project, either as a full clone or as a fresh
 * project filled according to the CopyProjectOption flags. Handle picks the path and then runs the
 * copy steps in a fixed order. Each step that creates rows other rows point at returns a
 * dictionary from source id to new id, and later steps use these maps to rewrite foreign keys or
 * to drop rows whose target was not copied. New rows get fresh Guid.CreateVersion7 ids and are
 * handed to db.Track, and nothing is written until the single SaveChangesAsync at the end of
 * Handle. Texts, documents and pictures are duplicated once per reference through helper methods,
 * so the copy shares no such rows with the source.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Shared.Extensions;
using Document = Misazo.MeldeVan.Domain.Entities.Document;

// ReSharper disable PossibleMultipleEnumeration

namespace Misazo.MeldeVan.Application.Project.Command;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Handles CopyProject requests and returns the id of the newly created project; between calls it
/// keeps only its two injected dependencies.
/// </summary>
public class CopyProjectHandler : IRequestHandler<CopyProject, Guid>
{
    /// <summary>
    /// Context used for every read of source data and for tracking every new row; tracked rows are
    /// persisted only by the SaveChangesAsync call at the end of Handle.
    /// </summary>
    private IApplicationDbContext db;
    /// <summary>
    /// Used on the partial path to build a fresh project for the requesting user instead of cloning
    /// the source project row.
    /// </summary>
    private IRequestHandler<CreateProject, Project> createProjectHandler;

    public CopyProjectHandler(IApplicationDbContext db, IRequestHandler<CreateProject, Project> createProjectHandler)
    {
        this.db = db;
        this.createProjectHandler = createProjectHandler;
    }

    /// <summary>
    /// The two branches share only the final save. The full branch copies every dependent table and
    /// passes the addition map along, so addition-linked rows come across. The partial branch
    /// copies no additions, reads only rows without an AdditionId, and runs only the sections
    /// enabled in request.Options. The result is the new project's id.
    /// </summary>
    public async Task<Guid> Handle(CopyProject request, CancellationToken cancel)
    {
        Project project;
        // Full clones the source project row itself. Otherwise a new project is created through
        // createProjectHandler and only named from the request, plus the optional measurement
        // settings.
        if (request.Options.Full)
        {
            project = await CopyProjectAsync(request.SourceProjectId, request.Name).ConfigureAwait(false);
        }
        else
        {
            project = await CreateProjectAsync(request.Options.UserId, request).ConfigureAwait(false);
        }

        // calcDic is assigned on both branches. invoiceDic stays null on the partial path unless
        // Calculations is set.
        Dictionary<Guid, Guid> calcDic;
        Dictionary<Guid, Guid> invoiceDic = null;

        if (request.Options.Full)
        {
            // Apply to all data
            await CopyProjectDocumentsAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            await CopyProjectRecentOpenAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            await CopyProjectTenderAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            await CopyReportTextAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            await CopyAccompanyLetterAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            await CopyInvoicingPlanAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            await CopyLogbookAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            // Addition groups are copied before additions so each addition's AdditionGroupId can
            // be rewritten to the new group.
            var additionGroupDic = await CopyAdditionGroupAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            var additionDic = await CopyAdditionAsync(request.SourceProjectId, project.Id, additionGroupDic).ConfigureAwait(false);
            // Addition documents, schemas, revisions and chapters linked to additions come across
            // only through additionDic; rows tied to an addition missing from the map are skipped.
            await CopyAdditionDocumentAsync(request.SourceProjectId, additionDic).ConfigureAwait(false);
            await CopyPostNrSchemaAsync(request.SourceProjectId, project.Id, additionDic).ConfigureAwait(false);
            await CopyRevisionAsync(request.SourceProjectId, project.Id, additionDic).ConfigureAwait(false);
            // Passing true keeps XmlProjectId and AddedRevNr on the chapter copies.
            var chapterDic = await CopyPostnrChapterAsync(request.SourceProjectId, project.Id, additionDic, true).ConfigureAwait(false);
            // The full budget copy clones whole rows, whereas the partial path builds budgets
            // field by field in CopyBudgetAsync.
            var budgetDic = await CopyBudgetFullAsync(request.SourceProjectId, project.Id, chapterDic, additionDic).ConfigureAwait(false);
            // budgetDic also acts as a filter: descriptions and xml rows whose budget was not
            // copied are dropped.
            await CopyBudgetDescriptionAsync(request.SourceProjectId, budgetDic, request.Options).ConfigureAwait(false);
            await CopyBudgetXmlAsync(request.SourceProjectId, budgetDic, request.Options).ConfigureAwait(false);
            var resDic = await CopyResourceAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
            // calcDic maps source calculations to new ones; invoice sub-items and tender
            // calculation relations are remapped through it.
            calcDic = await CopyCalculationAsync(request.SourceProjectId, budgetDic, resDic, request.Options).ConfigureAwait(false);
            invoiceDic = await CopyOutgoingInvoiceAsync(request.SourceProjectId, project.Id, budgetDic, calcDic).ConfigureAwait(false);
            await CopyProductionPlanAsync(request.SourceProjectId, project.Id, budgetDic).ConfigureAwait(false);
            // Measurements receive the invoice map, so copied measurement items point at the
            // copied invoices.
            await CopyMeasurementAsync(request.SourceProjectId, project.Id, budgetDic, invoiceDic, request.Options).ConfigureAwait(false);
            await CopyTenderAsync(request.SourceProjectId, project.Id, budgetDic, calcDic, request.Options).ConfigureAwait(false);
            // A null user id copies every user link of the source project.
            await CopyUserProjectAsync(request.SourceProjectId, project.Id, null).ConfigureAwait(false);
        }
        else
        {
            // Apply by options
            await CopyPostNrSchemaAsync(request.SourceProjectId, project.Id, null).ConfigureAwait(false);
            // With a null addition map, the schema copy above and the revision and chapter copies
            // below read only rows without an AdditionId. Revisions themselves are copied only
            // when that option is set.
            if (request.Options.Revisions)
            {
                await CopyRevisionAsync(request.SourceProjectId, project.Id, null).ConfigureAwait(false);
            }

            // Passing Options.Revisions as the full flag means chapter copies keep XmlProjectId
            // and AddedRevNr only when revisions are copied as well.
            var chapterDic = await CopyPostnrChapterAsync(request.SourceProjectId, project.Id, null, request.Options.Revisions).ConfigureAwait(false);
            // On this path calcDic receives the budget id map returned by CopyBudgetAsync, and the
            // following steps use that map to remap budget ids.
            calcDic = await CopyBudgetAsync(request.SourceProjectId, project.Id, chapterDic, request.Options).ConfigureAwait(false);
            await CopyBudgetDescriptionAsync(request.SourceProjectId, calcDic, request.Options).ConfigureAwait(false);
            await CopyBudgetXmlAsync(request.SourceProjectId, calcDic, request.Options).ConfigureAwait(false);
            if (request.Options.Calculations)
            {
                var resDic = await CopyResourceAsync(request.SourceProjectId, project.Id).ConfigureAwait(false);
                // Here invoiceDic receives the calculation id map. CopyTenderAsync below takes it
                // as its calculation map, so tender calculation relations are copied only when
                // Calculations is also set.
                invoiceDic = await CopyCalculationAsync(request.SourceProjectId, calcDic, resDic, request.Options).ConfigureAwait(false);
            }

            if (request.Options.Measurements)
            {
                // With a null invoice map, every copied measurement item gets a null
                // OutgoingInvoiceId, since invoices are not copied on this path.
                await CopyMeasurementAsync(request.SourceProjectId, project.Id, calcDic, null, request.Options).ConfigureAwait(false);
            }

            if (request.Options.Tenders)
            {
                // invoiceDic is null unless Calculations was set, in which case it holds
                // calculation ids as set above.
                await CopyTenderAsync(request.SourceProjectId, project.Id, calcDic, invoiceDic, request.Options).ConfigureAwait(false);
            }

            if (request.Options.Users)
            {
                // Passing the requesting user's id leaves that user's source link out of the
                // copied user links.
                await CopyUserProjectAsync(request.SourceProjectId, project.Id, request.Options.UserId).ConfigureAwait(false);
            }
        }

        // All rows tracked by the steps above are written in this one call; the queries before it
        // read source data only.
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        return project.Id;
    }

    /// <summary>
    /// When copying full, the project itself is cloned and linked to its source as parent; it takes the name
    /// given, as a partial copy does
    /// </summary>
    private async Task<Project> CopyProjectAsync(Guid sourceProjectId, string name)
    {
        // SingleAsync throws unless exactly one project has the source id.
        var sourceProject = await db.Project.Where(c => c.Id == sourceProjectId).SingleAsync().ConfigureAwait(false);
        // The clone is marked as added and given a fresh id so it is inserted as a new row instead
        // of changing the source row.
        var project = sourceProject.Clone();
        project.MarkAsAdded();
        project.Id = Guid.CreateVersion7();
        project.ParentId = sourceProject.Id;
        // Trim leaves a null name null.
        project.Name = name?.Trim();
        // The Gemini connection status is reset to None, so the source's connection state is not
        // carried into the copy.
        project.GeminiConnectedProjectStatus = GeminiConnectedProjectStatus.None;
        db.Track(project);
        return project;
    }

    private async Task<Project> CreateProjectAsync(Guid userId, CopyProject request)
    {
        // CancellationToken.None is passed, so the request's cancellation token does not reach
        // project creation.
        var project = await createProjectHandler.Handle(new CreateProject(userId), CancellationToken.None).ConfigureAwait(false);
        project.Name = request.Name?.Trim();
        // Only the three measurement-report fields are taken from the source; the query projects
        // just those columns, and SingleAsync throws unless exactly one source project matches.
        if (request.Options.MeasurementSettings)
        {
            var set = await db.Project.Where(c => c.Id == request.SourceProjectId)
                .Select(c => new
                {
                    c.MeasurementReportFileTemplate,
                    c.MeasurementReportLocation,
                    c.MeasurementReportPath
                })
                .SingleAsync().ConfigureAwait(false);
            project.MeasurementReportFileTemplate = set.MeasurementReportFileTemplate;
            project.MeasurementReportLocation = set.MeasurementReportLocation;
            project.MeasurementReportPath = set.MeasurementReportPath;
        }

        // Both the project and the UserProject object it carries are tracked so the final save
        // inserts both.
        db.Track(project);
        db.Track(project.UserProject);
        return project;
    }

    /// <summary>
    /// Each project document gets its own new Document row through CopyDocument, so the new project
    /// shares no document rows with the source.
    /// </summary>
    private async Task CopyProjectDocumentsAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        var sourceList = await db.ProjectDocument.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false);
        foreach (var doc in sourceList)
        {
            db.Track(new ProjectDocument()
            {
                Id = Guid.CreateVersion7(),
                ProjectId = targetProjectId,
                DocumentId = await CopyDocument(doc.DocumentId).ConfigureAwait(false)
            });
        }
    }

    private async Task CopyProjectRecentOpenAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        // Recent-open rows are cloned, marked as added, given a new id and moved to the new
        // project; tenders, report texts, invoicing plans and logbooks below follow this same
        // pattern.
        foreach (var project in (await db.ProjectRecentOpen.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)).Select(p => p.Clone()))
        {
            project.MarkAsAdded();
            project.Id = Guid.CreateVersion7();
            project.ProjectId = targetProjectId;
            db.Track(project);
        }
    }

    private async Task CopyProjectTenderAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        // Only Id and ProjectId are changed on each cloned project tender; all other values come
        // from the clone.
        foreach (var tender in (await db.ProjectTender.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)).Select(p => p.Clone()))
        {
            tender.MarkAsAdded();
            tender.Id = Guid.CreateVersion7();
            tender.ProjectId = targetProjectId;
            db.Track(tender);
        }
    }

    private async Task CopyReportTextAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        // Report texts are cloned one per source row with only Id and ProjectId replaced.
        foreach (var drt in (await db.ReportText.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)).Select(p => p.Clone()))
        {
            drt.MarkAsAdded();
            drt.Id = Guid.CreateVersion7();
            drt.ProjectId = targetProjectId;
            db.Track(drt);
        }
    }

    private async Task CopyAccompanyLetterAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        // Include loads each letter's AccompanyLetterDocument rows in the same query, so the inner
        // loop reads them from the loaded source letter.
        foreach (var lett in await db.AccompanyLetter.Include(p => p.AccompanyLetterDocument).Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false))
        {
            // The clone is made from lett, while the document loop reads lett's own collection;
            // documents are read from the source letter and attached to acc by its new id.
            var acc = lett.Clone();
            acc.MarkAsAdded();
            acc.Id = Guid.CreateVersion7();
            acc.ProjectId = targetProjectId;
            db.Track(acc);
            foreach (var document in lett.AccompanyLetterDocument)
            {
                // Each letter document link gets a new Document copy rather than pointing at the
                // source document.
                db.Track(new AccompanyLetterDocument()
                {
                    Id = Guid.CreateVersion7(),
                    AccompanyLetterId = acc.Id,
                    DocumentId = await CopyDocument(document.DocumentId).ConfigureAwait(false)
                });
            }
        }
    }

    private async Task CopyInvoicingPlanAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        // Invoicing plans are cloned with only Id and ProjectId replaced.
        foreach (var invoicingPlan in (await db.InvoicingPlan.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)).Select(p => p.Clone()))
        {
            invoicingPlan.MarkAsAdded();
            invoicingPlan.Id = Guid.CreateVersion7();
            invoicingPlan.ProjectId = targetProjectId;
            db.Track(invoicingPlan);
        }
    }

    private async Task CopyLogbookAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        // Logbook rows are cloned with only Id and ProjectId replaced.
        foreach (var logbook in (await db.Logbook.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)).Select(p => p.Clone()))
        {
            logbook.MarkAsAdded();
            logbook.Id = Guid.CreateVersion7();
            logbook.ProjectId = targetProjectId;
            db.Track(logbook);
        }
    }

    /// <summary>
    /// Returns a map from source addition-group id to new group id, which CopyAdditionAsync uses to
    /// rewrite AdditionGroupId.
    /// </summary>
    private async Task<Dictionary<Guid, Guid>> CopyAdditionGroupAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        var list = await db.AdditionGroup.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false);
        Dictionary<Guid, Guid> dic = new ();
        foreach (var ag in list)
        {
            var add = ag.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            db.Track(add);
            dic.Add(ag.Id, add.Id);
        }

        return dic;
    }

    private async Task<Dictionary<Guid, Guid>> CopyAdditionAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> additionGroupDic)
    {
        // Ordering by Created lets parent links be remapped: a parent created before its child is
        // already in dic when the child is processed. Example: A1 is created first and A2 has
        // ParentId A1; A1 maps to N1, then A2's ParentId becomes N1. A child older than its parent
        // would get a null ParentId.
        var list = await db.Addition.Include(p => p.AdditionNs).Include(p => p.AdditionRegular).Where(p => p.ProjectId == sourceProjectId).OrderBy(p => p.Created).ToListAsync().ConfigureAwait(false);
        Dictionary<Guid, Guid> dic = new ();
        foreach (var source in list)
        {
            var add = source.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            // Each text reference gets its own new Text row; a null id stays null.
            add.DescriptionTextId = await CopyTextAsync(add.DescriptionTextId).ConfigureAwait(false);
            if (add.AdditionGroupId.HasValue)
            {
                // A group id missing from the map becomes null rather than keeping a group of the
                // source project.
                add.AdditionGroupId = additionGroupDic.TryGetValue(add.AdditionGroupId.Value, out var additionGroupId) ? additionGroupId : null;
            }

            if (add.ParentId.HasValue)
            {
                add.ParentId = dic.TryGetValue(add.ParentId.Value, out var parentId) ? parentId : null;
            }

            // AdditionNs and AdditionRegular were loaded with the addition by Include. Each gets a
            // fresh id and its own text copies, and the addition's foreign key is set to that new
            // id before both are tracked.
            if (add.AdditionNs != null)
            {
                add.AdditionNs.MarkAsAdded();
                add.AdditionNs.Id = Guid.CreateVersion7();
                add.AdditionNs.CompensationConsequenceTextId = await CopyTextAsync(add.AdditionNs.CompensationConsequenceTextId).ConfigureAwait(false);
                add.AdditionNs.ProgressConsequenceTextId = await CopyTextAsync(add.AdditionNs.ProgressConsequenceTextId).ConfigureAwait(false);
                add.AdditionNs.ReasonTextId = await CopyTextAsync(add.AdditionNs.ReasonTextId).ConfigureAwait(false);
                add.AdditionNsId = add.AdditionNs.Id;
                db.Track(add.AdditionNs);
            }

            if (add.AdditionRegular != null)
            {
                add.AdditionRegular.MarkAsAdded();
                add.AdditionRegular.Id = Guid.CreateVersion7();
                add.AdditionRegular.ConsequenceTextId = await CopyTextAsync(add.AdditionRegular.ConsequenceTextId).ConfigureAwait(false);
                add.AdditionRegular.ReasonTextId = await CopyTextAsync(add.AdditionRegular.ReasonTextId).ConfigureAwait(false);
                add.AdditionRegularId = add.AdditionRegular.Id;
                db.Track(add.AdditionRegular);
            }

            db.Track(add);
            // Additions copied later look up their parent in this map, so the entry must be added
            // before the next iteration.
            dic.Add(source.Id, add.Id);
        }

        return dic;
    }

    /// <summary>
    /// Only documents of additions in the source project are read, and only those whose addition
    /// was copied are taken over.
    /// </summary>
    private async Task CopyAdditionDocumentAsync(Guid sourceProjectId, IReadOnlyDictionary<Guid, Guid> additionDic)
    {
        var list = await db.AdditionDocument.Where(p => p.Addition.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false);
        foreach (var add in list)
        {
            if (additionDic.TryGetValue(add.AdditionId, out var additionId))
            {
                db.Track(new AdditionDocument()
                {
                    Id = Guid.CreateVersion7(),
                    AdditionId = additionId,
                    IsPrinted = add.IsPrinted,
                    DocumentId = await CopyDocument(add.DocumentId).ConfigureAwait(false)
                });
            }
        }
    }

    /// <summary>
    /// With a map, every schema of the source project is read and addition-linked ones are kept
    /// only if their addition was copied; with null, the query already excludes addition-linked
    /// schemas.
    /// </summary>
    private async Task CopyPostNrSchemaAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> additionDic)
    {
        var list = additionDic != null
            ? await db.PostNrSchema.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)
            : await db.PostNrSchema.Where(p => p.ProjectId == sourceProjectId && !p.AdditionId.HasValue).ToListAsync().ConfigureAwait(false);

        foreach (var schema in list.Select(p => p.Clone()))
        {
            if (schema.AdditionId.HasValue)
            {
                // Example: a schema with AdditionId X is skipped when the map is null or lacks X;
                // otherwise its AdditionId becomes the new id mapped from X.
                if (additionDic == null || !additionDic.ContainsKey(schema.AdditionId.Value))
                {
                    continue;
                }
            }

            schema.MarkAsAdded();
            schema.Id = Guid.CreateVersion7();
            schema.ProjectId = targetProjectId;
            if (schema.AdditionId.HasValue && additionDic != null)
            {
                // The indexer cannot miss here, because rows whose addition is not in the map were
                // skipped above.
                schema.AdditionId = additionDic[schema.AdditionId.Value];
            }

            db.Track(schema);
        }
    }

    /// <summary>
    /// Selects and filters revisions exactly as CopyPostNrSchemaAsync does schemas, and copies each
    /// revision's xml alongside it.
    /// </summary>
    private async Task CopyRevisionAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> additionDic)
    {
        var list = additionDic != null
            ? await db.Revision.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)
            : await db.Revision.Where(p => p.ProjectId == sourceProjectId && !p.AdditionId.HasValue).ToListAsync().ConfigureAwait(false);

        foreach (var rev in list)
        {
            if (rev.AdditionId.HasValue)
            {
                if (additionDic == null || !additionDic.ContainsKey(rev.AdditionId.Value))
                {
                    continue;
                }
            }

            var add = rev.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            if (add.AdditionId.HasValue && additionDic != null)
            {
                add.AdditionId = additionDic[add.AdditionId.Value];
            }

            db.Track(add);
            // RevisionXml shares its revision's id. It is looked up once per revision, and the
            // copy is stored under the new revision's id to keep that pairing.
            var revXml = await db.RevisionXml.FirstOrDefaultAsync(w => w.Id == rev.Id).ConfigureAwait(false);
            if (revXml != null)
            {
                db.Track(new RevisionXml()
                {
                    Id = add.Id,
                    Xml = revXml.Xml
                });
            }
        }
    }

    /// <summary>
    /// Returns a map from source chapter id to new chapter id, used by both budget copies to
    /// rewrite PostnrChapterId.
    /// </summary>
    private async Task<Dictionary<Guid, Guid>> CopyPostnrChapterAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> additionDic, bool full)
    {
        var list = additionDic != null
            ? await db.PostnrChapter.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)
            : await db.PostnrChapter.Where(p => p.ProjectId == sourceProjectId && !p.AdditionId.HasValue).ToListAsync().ConfigureAwait(false);

        Dictionary<Guid, Guid> dic = new();
        foreach (var chapter in list)
        {
            // Same addition rule as for schemas: an addition-linked chapter is copied only when
            // its addition is in the map.
            if (chapter.AdditionId.HasValue)
            {
                if (additionDic == null || !additionDic.ContainsKey(chapter.AdditionId.Value))
                {
                    continue;
                }
            }

            var add = chapter.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            if (add.AdditionId.HasValue && additionDic != null)
            {
                add.AdditionId = additionDic[add.AdditionId.Value];
            }

            // When full is false, the copy gets null XmlProjectId and AddedRevNr.
            if (!full)
            {
                add.XmlProjectId = null;
                add.AddedRevNr = null;
            }

            db.Track(add);
            dic.Add(chapter.Id, add.Id);
        }
        
        return dic;
    }

    /// <summary>
    /// Descriptions are selected like the budgets that built budgetDic: Full reads all of them;
    /// partial excludes addition budgets and, without Revisions, also budgets with an ExpiredRevNr.
    /// </summary>
    private async Task CopyBudgetDescriptionAsync(Guid sourceProjectId, IReadOnlyDictionary<Guid, Guid> budgetDic, CopyProjectOption opt)
    {
        List<BudgetDescription> list;
        if (opt.Full)
        {
            list = await db.BudgetDescription.Where(p => p.Budget.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false);
        }
        else
        {
            list = opt.Revisions
                ? await db.BudgetDescription.Where(p => p.Budget.ProjectId == sourceProjectId && !p.Budget.AdditionId.HasValue).ToListAsync().ConfigureAwait(false)
                : await db.BudgetDescription.Where(p => p.Budget.ProjectId == sourceProjectId && !p.Budget.AdditionId.HasValue && !p.Budget.ExpiredRevNr.HasValue).ToListAsync().ConfigureAwait(false);
        }

        foreach (var xml in list.Select(p => p.Clone()))
        {
            // The map check drops descriptions whose budget was not copied, for example ones whose
            // addition budget was skipped in the full copy.
            if (budgetDic.TryGetValue(xml.BudgetId, out var budgetId))
            {
                xml.MarkAsAdded();
                xml.Id = Guid.CreateVersion7();
                xml.BudgetId = budgetId;
                db.Track(xml);
            }
        }
    }

    /// <summary>
    /// BudgetXml rows are selected and remapped exactly like the budget descriptions above.
    /// </summary>
    private async Task CopyBudgetXmlAsync(Guid sourceProjectId, IReadOnlyDictionary<Guid, Guid> budgetDic, CopyProjectOption opt)
    {
        List<BudgetXml> list;
        if (opt.Full)
        {
            list = await db.BudgetXml.Where(p => p.Budget.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false);
        }
        else
        {
            list = opt.Revisions
                ? await db.BudgetXml.Where(p => p.Budget.ProjectId == sourceProjectId && !p.Budget.AdditionId.HasValue).ToListAsync().ConfigureAwait(false)
                : await db.BudgetXml.Where(p => p.Budget.ProjectId == sourceProjectId && !p.Budget.AdditionId.HasValue && !p.Budget.ExpiredRevNr.HasValue).ToListAsync().ConfigureAwait(false);
        }

        foreach (var xml in list.Select(p => p.Clone()))
        {
            if (budgetDic.TryGetValue(xml.BudgetId, out var budgetId))
            {
                xml.MarkAsAdded();
                xml.Id = Guid.CreateVersion7();
                xml.BudgetId = budgetId;
                db.Track(xml);
            }
        }
    }

    /// <summary>
    /// Copies the project's resources, then the relations between them, and returns a map from
    /// source resource id to new id.
    /// </summary>
    private async Task<Dictionary<Guid, Guid>> CopyResourceAsync(Guid sourceProjectId, Guid targetProjectId)
    {
        var list = await db.Resource.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false);
        Dictionary<Guid, Guid> dic = new();
        foreach (var res in list)
        {
            var add = res.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            db.Track(add);
            dic.Add(res.Id, add.Id);
        }

        // Only relations with both ends in the source project are read, and both ends must be in
        // dic; the quantity is carried over.
        var resRelList = await db.ResourceResourceRelation.Where(p => p.Resource.ProjectId == sourceProjectId && p.RelatedResource.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false);
        foreach (var rel in resRelList)
        {
            if (dic.TryGetValue(rel.ResourceId, out var resId) && dic.TryGetValue(rel.RelatedResourceId, out var resRelId))
            {
                db.Track(new ResourceResourceRelation()
                {
                    Id = Guid.CreateVersion7(),
                    ResourceId = resId,
                    RelatedResourceId = resRelId,
                    Quantity = rel.Quantity
                });
            }
        }

        return dic;
    }

    /// <summary>
    /// Returns a map from source calculation id to new calculation id. The budget selection mirrors
    /// the budget copies, so calculations of budgets that were not copied are left out.
    /// </summary>
    private async Task<Dictionary<Guid, Guid>> CopyCalculationAsync(Guid sourceProjectId, IReadOnlyDictionary<Guid, Guid> budgetDic, IReadOnlyDictionary<Guid, Guid> resDic, CopyProjectOption opt)
    {
        Dictionary<Guid, Guid> dic = new();
        List<Calculation> list;
        if (opt.Full)
        {
            // OrderBy on ParentId.HasValue puts rows without a parent first, since false sorts
            // before true. Example: C1 has no parent and C2 has parent C1, so C1 maps to D1 first
            // and C2's parent becomes D1. Deeper levels are not ordered by this, and a child whose
            // parent is not yet in dic gets a null ParentId.
            list = await db.Calculation.Where(p => p.Budget.ProjectId == sourceProjectId).OrderBy(p => p.ParentId.HasValue).ToListAsync().ConfigureAwait(false);
        }
        else
        {
            list = opt.Revisions
                ? await db.Calculation.Where(p => p.Budget.ProjectId == sourceProjectId && !p.Budget.AdditionId.HasValue).OrderBy(p => p.ParentId.HasValue).ToListAsync().ConfigureAwait(false)
                : await db.Calculation.Where(p => p.Budget.ProjectId == sourceProjectId && !p.Budget.AdditionId.HasValue && !p.Budget.ExpiredRevNr.HasValue).OrderBy(p => p.ParentId.HasValue).ToListAsync().ConfigureAwait(false);
        }

        // It is called on the loaded source rows before the loop, so it acts ahead of any cloning.
        BudgetCalculator.SetCalculationSequence(list, true); // Important for calculation copy
        foreach (var calc in list)
        {
            if (budgetDic.TryGetValue(calc.BudgetId, out var budgetId))
            {
                // A calculation is copied only when its budget was copied and its resource is
                // either predefined or was copied. Predefined resource ids are kept unchanged; all
                // others are remapped through resDic.
                if (Resource.IsPredefined(calc.ResourceId) || resDic.ContainsKey(calc.ResourceId))
                {
                    var add = calc.Clone();
                    add.MarkAsAdded();
                    add.Id = Guid.CreateVersion7();
                    add.BudgetId = budgetId;
                    if (!Resource.IsPredefined(add.ResourceId))
                    {
                        add.ResourceId = resDic[add.ResourceId];
                    }

                    // The parent is taken from this method's own map, so it only resolves for
                    // parents copied earlier in the loop.
                    add.ParentId = add.ParentId.HasValue && dic.TryGetValue(add.ParentId.Value, out var parentId) ? parentId : null;
                    db.Track(add);
                    dic.Add(calc.Id, add.Id);
                }
            }
        }

        return dic;
    }

    /// <summary>
    /// additionDic must not be null here, because it is read for every budget that has an
    /// AdditionId. Budgets whose addition is not in the map are skipped.
    /// </summary>
    private async Task<Dictionary<Guid, Guid>> CopyBudgetFullAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> chapterDic, IReadOnlyDictionary<Guid, Guid> additionDic)
    {
        // Ordered by Created so that parents created earlier are already in dic when their
        // children are copied; parents not found leave ParentId null.
        var list = await db.Budget.Where(p => p.ProjectId == sourceProjectId).OrderBy(p => p.Created).ToListAsync().ConfigureAwait(false);
        Dictionary<Guid, Guid> dic = new();

        foreach (var xml in list)
        {
            if (xml.AdditionId.HasValue)
            {
                if (!additionDic.ContainsKey(xml.AdditionId.Value))
                {
                    continue;
                }
            }

            var add = xml.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            // Description and external note texts each get a new Text row; null ids stay null.
            add.DescriptionTextId = await CopyTextAsync(xml.DescriptionTextId).ConfigureAwait(false);
            add.ExternalNoteTextId = await CopyTextAsync(xml.ExternalNoteTextId).ConfigureAwait(false);
            add.HasExternalNotes = xml.HasExternalNotes;

            if (xml.PostnrChapterId.HasValue)
            {
                // A chapter missing from chapterDic, such as one tied to an uncopied addition,
                // becomes null.
                add.PostnrChapterId = chapterDic.TryGetValue(xml.PostnrChapterId.Value, out var chapterId) ? chapterId : null;
            }

            if (xml.AdditionId.HasValue)
            {
                add.AdditionId = additionDic[xml.AdditionId.Value];
            }

            if (xml.ParentId.HasValue)
            {
                add.ParentId = dic.TryGetValue(xml.ParentId.Value, out var parentId) ? parentId : null;
            }

            db.Track(add);
            dic.Add(xml.Id, add.Id);
        }

        return dic;
    }

    /// <summary>
    /// Builds each budget from a fixed set of source fields instead of cloning it, then adds field
    /// groups by option: revision fields with Revisions, notes with Notes, and pricing fields with
    /// Calculations. Fields not set here keep their defaults in the new Budget.
    /// </summary>
    private async Task<Dictionary<Guid, Guid>> CopyBudgetAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> chapterDic, CopyProjectOption opt)
    {
        // Addition budgets never come across on this path, and without Revisions budgets with an
        // ExpiredRevNr are left out too.
        var list = opt.Revisions
            ? await db.Budget.Where(p => p.ProjectId == sourceProjectId && !p.AdditionId.HasValue).OrderBy(p => p.Created).ToListAsync().ConfigureAwait(false)
            : await db.Budget.Where(p => p.ProjectId == sourceProjectId && !p.AdditionId.HasValue && !p.ExpiredRevNr.HasValue).OrderBy(p => p.Created)
                .ToListAsync().ConfigureAwait(false);

        Dictionary<Guid, Guid> dic = new();
        foreach (var xml in list)
        {
            var add = new Budget()
            {
                Id = Guid.CreateVersion7(),
                PostNr = xml.PostNr,
                SequenceNr1 = xml.SequenceNr1,
                SequenceNr2 = xml.SequenceNr2,
                WorkCode = xml.WorkCode,
                Standard = xml.Standard,
                WorkCodeDescription = xml.WorkCodeDescription,
                Quantity = xml.Quantity,
                UnitName = xml.UnitName,
                IsAlternative = xml.IsAlternative,
                IsOptional = xml.IsOptional,
                CanBePriced = xml.CanBePriced,
                CostGroupId = xml.CostGroupId,
                ChapterPath = xml.ChapterPath,
                SourceWorkCode = xml.SourceWorkCode,
                VatRate = xml.VatRate,
                ProjectId = targetProjectId,
                PrognosedQuantity = xml.PrognosedQuantity,
                PrognosedPercent = xml.PrognosedPercent,
                PriceInfoQuantities = xml.PriceInfoQuantities,
                JsonProperties = xml.JsonProperties,
            };
            // A null or empty PostId falls back to the new budget id in string form, so every
            // copied budget has a PostId.
            add.PostId = string.IsNullOrEmpty(xml.PostId) ? add.Id.ToString() : xml.PostId;
            add.DescriptionTextId = await CopyTextAsync(xml.DescriptionTextId).ConfigureAwait(false);
            if (opt.Revisions)
            {
                add.XmlProjectId = xml.XmlProjectId;
                add.ExpiredRevNr = xml.ExpiredRevNr;
                add.AddedRevNr = xml.AddedRevNr;
            }

            if (opt.Notes)
            {
                add.Notes = xml.Notes;
                add.ExternalNoteTextId = await CopyTextAsync(xml.ExternalNoteTextId).ConfigureAwait(false);
                add.HasExternalNotes = xml.HasExternalNotes;
            }

            if (opt.Calculations)
            {
                add.UnitCost = xml.UnitCost;
                add.PostCost = xml.PostCost;
                add.MarkupPercent = xml.MarkupPercent;
                add.VatAmount = xml.VatAmount;
                add.VatRate = xml.VatRate;
                add.IsPriceLocked = xml.IsPriceLocked;
                add.IsCostLocked = xml.IsCostLocked;
                add.UnitPrice = xml.UnitPrice;
                add.PostPrice = xml.PostPrice;
                add.PostPriceUnrounded = xml.PostPriceUnrounded;
                add.RoundingPrecision = xml.RoundingPrecision;
                add.RoundingAppliedTo = xml.RoundingAppliedTo;
            }

            if (xml.PostnrChapterId.HasValue)
            {
                add.PostnrChapterId = chapterDic.TryGetValue(xml.PostnrChapterId.Value, out var chapterId) ? chapterId : null;
            }

            // Parent links are kept only with Revisions; otherwise ParentId is never set and stays
            // at its default.
            if (xml.ParentId.HasValue && opt.Revisions)
            {
                add.ParentId = dic.TryGetValue(xml.ParentId.Value, out var parentId) ? parentId : null;
            }

            db.Track(add);
            dic.Add(xml.Id, add.Id);
        }

        return dic;
    }

    /// <summary>
    /// Every invoice of the source project is copied, while items come across only when their
    /// budget was copied, together with their sub-items. Returns a map from source invoice id to
    /// new invoice id for the measurement copy.
    /// </summary>
    private async Task<Dictionary<Guid, Guid>> CopyOutgoingInvoiceAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> budgetDic, IReadOnlyDictionary<Guid, Guid> calcDic)
    {
        Dictionary<Guid, Guid> dic = new();
        // Include and ThenInclude load items and sub-items in one query, so the nested loops read
        // them from the loaded invoices.
        foreach (var invoice in await db.OutgoingInvoice.Where(p => p.ProjectId == sourceProjectId).Include(p => p.OutgoingInvoiceItem).ThenInclude(p => p.OutgoingInvoiceSubItem).ToListAsync().ConfigureAwait(false))
        {
            var add = invoice.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            db.Track(add);
            dic.Add(invoice.Id, add.Id);
            foreach (var item in invoice.OutgoingInvoiceItem)
            {
                if (budgetDic.TryGetValue(item.BudgetId, out var budgetId))
                {
                    // Items are cloned from the source item, so the sub-item loop below still
                    // reads the source item's collection.
                    var subAdd = item.Clone();
                    subAdd.MarkAsAdded();
                    subAdd.Id = Guid.CreateVersion7();
                    subAdd.OutgoingInvoiceId = add.Id;
                    subAdd.BudgetId = budgetId;
                    db.Track(subAdd);
                    foreach (var subItem in item.OutgoingInvoiceSubItem.Select(s => s.Clone()))
                    {
                        subItem.MarkAsAdded();
                        subItem.Id = Guid.CreateVersion7();
                        subItem.OutgoingInvoiceItemId = subAdd.Id;
                        if (subItem.CalculationId.HasValue)
                        {
                            // A calculation link that is not in calcDic becomes null.
                            subItem.CalculationId = calcDic.TryGetValue(subItem.CalculationId.Value, out var calcId) ? calcId : null;
                        }

                        db.Track(subItem);
                    }
                }
            }
        }

        return dic;
    }

    /// <summary>
    /// Every production plan is copied; its items come across only when their budget was copied.
    /// </summary>
    private async Task CopyProductionPlanAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> budgetDic)
    {
        foreach (var productionPlan in await db.ProductionPlan.Where(p => p.ProjectId == sourceProjectId).Include(p => p.ProductionPlanItem).ToListAsync().ConfigureAwait(false))
        {
            var add = productionPlan.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            db.Track(add);
            foreach (var itemAdd in productionPlan.ProductionPlanItem.Select(i => i.Clone()))
            {
                if (budgetDic.TryGetValue(itemAdd.BudgetId, out var budgetId))
                {
                    itemAdd.MarkAsAdded();
                    itemAdd.Id = Guid.CreateVersion7();
                    itemAdd.BudgetId = budgetId;
                    itemAdd.ProductionPlanId = add.Id;
                    db.Track(itemAdd);
                }
            }
        }
    }

    /// <summary>
    /// Copies all measurement objects of the source project first, building objDic, and then copies
    /// the measurement items selected like the budgets. Each copied item also gets new copies of
    /// its documents and pictures.
    /// </summary>
    private async Task CopyMeasurementAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> budgetDic, IReadOnlyDictionary<Guid, Guid> invoiceDic, CopyProjectOption opt)
    {
        Dictionary<Guid, Guid> objDic = new();
        Dictionary<Guid, Guid> itemDic = new();
        foreach (var obj in await db.MeasurementObject.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false))
        {
            var add = obj.Clone();
            add.MarkAsAdded();
            add.Id = Guid.CreateVersion7();
            add.ProjectId = targetProjectId;
            add.GeminiConnectedMeasurementItemId = null; // Do not copy Gemini connection
            db.Track(add);
            objDic.Add(obj.Id, add.Id);
        }

        // The query is built up in steps. The filter chosen below is applied before the Include
        // and OrderBy calls, and it runs only at ToListAsync.
        IQueryable<MeasurementItem> dbItem = db.MeasurementItem;

        if (opt.Full)
        {
            dbItem = dbItem.Where(p => p.Budget.ProjectId == sourceProjectId);
        }
        else
        {
            dbItem = opt.Revisions
                ? dbItem.Where(p => p.Budget.ProjectId == sourceProjectId && !p.Budget.AdditionId.HasValue)
                : dbItem.Where(p => p.Budget.ProjectId == sourceProjectId && !p.Budget.AdditionId.HasValue && !p.Budget.ExpiredRevNr.HasValue);
        }

        // Items without a parent sort first, as in CopyCalculationAsync, so the children of
        // top-level items find their parent in itemDic.
        foreach (var item in await dbItem.Include(p => p.MeasurementItemDocument).Include(p => p.MeasurementItemPicture).OrderBy(p => p.ParentId.HasValue).ToListAsync().ConfigureAwait(false))
        {
            if (budgetDic.TryGetValue(item.BudgetId, out var budgetId))
            {
                var add = item.Clone();
                add.MarkAsAdded();
                add.Id = Guid.CreateVersion7();
                add.BudgetId = budgetId;
                add.DescriptionTextId = await CopyTextAsync(add.DescriptionTextId).ConfigureAwait(false);
                add.GeminiConnectedMeasurementId = null; // Do not copy Gemini connection
                add.GeminiConnectedRelatedMeasurementId = null; // Do not copy Gemini connection
                // Object, parent and invoice links are remapped through their maps. A link whose
                // target was not copied, or any invoice link when no invoice map is given, becomes
                // null.
                add.MeasurementObjectId = add.MeasurementObjectId != null && objDic.TryGetValue(add.MeasurementObjectId.Value, out Guid objId) ? objId : null;
                add.ParentId = add.ParentId != null && itemDic.TryGetValue(add.ParentId.Value, out Guid itemId) ? itemId : null;
                add.OutgoingInvoiceId = invoiceDic != null && add.OutgoingInvoiceId != null && invoiceDic.TryGetValue(add.OutgoingInvoiceId.Value, out Guid invId) ? invId : null;
                db.Track(add);
                itemDic.Add(item.Id, add.Id);
                // Documents and pictures get new Document and Picture rows, while description,
                // Url, IsPrinted and SequenceNr are taken from the source link.
                foreach (var doc in item.MeasurementItemDocument)
                {
                    db.Track(new MeasurementItemDocument()
                    {
                        Id = Guid.CreateVersion7(),
                        MeasurementItemId = add.Id,
                        DocumentId = await CopyDocument(doc.DocumentId).ConfigureAwait(false),
                        IsPrinted = doc.IsPrinted,
                        Description = doc.Description,
                        Url = doc.Url
                    });
                }

                foreach (var pic in item.MeasurementItemPicture)
                {
                    db.Track(new MeasurementItemPicture()
                    {
                        Id = Guid.CreateVersion7(),
                        MeasurementItemId = add.Id,
                        PictureId = await CopyPicture(pic.PictureId).ConfigureAwait(false),
                        Description = pic.Description,
                        SequenceNr = pic.SequenceNr,
                        Url = pic.Url
                    });
                }
            }
        }
    }

    /// <summary>
    /// Full copies every tender of the source project, and partial copies only tenders without an
    /// AdditionId. Each tender is copied with its documents, subcontractors, offer revisions,
    /// tender budgets and offers, plus its calculation relations when a calculation map is given.
    /// </summary>
    private async Task CopyTenderAsync(Guid sourceProjectId, Guid targetProjectId, IReadOnlyDictionary<Guid, Guid> budgetDic, IReadOnlyDictionary<Guid, Guid> calcDic, CopyProjectOption opt)
    {
        IQueryable<Tender> dbTenders = db.Tender;
        dbTenders = opt.Full
            ? dbTenders.Where(p => p.ProjectId == sourceProjectId)
            : dbTenders.Where(p => p.ProjectId == sourceProjectId && !p.AdditionId.HasValue);
        // TenderCalculationRelation is loaded only when a calculation map exists.
        if (calcDic != null)
        {
            dbTenders = dbTenders.Include(p => p.TenderCalculationRelation);
        }
        var list = await dbTenders.Include(p => p.TenderDocument)
            .Include(p => p.Subcontractor).ThenInclude(p => p.SubcontractorDocument).Include(p => p.Subcontractor).ThenInclude(p => p.OfferRevision)
            .Include(p => p.TenderBudget).ThenInclude(p => p.Offer).ToListAsync().ConfigureAwait(false);

        foreach (var xml in list)
        {
            var tend = xml.Clone();
            tend.MarkAsAdded();
            tend.Id = Guid.CreateVersion7();
            tend.ProjectId = targetProjectId;
            // The tender description gets its own Text copy.
            tend.DescriptionTextId = await CopyTextAsync(tend.DescriptionTextId).ConfigureAwait(false);
            db.Track(tend);
            foreach (var doc in xml.TenderDocument)
            {
                db.Track(new TenderDocument()
                {
                    Id = Guid.CreateVersion7(),
                    TenderId = tend.Id,
                    DocumentId = await CopyDocument(doc.DocumentId).ConfigureAwait(false),
                    IsOrder = doc.IsOrder
                });
            }

            // subDic and orevDic are rebuilt for each tender, so an offer resolves only against
            // subcontractors and offer revisions of its own tender.
            Dictionary<Guid, Guid> subDic = new();
            Dictionary<Guid, Guid> orevDic = new();
            foreach (var xml1 in xml.Subcontractor)
            {
                var sub = xml1.Clone();
                sub.MarkAsAdded();
                sub.Id = Guid.CreateVersion7();
                sub.TenderId = tend.Id;
                db.Track(sub);
                subDic.Add(xml1.Id, sub.Id);
                foreach (var doc in xml1.SubcontractorDocument)
                {
                    db.Track(new SubcontractorDocument()
                    {
                        Id = Guid.CreateVersion7(),
                        SubcontractorId = sub.Id,
                        DocumentId = await CopyDocument(doc.DocumentId).ConfigureAwait(false)
                    });
                }

                foreach (var or in xml1.OfferRevision)
                {
                    var orev = or.Clone();
                    orev.MarkAsAdded();
                    orev.Id = Guid.CreateVersion7();
                    orev.SubcontractorId = sub.Id;
                    db.Track(orev);
                    orevDic.Add(or.Id, orev.Id);
                }
            }

            Dictionary<Guid, Guid> offerDic = new();
            foreach (var tb in xml.TenderBudget)
            {
                // A tender budget whose BudgetId was not copied is skipped; one with no BudgetId
                // is always copied.
                if (tb.BudgetId.HasValue)
                {
                    if (!budgetDic.ContainsKey(tb.BudgetId.Value))
                    {
                        continue;
                    }
                }

                var budTen = tb.Clone();
                budTen.MarkAsAdded();
                budTen.Id = Guid.CreateVersion7();
                budTen.TenderId = tend.Id;
                budTen.DescriptionTextId = await CopyTextAsync(budTen.DescriptionTextId).ConfigureAwait(false);
                if (budTen.BudgetId.HasValue)
                {
                    budTen.BudgetId = budgetDic[budTen.BudgetId.Value];
                }

                // AcceptedBudgetId and SourceBudgetId are replaced only when found in budgetDic;
                // otherwise they keep their source value.
                if (budTen.AcceptedBudgetId.HasValue)
                {
                    if (budgetDic.TryGetValue(budTen.AcceptedBudgetId.Value, out var accBudgetId))
                    {
                        budTen.AcceptedBudgetId = accBudgetId;
                    }
                }

                if (budTen.SourceBudgetId.HasValue)
                {
                    if (budgetDic.TryGetValue(budTen.SourceBudgetId.Value, out var budgetId))
                    {
                        budTen.SourceBudgetId = budgetId;
                    }
                }

                db.Track(budTen);
                foreach (var off in tb.Offer)
                {
                    // An offer is copied only when both its subcontractor and its offer revision
                    // were copied. Copied offers go into offerDic for the calculation relations
                    // below.
                    if (subDic.TryGetValue(off.SubcontractorId, out var subId) && orevDic.TryGetValue(off.OfferRevisionId, out var orevId))
                    {
                        var offTen = off.Clone();
                        offTen.MarkAsAdded();
                        offTen.Id = Guid.CreateVersion7();
                        offTen.TenderBudgetId = budTen.Id;
                        offTen.OfferRevisionId = orevId;
                        offTen.SubcontractorId = subId;
                        db.Track(offTen);
                        offerDic.Add(off.Id, offTen.Id);
                    }
                }
            }

            // A relation is copied when its calculation was copied and, if it names an offer, that
            // offer was copied too; the offer id is then remapped.
            foreach (var calcRel in xml.TenderCalculationRelation)
            {
                if (calcDic != null && calcDic.TryGetValue(calcRel.CalculationId, out var calcId))
                {
                    if (calcRel.OfferId.HasValue)
                    {
                        if (!offerDic.ContainsKey(calcRel.OfferId.Value))
                        {
                            continue;
                        }
                    }

                    var calcRelAdd = calcRel.Clone();
                    calcRelAdd.MarkAsAdded();
                    calcRelAdd.Id = Guid.CreateVersion7();
                    calcRelAdd.TenderId = tend.Id;
                    calcRelAdd.CalculationId = calcId;
                    if (calcRelAdd.OfferId.HasValue)
                    {
                        calcRelAdd.OfferId = offerDic[calcRelAdd.OfferId.Value];
                    }

                    db.Track(calcRelAdd);
                }
            }
        }
    }

    /// <summary>
    /// With a null userId every user link of the source project is copied; otherwise links of that
    /// user are left out. Each copy gets a new id and points at the target project.
    /// </summary>
    private async Task CopyUserProjectAsync(Guid sourceProjectId, Guid targetProjectId, Guid? userId)
    {
        var list = userId == null
            ? await db.UserProject.Where(p => p.ProjectId == sourceProjectId).ToListAsync().ConfigureAwait(false)
            : await db.UserProject.Where(p => p.ProjectId == sourceProjectId && p.UserId != userId).ToListAsync().ConfigureAwait(false);
        foreach (var user in list.Select(p => p.Clone()))
        {
            user.MarkAsAdded();
            user.Id = Guid.CreateVersion7();
            user.ProjectId = targetProjectId;
            db.Track(user);
        }
    }

    /// <summary>
    /// Reads the source document with the synchronous First, which throws if no row matches, and
    /// returns the new id as a completed task. Name, file body, checksum and Url are taken over, so
    /// the copy is a separate row with the same content.
    /// </summary>
    private Task<Guid> CopyDocument(Guid sourceId)
    {
        var source = db.Document.First(p => p.Id == sourceId);
        var add = new Document()
        {
            Id = Guid.CreateVersion7(),
            Name = source.Name,
            FileBody = source.FileBody,
            FileName = source.FileName,
            FileSize = source.FileSize,
            FileType = source.FileType,
            Checksum = source.Checksum,
            Url = source.Url
        };
        db.Track(add);
        return Task.FromResult(add.Id);
    }

    /// <summary>
    /// FirstAsync throws if no picture has the given id. The image data and MIME type are taken
    /// over into a new Picture row.
    /// </summary>
    private async Task<Guid> CopyPicture(Guid sourceId)
    {
        var source = await db.Picture.FirstAsync(p => p.Id == sourceId).ConfigureAwait(false);
        var add = new Picture()
        {
            Id = Guid.CreateVersion7(),
            Name = source.Name,
            ImageData = source.ImageData,
            MimeType = source.MimeType
        };
        db.Track(add);
        return add.Id;
    }

    /// <summary>
    /// A null id returns null without a query. Otherwise each call creates a new Text, even when
    /// the same source id is copied twice, and FirstAsync throws if the id does not exist.
    /// </summary>
    private async Task<Guid?> CopyTextAsync(Guid? sourceId)
    {
        if (!sourceId.HasValue)
        {
            return null;
        }

        var source = await db.Text.FirstAsync(p => p.Id == sourceId).ConfigureAwait(false);
        var add = new Text()
        {
            Id = Guid.CreateVersion7(),
            Plain = source.Plain,
            Rtf = source.Rtf
        };
        db.Track(add);
        return add.Id;
    }
}
