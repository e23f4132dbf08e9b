/*
 * Builds the sync models that pair a project, its contract and its budget posts with their stored
 * ProjectSyncInfo records. Each public method loads data for a ConnectedProjectScope, maps names
 * and enum values into the Projects models, and then either reuses the matching ProjectSyncInfo or
 * creates a new one. Contracts and posts share one post number layout: GetLevelsAsync supplies the
 * schema levels keyed from 1, GetChapterTreeAsync supplies the chapter hierarchy, and
 * GetProjectTypeAsync decides from the budget standards how sequence numbers are shown. Every
 * async private helper opens and disposes its own context from the factory, so a public method can
 * hold several contexts at once.
 */
using System.Diagnostics;
using System.IO;
using System.Text.Json.Nodes;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using System.Collections.Generic;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Infrastructure.Properties;
using Misazo.MeldeVan.Infrastructure.Connected.Models;
using Misazo.MeldeVan.Domain.Custom;
using System;
using System.Linq;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Expressions;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Projects = Misazo.MeldeVan.Connected.Projects;
using ProjectStatus = Misazo.MeldeVan.Connected.Projects.Models.Enums.ProjectStatus;

namespace Misazo.MeldeVan.Infrastructure.Connected;

public class SyncModelBuilder : ISyncModelBuilder
{
    /// <summary>
    /// Creates a fresh context per call instead of holding one, so each method disposes what it
    /// opened and no tracked state carries over between calls.
    /// </summary>
    private readonly IApplicationDbContextFactory _dbContextFactory;
    /// <summary>
    /// Not used directly here; it is handed to every sync model this class returns.
    /// </summary>
    private readonly IJsonSerializer _jsonSerializer;

    public SyncModelBuilder(IApplicationDbContextFactory dbContextFactory, IJsonSerializer jsonSerializer)
    {
        _dbContextFactory = dbContextFactory;
        _jsonSerializer = jsonSerializer;
    }

    /// <summary>
    /// Produces the project-level model for the scope's EffectiveProjectId, which may differ from
    /// ProjectId when a master project is involved. SingleAsync throws if no project row has that
    /// id.
    /// </summary>
    public async Task<ProjectSyncModel> GetProjectSyncModelAsync(ConnectedProjectScope projectScope, CancellationToken ct = default)
    {
        var dbContext = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);

        await using (dbContext.ConfigureAwait(false))
        {
            var project = await dbContext.Project
                .Where(c => c.Id == projectScope.EffectiveProjectId)
                .Select(c => new
                {
                    c.GeminiConnectedProjectId,
                    c.GeminiConnectedProjectStatus,
                    c.Name,
                    c.Number,
                    CustomerName = c.Customer.Name,
                    c.ContractType,
                    c.TenantRoleInProject,
                    c.GeoJsonBoundary
                })
                .SingleAsync(ct)
                .ConfigureAwait(false);

            // The Id comes from the scope's GeminiConnectedProjectId, not from the row just
            // queried. Only two stored statuses map to a connected status, and any other value
            // throws ArgumentOutOfRangeException.
            var connectedProject = new Projects.Models.Project
            {
                Id = projectScope.GeminiConnectedProjectId.ToString(),
                Name = project.Name,
                ProjectNumber = project.Number,
                CustomerName = project.CustomerName,
                Standard = project.ContractType.ConvertContractType(),
                TenantRoleInProject = project.TenantRoleInProject.ConvertTenantRoleInProject(),
                Status = project.GeminiConnectedProjectStatus switch
                {
                    GeminiConnectedProjectStatus.NotConnected_Working => ProjectStatus.NotConnected,
                    GeminiConnectedProjectStatus.CollaborationActive => ProjectStatus.ActiveCollaboration,
                    _ => throw new System.ArgumentOutOfRangeException()
                }
            };

            // The boundary is only set when the stored GeoJSON converts to a JsonElement;
            // otherwise the property keeps its default value.
            if (JsonHelpers.TryToJsonElement(project.GeoJsonBoundary, out var geoJsonBoundary))
            {
                connectedProject.GeoJsonBoundary = geoJsonBoundary;
            }

            // The project itself is tracked by the single record with resource Projects;
            // SingleOrDefault throws if more than one exists.
            var projectSyncInfo = await dbContext.ProjectSyncInfo
                    .Where(e => e.ProjectId == projectScope.EffectiveProjectId && (int)e.Resource == (int)SyncResource.Projects)
                    .SingleOrDefaultAsync(ct)
                    .ConfigureAwait(false);

            // A missing record becomes a new, unsaved ProjectSyncInfo with a version 7 Guid.
            // MasterProjectId is filled with the effective project id only when the scope has or
            // is a master project, and is null otherwise.
            if (projectSyncInfo is null)
            {
                projectSyncInfo = new ProjectSyncInfo
                {
                    Id = Guid.CreateVersion7(),
                    ProjectId = projectScope.EffectiveProjectId,
                    Resource = SyncResource.Projects,
                    MasterProjectId = projectScope.HasMasterProject || projectScope.IsMasterProject ? projectScope.EffectiveProjectId : null
                };
            }
            else
            {
                // Only records loaded from the database go through AcceptChanges; newly created
                // ones are handed over as they are.
                projectSyncInfo.AcceptChanges();
            }

            return new ProjectSyncModel(connectedProject, projectSyncInfo, _jsonSerializer);
        }
    }

    /// <summary>
    /// Builds the contract for either the budget (no AdditionId) or a single addition. With
    /// withPostNumberParts set, it first assembles the post number plan from three separate queries
    /// before opening its own context.
    /// </summary>
    public async Task<ContractSyncModel> GetContractSyncModelAsync(ConnectedProjectScope projectScope, bool withPostNumberParts = true, CancellationToken ct = default)
    {
        var projectId = projectScope.ProjectId;
        var additionId = projectScope.AdditionId;

        // The contract type follows only from whether the scope carries an AdditionId.
        var contract = new Contract { Type = additionId.HasValue ? Projects.Models.Enums.ContractType.Addition : Projects.Models.Enums.ContractType.Budget };

        if (withPostNumberParts)
        {
            var levels = await GetLevelsAsync(projectId, additionId, ct).ConfigureAwait(false);
            var chapterTree = await GetChapterTreeAsync(projectId, additionId, ct).ConfigureAwait(false);
            var projectType = await GetProjectTypeAsync(projectId, additionId, ct).ConfigureAwait(false);

            // Parts describes the level layout and PartCodes the chapter hierarchy; passing null
            // as the parent starts ConvertChapters at the root chapters.
            contract.PostNumberPlan = new PostNumberPlan
            {
                Parts = ConvertLevels(projectType, levels),
                PartCodes = ConvertChapters(null, chapterTree, levels)
            };
        }

        var dbContext = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);

        await using (dbContext.ConfigureAwait(false))
        {
            // An addition takes its RelatedContractId from the owning project's contract id, which
            // links it to the budget contract. The budget branch below leaves RelatedContractId
            // and Prefix unset.
            if (additionId.HasValue)
            {
                var values = await dbContext.Addition
                    .Where(c => c.Id == additionId.Value)
                    .Select(c => new
                    {
                        BudgetContractId = c.Project.GeminiConnectedContractId,
                        AdditionContractId = c.GeminiConnectedContractId,
                        AdditionContractStatus = c.GeminiConnectedContractStatus,
                        c.Name,
                        c.Number,
                        c.AdditionType,
                        CustomerName = c.Customer.Name,
                        c.InvoiceAddress,
                        ContractType = c.Project.ContractType
                    })
                    .SingleAsync(ct)
                    .ConfigureAwait(false);

                contract.Id = values.AdditionContractId?.ToString();
                contract.Name = values.Name;
                contract.Prefix = Addition.GetPrefix(values.AdditionType);
                contract.Number = values.Number;
                contract.Standard = values.ContractType.ConvertContractType();
                contract.RelatedContractId = values.BudgetContractId?.ToString();

                // The customer name is the first choice. If it is blank, the first non-blank line
                // of the invoice address is used instead. For example, "\n  \nLine A\nLine B"
                // yields "Line A".
                if (!string.IsNullOrWhiteSpace(values.CustomerName))
                {
                    contract.CustomerName = values.CustomerName;
                }
                else if (!string.IsNullOrWhiteSpace(values.InvoiceAddress))
                {
                    // Take first non-empty line of the address
                    string? firstLine = null;
                    using var reader = new StringReader(values.InvoiceAddress);
                    // The `is var` pattern always matches, even when ReadLineAsync returns null at
                    // the end of the text. The loop still ends because the guard above ensures at
                    // least one non-blank line exists.
                    while (string.IsNullOrWhiteSpace(firstLine) && await reader.ReadLineAsync(ct).ConfigureAwait(false) is var line)
                    {
                        firstLine = line;
                    }
                    contract.CustomerName = !string.IsNullOrWhiteSpace(firstLine) ? firstLine : null;
                }

                // Restricted, blocked and deleted contracts are all reported as NotConnected. Any
                // status not listed throws.
                contract.Status = values.AdditionContractStatus switch
                {
                    GeminiConnectedContractStatus.NotConnected_Restricted => ContractStatus.NotConnected,
                    GeminiConnectedContractStatus.CollaborationActive => ContractStatus.ActiveCollaboration,
                    GeminiConnectedContractStatus.CollaborationBlocked => ContractStatus.NotConnected,
                    GeminiConnectedContractStatus.Deleted => ContractStatus.NotConnected,
                    _ => throw new ArgumentOutOfRangeException()
                };
            }
            else
            {
                var values = await dbContext.Project
                    .Where(c => c.Id == projectId)
                    .Select(c => new
                    {
                        GeminiConnectedContractId = c.GeminiConnectedContractId,
                        GeminiConnectedContractStatus = c.GeminiConnectedContractStatus,
                        c.Name,
                        c.Number,
                        CustomerName = c.Customer.Name,
                        ContractType = c.ContractType
                    })
                    .SingleAsync(ct)
                    .ConfigureAwait(false);

                contract.Id = values.GeminiConnectedContractId?.ToString();
                contract.Name = values.Name;
                contract.Number = values.Number;
                contract.CustomerName = values.CustomerName;
                contract.Standard = values.ContractType.ConvertContractType();

                contract.Status = values.GeminiConnectedContractStatus switch
                {
                    GeminiConnectedContractStatus.NotConnected_Restricted => ContractStatus.NotConnected,
                    GeminiConnectedContractStatus.CollaborationActive => ContractStatus.ActiveCollaboration,
                    GeminiConnectedContractStatus.CollaborationBlocked => ContractStatus.NotConnected,
                    GeminiConnectedContractStatus.Deleted => ContractStatus.NotConnected,
                    _ => throw new ArgumentOutOfRangeException()
                };
            }

            // The AdditionId comparison also matches a null AdditionId under EF Core's default
            // null semantics, so a budget contract finds the record that has no addition. If
            // several records match, FirstOrDefault takes one of them and no exception is raised.
            var projectSyncInfo = await dbContext.ProjectSyncInfo
                .Where(e => e.ProjectId == projectId && e.AdditionId == additionId && (int)e.Resource == (int)SyncResource.Contracts)
                .FirstOrDefaultAsync(ct)
                .ConfigureAwait(false);

            if (projectSyncInfo is null)
            {
                projectSyncInfo = new ProjectSyncInfo
                {
                    Id = Guid.CreateVersion7(),
                    ProjectId = projectId,
                    AdditionId = additionId,
                    Resource = SyncResource.Contracts,
                    MasterProjectId = projectScope.HasMasterProject || projectScope.IsMasterProject ? projectScope.EffectiveProjectId : null
                };
            }
            else
            {
                // When this contract is built without a post number plan, the stored request body
                // drops its "postNumberPlan" property, so that the stored body has no plan this
                // model lacks.
                if (!withPostNumberParts && !string.IsNullOrEmpty(projectSyncInfo.RequestBody))
                {
                    // Strip postNumberPlan from request body
                    try
                    {
                        // A body that is not a JSON object is left untouched. A body that fails to
                        // parse is also left untouched: the exception only goes to debug output,
                        // and AcceptChanges still runs.
                        if (JsonNode.Parse(projectSyncInfo.RequestBody) is JsonObject jsonObj)
                        {
                            jsonObj.Remove("postNumberPlan");
                            projectSyncInfo.RequestBody = jsonObj.ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.Write(ex);
                    }
                }
                projectSyncInfo.AcceptChanges();
            }

            return new ContractSyncModel(contract, projectSyncInfo, _jsonSerializer);
        }
    }

    /// <summary>
    /// Returns one PostSyncModel per budget row that matches the scope and passes
    /// Budget.IsNotOptAltExpExpr. Each row's post number parts are rebuilt from the chapter tree
    /// and its sequence numbers.
    /// </summary>
    public async Task<List<PostSyncModel>> GetPostSyncModelsAsync(ConnectedProjectScope projectScope, CancellationToken ct = default)
    {
        var projectId = projectScope.ProjectId;
        var additionId = projectScope.AdditionId;

        var dbContext = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        
        await using (dbContext.ConfigureAwait(false))
        {
            // Each row's linked ProjectSyncInfo collection is projected with it, so no extra query
            // per post is needed later.
            var budgets = await dbContext.Budget
                .Where(Budget.IsNotOptAltExpExpr.And(c => c.ProjectId == projectId && c.AdditionId == additionId))
                .Select(c => new
                {
                    c.Id,
                    PostNr = c.PostNr,
                    ChapterId = c.PostnrChapterId,
                    SequenceNr1 = c.SequenceNr1,
                    SequenceNr2 = c.SequenceNr2,
                    DescriptionText = c.DescriptionText.Rtf,
                    Notes = c.Notes,
                    Standard = c.Standard,
                    WorkCode = c.WorkCode,
                    SourceWorkCode = c.SourceWorkCode,
                    UnitName = c.UnitName,
                    Quantity = c.Quantity,
                    SyncInfo = c.ProjectSyncInfo
                })
                .ToListAsync(ct)
                .ConfigureAwait(false);

            // With no rows, the method returns before running the project type, level, chapter or
            // work code queries.
            if (budgets.Count == 0)
            {
                return [];
            }

            var projectType = await GetProjectTypeAsync(projectId, additionId, ct).ConfigureAwait(false);

            // This cache maps a standard string to that standard's code-to-name map, so each
            // standard's work codes are queried at most once per call.
            var workCodeNames = new Dictionary<string, Dictionary<string, string>>();

            var levels = await GetLevelsAsync(projectId, additionId, ct).ConfigureAwait(false);
            var chapterTree = await GetChapterTreeAsync(projectId, additionId, ct).ConfigureAwait(false);

            var result = new List<PostSyncModel>();
            foreach (var budget in budgets)
            {
                // On cancellation the posts built so far are returned instead of an exception
                // being thrown.
                if (ct.IsCancellationRequested)
                {
                    return result;
                }

                string? workCodeTitle = null;
                // A title is only looked up when both the standard and the source work code are
                // present. A blank name in the map leaves the title null.
                if (budget.Standard is not null && budget.SourceWorkCode is not null)
                {
                    if (!workCodeNames.TryGetValue(budget.Standard, out var standardWorkCodeNames))
                    {
                        standardWorkCodeNames = await GetWorkCodesAsync(budget.Standard, ct).ConfigureAwait(false);
                        workCodeNames.Add(budget.Standard, standardWorkCodeNames);
                    }

                    // Resolve reference code title
                    if (standardWorkCodeNames.TryGetValue(budget.SourceWorkCode, out var foundTitle) && !string.IsNullOrWhiteSpace(foundTitle))
                    {
                        workCodeTitle = foundTitle;
                    }
                }

                // Post number parts
                var postNumberParts = new List<PostNumberPartCode>();

                PostnrChapter? chapter;
                var currentChapterId = budget.ChapterId;
                // Walks from the post's chapter up through its parents, stopping at a null id or
                // at an id the tree does not know. The codes are collected leaf-first: a post in
                // chapter C under B under A collects C, B, A.
                while (currentChapterId.HasValue && (chapter = chapterTree.FindById(currentChapterId.Value)) != null)
                {
                    var codeType = ResolveChapterPartCodeType(chapter, levels);
                    postNumberParts.Add(new PostNumberPartCode
                    {
                        Type = codeType,
                        Code = chapter.Code
                    });
                    currentChapterId = chapterTree.GetParent(chapter.Id)?.Id;
                }
                // Reversing puts the root chapter first, so the example above becomes A, B, C.
                postNumberParts.Reverse();

                // For process projects, the two sequence numbers become one SequenceNumber part
                // joined by a dot. "12" and "4" give "12.4"; "12" with a null or empty second
                // number gives "12". If SequenceNr1 is empty here, no sequence part is added at
                // all.
                if (!string.IsNullOrEmpty(budget.SequenceNr1) && projectType == ProjectType.Prosess)
                {
                    var seqNr = string.Join(".", new[] { budget.SequenceNr1, budget.SequenceNr2 }.Where(c => c is not null).Select(c => c.ToString()).Where(c => !string.IsNullOrEmpty(c)).ToArray());
                    postNumberParts.Add(new PostNumberPartCode { Type = PostNumberPartCodeType.SequenceNumber, Code = seqNr });
                }
                else if (projectType is ProjectType.None or ProjectType.Ns34203)
                {
                    // For the other project types, each non-empty sequence number becomes its own
                    // part, Type1 and then Type2.
                    if (!string.IsNullOrEmpty(budget.SequenceNr1))
                    {
                        postNumberParts.Add(new PostNumberPartCode { Type = PostNumberPartCodeType.Type1, Code = budget.SequenceNr1 });
                    }

                    if (!string.IsNullOrEmpty(budget.SequenceNr2))
                    {
                        postNumberParts.Add(new PostNumberPartCode { Type = PostNumberPartCodeType.Type2, Code = budget.SequenceNr2 });
                    }
                }

                // The work code's type and revision are both taken from the budget's standard
                // string.
                var standard = Standard.Create(budget.Standard);

                var post = new Projects.Models.Post
                {
                    Id = budget.Id.ToString(),
                    PostNumber = budget.PostNr,
                    Title = workCodeTitle,
                    Description = budget.DescriptionText,
                    InternalNote = budget.Notes,
                    WorkCode = new Projects.Models.WorkCode
                    {
                        Code = budget.WorkCode,
                        Type = standard.Type,
                        Revision = standard.Revision?.ToString()
                    },
                    Unit = budget.UnitName,
                    ContractQuantity = budget.Quantity,
                    PostNumberParts = postNumberParts
                };

                // SingleOrDefault throws if a budget row is linked to more than one sync record.
                var projectSyncInfo = budget.SyncInfo.SingleOrDefault();
                if (projectSyncInfo is null)
                {
                    // A new record is tied to this budget row through BudgetId and uses the Posts
                    // resource.
                    projectSyncInfo = new ProjectSyncInfo
                    {
                        Id = Guid.CreateVersion7(),
                        ProjectId = projectId,
                        AdditionId = additionId,
                        BudgetId = budget.Id,
                        Resource = SyncResource.Posts,
                        MasterProjectId = projectScope.HasMasterProject || projectScope.IsMasterProject ? projectScope.EffectiveProjectId : null
                    };
                }
                else
                {
                    projectSyncInfo.AcceptChanges();
                }

                result.Add(new PostSyncModel(post, projectSyncInfo, _jsonSerializer));
            }

            return result;
        }
    }

    /// <summary>
    /// A plain copy of one active post number schema level, detached from the schema entity that
    /// GetLevelsAsync loaded.
    /// </summary>
    private class LevelModel
    {
        public required string Name { get; init; }
        public required bool IsNumeric { get; init; }
        public required byte MinLength { get; init; }
        public required byte MaxLength { get; init; }
        public required string? IllegalSymbols { get; init; }
        public required PostnrType Type { get; init; }
    }

    /// <summary>
    /// Decides the project type from the distinct standard types used by the scope's budget rows.
    /// Ns34203 wins whenever either of its two standards appears, even if process standards are
    /// also present. Process is chosen only when no Ns34203 standard appears and a process standard
    /// does. Otherwise, including when there are no rows, the result falls back to Ns34203.
    /// </summary>
    private async Task<ProjectType> GetProjectTypeAsync(Guid projectId, Guid? additionId, CancellationToken cancel = default)
    {
        var dbContext = await _dbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);

        await using (dbContext.ConfigureAwait(false))
        {
            // Grouping happens in the database. The Standard.Create parsing and the Distinct on
            // types run in memory afterwards.
            var standardCodes = (await dbContext.Budget
                .Where(Budget.IsNotOptAltExpExpr.And(c => c.ProjectId == projectId && c.AdditionId == additionId))
                .GroupBy(c => c.Standard)
                .Select(c => c.Key)
                .ToListAsync(cancel)
                .ConfigureAwait(false))
                .Select(c => Standard.Create(c).Type)
                .Distinct()
                .ToList();

            string[] ns34203 = [Standard.Ns34203, Standard.Ns34204];
            string[] prosess = [Standard.ProsessJ, Standard.ProsessV];

            if (standardCodes.Intersect(ns34203).Any())
            {
                return ProjectType.Ns34203;
            }

            if (standardCodes.Intersect(prosess).Any())
            {
                return ProjectType.Prosess;
            }

            return ProjectType.Ns34203;
        }
    }

    /// <summary>
    /// Returns the active levels keyed by position starting at 1, so the second active level gets
    /// key 2. With no schema for the scope, the result is an empty dictionary.
    /// </summary>
    private async Task<Dictionary<int, LevelModel>> GetLevelsAsync(Guid projectId, Guid? additionId, CancellationToken cancel = default)
    {
        var levels = new Dictionary<int, LevelModel>();

        var dbContext = await _dbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);

        await using (dbContext.ConfigureAwait(false))
        {
            var postNrSchema = await dbContext.PostNrSchema
                .Where(c => c.ProjectId == projectId && c.AdditionId == additionId)
                .FirstOrDefaultAsync(cancel)
                .ConfigureAwait(false);

            if (postNrSchema is not null)
            {
                // LoadFromJson runs before ActiveLevels is read.
                postNrSchema.LoadFromJson();

                foreach (var (postnrLevel, levelIndex) in postNrSchema.ActiveLevels.Select((item, i) => (item, i)))
                {
                    levels.Add(levelIndex + 1, new LevelModel
                    {
                        Name = postnrLevel.Name,
                        IsNumeric = postnrLevel.IsNumeric,
                        MinLength = postnrLevel.MinLength,
                        MaxLength = postnrLevel.MaxLength,
                        IllegalSymbols = postnrLevel.IllegalSymbols,
                        Type = postnrLevel.PostnrType
                    });
                }
            }
        }
        return levels;
    }

    /// <summary>
    /// Loads every chapter of the scope in one query and builds the tree in memory, so later
    /// lookups by id, parent and children need no further queries.
    /// </summary>
    private async Task<PostnrChapterTree> GetChapterTreeAsync(Guid projectId, Guid? additionId, CancellationToken cancel = default)
    {
        var dbContext = await _dbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);

        await using (dbContext.ConfigureAwait(false))
        {
            var chapters = await dbContext.PostnrChapter
                .Where(c => c.ProjectId == projectId && c.AdditionId == additionId)
                .ToListAsync(cancel)
                .ConfigureAwait(false);

            return new PostnrChapterTree(chapters);
        }
    }

    /// <summary>
    /// Maps each work code of the named standard's type and revision to its name. When a code
    /// occurs more than once, the name of the first row returned wins, which prevents a duplicate
    /// key exception in ToDictionary.
    /// </summary>
    private async Task<Dictionary<string, string>> GetWorkCodesAsync(string name, CancellationToken cancel = default)
    {
        var standard = Standard.Create(name);

        var dbContext = await _dbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);

        await using (dbContext.ConfigureAwait(false))
        {
            var query = dbContext.WorkCode
                .Where(c => c.Standard.Type == standard.Type && c.Standard.Revision == standard.Revision)
                .Select(c => new
                {
                    c.Code,
                    c.Name
                });

            var list = await query.ToListAsync(cancel).ConfigureAwait(false);

            var grouped = list.GroupBy(c => c.Code);
            return grouped.ToDictionary(c => c.Key, c => c.First().Name);
        }
    }

    /// <summary>
    /// Turns the schema levels into post number parts, each with a "." separator on both sides. For
    /// process projects, Type3 levels are left out and a Type2 level is shown as a numeric
    /// SequenceNumber part.
    /// </summary>
    private static ICollection<Projects.Models.PostNumberPart> ConvertLevels(ProjectType type, Dictionary<int, LevelModel> levels)
    {
        var parts = new List<Projects.Models.PostNumberPart>();

        foreach (var level in levels.Values)
        {
            if (level.Type == PostnrType.Type3 && type == ProjectType.Prosess)
            {
                continue;
            }

            var part = new Projects.Models.PostNumberPart
            {
                Type = TypeConverter.ConvertPostnrType(level.Type),
                Name = level.Name,
                Numeric = level.IsNumeric,
                MinLength = level.MinLength,
                MaxLength = level.MaxLength,
                IllegalCharacters = level.IllegalSymbols,
                SeparatorBefore = ".",
                SeparatorAfter = "."
            };

            if (level.Type is PostnrType.Type2 && type == ProjectType.Prosess)
            {
                part.Type = Projects.Models.Enums.PostNumberPartCodeType.SequenceNumber;
                part.Name = PostnrType.SequenceNumber.GetName();
                part.Numeric = true;
            }

            parts.Add(part);
        }

        return parts;
    }

    /// <summary>
    /// Chapters with their own non-chapter type keep that type. Plain chapters take the type of the
    /// schema level at their Level, falling back to Level1 when that level number has no entry.
    /// </summary>
    private static Projects.Models.Enums.PostNumberPartCodeType ResolveChapterPartCodeType(PostnrChapter chapter, IReadOnlyDictionary<int, LevelModel> levels)
    {
        if (chapter.PostnrType != PostnrType.Chapter)
        {
            return TypeConverter.ConvertPostnrType(chapter.PostnrType);
        }

        if (!levels.TryGetValue(chapter.Level, out var levelModel))
        {
            return PostNumberPartCodeType.Level1;
        }

        return TypeConverter.ConvertPostnrType(levelModel.Type);
    }

    /// <summary>
    /// Builds the nested part code tree without recursion. Each stack entry holds a parent id
    /// together with the collection that receives that parent's children, so sibling order follows
    /// SequenceNr even though the stack is visited last-in, first-out.
    /// </summary>
    private static ICollection<PostNumberPartCode> ConvertChapters(Guid? parentId, PostnrChapterTree tree, IReadOnlyDictionary<int, LevelModel> levels)
    {
        var partCodes = new List<PostNumberPartCode>();

        var stack = new Stack<(Guid? ParentId, ICollection<PostNumberPartCode> Collection)>();
        stack.Push((parentId, partCodes));

        while (stack.Count > 0)
        {
            var (currentParentId, currentCollection) = stack.Pop();
            var children = tree.GetChildren(currentParentId).OrderBy(p => p.SequenceNr);

            foreach (var chapter in children)
            {
                var codeType = ResolveChapterPartCodeType(chapter, levels);
                var partCode = new PostNumberPartCode
                {
                    Code = chapter.Code,
                    Name = !string.IsNullOrWhiteSpace(chapter.Name) ? chapter.Name : Resources.Unspecified,
                    Type = codeType
                };
                currentCollection.Add(partCode);

                // The new part's own PostPartCodes collection is pushed as the target for this
                // chapter's children, which is how the nesting is formed.
                stack.Push((chapter.Id, partCode.PostPartCodes));
            }
        }

        return partCodes;
    }
}
