/*
 * Pushes local projects and additions to an external API, then pulls timesheet report rows back
 * into the local Timework table. SyncAsync runs three phases in a fixed order. First, unlinked
 * projects are matched by number or created remotely, and the remote id is written back. Next,
 * additions of linked projects get one remote parent task per project and one child task each.
 * Last, report rows for the period are mapped to local project, addition, worker and machine ids,
 * missing workers and machines are created on the fly, and the rows replace earlier imports in
 * that date range. Every database step opens its own short-lived context from the factory, and API
 * errors returned as IHttpError are logged rather than thrown.
 */
using LazyCache;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Svc.Ditio.Models;
using Task = System.Threading.Tasks.Task;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using Resource = Misazo.MeldeVan.Svc.Ditio.Models.Resource;
using User = Misazo.MeldeVan.Svc.Ditio.Models.User;
using System.Diagnostics.CodeAnalysis;

namespace Misazo.MeldeVan.Svc.Ditio;

public class DitioSync : IDitioSync
{
    private IDitioApi _api;
    private IApplicationDbContextFactory _dbContextFactory;
    private ILogger<DitioSync> _logger;
    /// <summary>
    /// Last name that marks a placeholder worker for report rows without an employee number;
    /// GetWorkersAsync loads such workers and GetOrCreateWorkerIdAsync creates one when none is
    /// found.
    /// </summary>
    private const string UndefinedWorker = "Uspesifisert";

    public DitioSync(IDitioApi api, IApplicationDbContextFactory dbContextFactory, ILogger<DitioSync> logger)
    {
        _api = api;
        _dbContextFactory = dbContextFactory;
        _logger = logger;
    }

    /// <summary>
    /// The phase order matters: additions are only picked up once their project has a
    /// DitioProjectId, and report rows only map once projects and tasks carry remote ids. The
    /// returned local time does not mean every item synced, because each phase logs returned API
    /// errors and carries on. period is the number of days back from today for the timework window.
    /// </summary>
    public async Task<DateTime?> SyncAsync(int period, CancellationToken cancelToken)
    {
        await SyncPendingProjectsAsync(cancelToken).ConfigureAwait(false);
        await SyncPendingAdditionsAsync(cancelToken).ConfigureAwait(false);
        await SyncTimeworkAsync(period, cancelToken).ConfigureAwait(false);
        return DateTime.Now;
    }
    
    #region private methods
    private async Task SyncTimeworkAsync(int period, CancellationToken cancelToken)
    {
        // Fixed ids let the two fee codes be created once and found again on every run; each
        // imported Timework row points at one of them.
        var workerFeeCodeId = new Guid("00000000-0000-0000-0000-000000000001");
        var machineFeeCodeId = new Guid("00000000-0000-0000-0000-000000000002");
        await EnsureFeeCodesExistsAsync(workerFeeCodeId, machineFeeCodeId).ConfigureAwait(false);

        // The window covers whole days. With period 7, from is midnight seven days ago and to is
        // 23:59:59 today, so eight calendar days are requested.
        var current = DateTime.Today;
        var from = current.AddDays(-period);
        var to = current.AddDays(1).AddSeconds(-1);

        // Lookups are loaded once before the loop. The worker and machine lists grow as the
        // get-or-create helpers add to them, so a later row with the same code or resource reuses
        // the new record.
        var projects = await GetProjectsAsync(cancelToken).ConfigureAwait(false);
        var additions = await GetAdditionsAsync(cancelToken).ConfigureAwait(false);
        var workers = await GetWorkersAsync(cancelToken).ConfigureAwait(false);
        var machines = await GetMachinesAsync(cancelToken).ConfigureAwait(false);

        OneOf<Report[], IHttpError> response = await _api.CreateReportAsync(new ReportRequest
        {
            FromDate = from,
            ToDate = to
        }, cancelToken).ConfigureAwait(false);
        // A failed report call gives null, which skips the save entirely, so rows imported earlier
        // in the window are left as they are.
        var reportList = response.Match(t => t, error =>
        {
            _logger.LogError(error.GetResponseException(), "Error while getting report from Ditio");
            return null;
        });
        if (reportList is not null)
        {
            var timework = new List<Timework>();
            foreach (var row in reportList)
            {
                // Rows whose remote project id has no linked local project are dropped.
                if (projects.TryGetValue(row.ProjectId, out var projectId))
                {
                    // An unknown task id leaves additionId as Guid.Empty, which is stored as null
                    // below.
                    additions.TryGetValue(row.TaskId, out var additionId);
                    // Both lookups run for every row. A row can therefore produce a worker entry,
                    // a machine entry, both or neither, and every entry shares the row's DitioId.
                    var workerId = await GetOrCreateWorkerIdAsync(workers, row.EmployeeNumber).ConfigureAwait(false);
                    var machineId = await GetOrCreateMachineIdAsync(machines, row.ResourceId).ConfigureAwait(false);
                    if (workerId.HasValue)
                    {
                        var micro = new Timework
                        {
                            Id = Guid.CreateVersion7(),
                            DitioId = row.Id,
                            ProjectId = projectId,
                            AdditionId = additionId == Guid.Empty ? null : additionId,
                            FeeCodeId = workerFeeCodeId,
                            WorktimeFrom = row.StartDateTime,
                            WorktimeTo = row.StopDateTime,
                            Quantity = row.Qty,
                            Notes = row.Description,
                            WorkerId = workerId.Value
                        };
                        // Created and Modified are copied only when the report supplies them;
                        // otherwise they keep their initialized values.
                        if (row.CreatedDateTime.HasValue) { micro.Created = row.CreatedDateTime.Value; }
                        if (row.ModifiedDateTime.HasValue) { micro.Modified = row.ModifiedDateTime.Value; }
                        timework.Add(micro);
                    }
                    if (machineId.HasValue)
                    {
                        var micro = new Timework()
                        {
                            Id = Guid.CreateVersion7(),
                            DitioId = row.Id,
                            ProjectId = projectId,
                            AdditionId = additionId == Guid.Empty ? null : additionId,
                            FeeCodeId = machineFeeCodeId,
                            WorktimeFrom = row.StartDateTime,
                            WorktimeTo = row.StopDateTime,
                            Quantity = row.Qty,
                            Notes = row.Description,
                            MachineId = machineId.Value
                        };
                        // Same timestamp handling as the worker entry, so both entries from one
                        // row carry identical audit times.
                        if (row.CreatedDateTime.HasValue) { micro.Created = row.CreatedDateTime.Value; }
                        if (row.ModifiedDateTime.HasValue) { micro.Modified = row.ModifiedDateTime.Value; }
                        timework.Add(micro);
                    }
                }
            }
            // The save also runs when the list is empty, which still deletes the earlier imported
            // rows in the window.
            await SaveTimeworkAsync(from, to, timework).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Looks up a remote project by number for each project waiting to be linked. If one is found,
    /// its id is written back and its name is aligned with the local one; if not, an active remote
    /// project is created and linked. A blank number skips the lookup, so such a project is always
    /// created remotely.
    /// </summary>
    private async Task SyncPendingProjectsAsync(CancellationToken cancelToken)
    {
        var projectList = await GetPendingSyncProjectsAsync(cancelToken).ConfigureAwait(false);
        foreach (var project in projectList)
        {
            var externalProject = await GetExternalProjectByNumberAsync(project.Number, cancelToken).ConfigureAwait(false);
            if (externalProject is not null)
            {
                // The link is written before the rename, so a failed rename still leaves the
                // project linked, and it will not be selected again on the next run.
                await LinkProjectsAsync(project.Id, externalProject.Id, cancelToken).ConfigureAwait(false);
                if (externalProject.Name != project.Name)
                {
                    externalProject.Name = project.Name;
                    // The update result is not inspected.
                    await _api.UpdateProjectAsync(externalProject, cancelToken).ConfigureAwait(false);
                }
            }
            else
            {
                var pr = new Models.Project
                {
                    Name = project.Name,
                    Number = project.Number,
                    Active = true
                };

                OneOf<Models.Project, IHttpError> response = await _api.CreateProjectAsync(pr, cancelToken).ConfigureAwait(false);
                // Match returns the Task produced by whichever branch applies, and that Task is
                // awaited here. The error branch returns a completed task, so the loop moves on to
                // the next project.
                await response.Match(async response =>
                {
                    await LinkProjectsAsync(project.Id, response.Id, cancelToken).ConfigureAwait(false);
                }, error =>
                {
                    _logger.LogError(error.GetResponseException(), "Error while creating project in Ditio");
                    return Task.CompletedTask;
                });
            }
        }
    }

    /// <summary>
    /// Creates remote tasks for additions marked for export whose project is linked but which have
    /// no task yet. A parent task is created once per project when it is missing, then a child task
    /// for the addition under that parent.
    /// </summary>
    private async Task SyncPendingAdditionsAsync(CancellationToken cancelToken)
    {
        var additions = await GetPendingAdditionsAsync(cancelToken).ConfigureAwait(false);
        foreach (var addition in additions)
        {
            // If creating the parent fails, the id stays empty, the child step below is skipped,
            // and the addition is retried on the next run because its DitioTaskId is still empty.
            if (string.IsNullOrEmpty(addition.Project.DitioParentTaskId))
            {
                OneOf<Models.Task, IHttpError> parent = await _api.CreateTaskAsync(new Models.Task
                {
                    ProjectId = addition.Project.DitioProjectId,
                    ExternalId = "MeldeVan",
                    Name = "MeldeVan tillegg",
                    IsParent = true,
                    Active = true
                }, cancelToken).ConfigureAwait(false);
                await parent.Match(async response =>
                {
                    await LinkParentTaskAsync(addition.Project.Id, response.Id, cancelToken).ConfigureAwait(false);
                    // Each loaded addition has its own Project instance from the projection. The
                    // new parent id is therefore copied onto every addition of the same project,
                    // so later iterations do not create a second parent.
                    foreach (var projectAddition in additions.Where(p => p.Project.Id == addition.Project.Id).ToArray())
                    {
                        projectAddition.Project.DitioParentTaskId = response.Id;
                    }
                }, error =>
                {
                    _logger.LogError(error.GetResponseException(), "Error while creating parent task in Ditio");
                    return Task.CompletedTask;
                });
            }

            if (!string.IsNullOrEmpty(addition.Project.DitioParentTaskId))
            {
                // The child task's external id comes from GetSubProjectNumber, and it is linked
                // under the project's parent task.
                OneOf<Models.Task, IHttpError> response = await _api.CreateTaskAsync(new Models.Task
                {
                    ProjectId = addition.Project.DitioProjectId,
                    ExternalId = addition.GetSubProjectNumber(),
                    Name = addition.Name,
                    ParentActivityId = addition.Project.DitioParentTaskId,
                    IsParent = false,
                    Active = true
                }, cancelToken).ConfigureAwait(false);
                await response.Match(async response =>
                {
                    await LinkTaskAsync(addition.Id, response.Id, cancelToken).ConfigureAwait(false);
                }, error =>
                {
                    _logger.LogError(error.GetResponseException(), "Error while creating task in Ditio");
                    return Task.CompletedTask;
                });
            }
        }
    }

    private async Task<List<(Guid Id, string Name, string Number)>> GetPendingSyncProjectsAsync(CancellationToken cancelToken)
    {
        // Projects left with both remote ids empty and an Active or Inactive status are the ones
        // the project phase will match or create.
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // This selects projects not yet linked to a Ditio project that have no parent task
            // yet, and only those with Active or Inactive status.
            var result = await db.Project
                            .Where(p =>
                                string.IsNullOrEmpty(p.DitioProjectId) &&
                                string.IsNullOrEmpty(p.DitioParentTaskId) &&
                                (p.ProjectStatus == ProjectStatus.Active || p.ProjectStatus == ProjectStatus.Inactive))
                            .Select(p => new
                            {
                                p.Id,
                                p.Name,
                                p.Number
                            })
                            .ToListAsync(cancelToken).ConfigureAwait(false);
            // Tuple literals are not allowed in expression trees, so the query projects to an
            // anonymous type and the tuples are built after materialization.
            return result.Select(x => (x.Id, x.Name, x.Number)).ToList();
        }
    }

    /// <summary>
    /// Objects built in this Select are not change-tracked. Edits made to them in
    /// SyncPendingAdditionsAsync stay in memory, and persistence goes through LinkParentTaskAsync
    /// and LinkTaskAsync.
    /// </summary>
    private async Task<List<Addition>> GetPendingAdditionsAsync(CancellationToken cancelToken)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            return await db.Addition
                            .Where(p =>
                                !string.IsNullOrEmpty(p.Project.DitioProjectId) &&
                                string.IsNullOrEmpty(p.DitioTaskId) &&
                                p.ExportToDitio)
                            .Select(p => new Addition
                            {
                                Id = p.Id,
                                Name = p.Name,
                                Number = p.Number,
                                AdditionType = p.AdditionType,
                                Project = new Project
                                {
                                    Id = p.Project.Id,
                                    DitioProjectId = p.Project.DitioProjectId,
                                    DitioParentTaskId = p.Project.DitioParentTaskId
                                }
                            })
                            .ToListAsync(cancelToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Maps each remote project id to a local project id for the report-row lookup.
    /// </summary>
    private async Task<Dictionary<string, Guid>> GetProjectsAsync(CancellationToken cancelToken)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            var recordList = await db.Project
                                .Where(p => !string.IsNullOrEmpty(p.DitioProjectId))
                                .Select(p => new
                                {
                                    p.Id,
                                    p.DitioProjectId
                                })
                                .ToListAsync(cancelToken).ConfigureAwait(false);
            // Several local projects sharing one remote id collapse to the first one returned,
            // which keeps ToDictionary from throwing on a duplicate key. There is no OrderBy, so
            // which project wins depends on the database.
            var dict = recordList.GroupBy(p => p.DitioProjectId).ToDictionary(p => p.Key, p => p.First().Id);
            return dict;
        }
    }

    private async Task<Dictionary<string, Guid>> GetAdditionsAsync(CancellationToken cancelToken)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            var recordList = await db.Addition
                                .Where(p => !string.IsNullOrEmpty(p.DitioTaskId))
                                .Select(p => new
                                {
                                    p.Id,
                                    p.DitioTaskId
                                })
                                .ToListAsync(cancelToken).ConfigureAwait(false);
            // Same duplicate handling as projects, keyed by remote task id.
            var dict = recordList.GroupBy(p => p.DitioTaskId).ToDictionary(p => p.Key, p => p.First().Id);
            return dict;
        }
    }

    private async Task<List<Worker>> GetWorkersAsync(CancellationToken cancelToken)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // && binds tighter than ||, so this keeps workers with a code plus code-less workers
            // whose last name is UndefinedWorker.
            return await db.Worker
                           .Where(p => !string.IsNullOrEmpty(p.Code) || string.IsNullOrEmpty(p.Code) && p.Lastname == UndefinedWorker)
                           .Select(p => new Worker
                           {
                               Id = p.Id,
                               Code = p.Code
                           })
                           .ToListAsync(cancelToken).ConfigureAwait(false);
        }
    }

    private async Task<List<Machine>> GetMachinesAsync(CancellationToken cancelToken)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // Only machines already tied to a remote resource can match report rows.
            return await db.Machine
                           .Where(p => !string.IsNullOrEmpty(p.DitioResourceId))
                           .Select(p => new Machine
                           {
                               Id = p.Id,
                               DitioResourceId = p.DitioResourceId
                           })
                           .ToListAsync(cancelToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Matches codes case-insensitively, so "ab12" finds a stored "AB12"; an empty code matches a
    /// code-less placeholder. When nothing matches, an empty code creates a placeholder, and any
    /// other code triggers a remote user lookup that fills the name and position. A new worker is
    /// saved at once in its own context and appended to the shared list. A failed lookup is not
    /// remembered, so every row with that code calls the API again.
    /// </summary>
    private async Task<Guid?> GetOrCreateWorkerIdAsync(List<Worker> workers, string? code)
    {
        var worker = workers.FirstOrDefault(p => string.Equals(p.Code, code, StringComparison.OrdinalIgnoreCase) || (string.IsNullOrEmpty(p.Code) && string.IsNullOrEmpty(code)));
        if (worker is not null)
        {
            return worker.Id;
        }

        if (string.IsNullOrEmpty(code))
        {
            worker = new Worker
            {
                Id = Guid.CreateVersion7(),
                Lastname = UndefinedWorker
            };
        }
        else
        {
            // This call passes no cancellation token.
            OneOf<User, IHttpError> response = await _api.GetUserByEmployeeNumberAsync(code).ConfigureAwait(false);
            var user = response.Match(t => t, error =>
            {
                _logger.LogError(error.GetResponseException(), "Error while getting user from Ditio");
                return null;
            });
            if (user is not null)
            {
                worker = new Worker
                {
                    Id = Guid.CreateVersion7(),
                    Code = code,
                    Firstname = user.FirstName,
                    Lastname = user.LastName,
                    Position = user.WorkTitle
                };
            }
        }

        if (worker is not null)
        {
            var db = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            await using (db.ConfigureAwait(false))
            {
                db.Track(worker);
                // Saving per worker means a worker created here persists even if the final
                // timework save later fails.
                await db.SaveChangesAsync().ConfigureAwait(false);
            }
            workers.Add(worker);
            return worker.Id;
        }

        // default for Guid? is null, which makes the caller skip the worker entry for this row.
        return default;
    }

    /// <summary>
    /// Unlike workers, the match here is an exact, case-sensitive comparison. A resource is
    /// accepted only when its base type is 5; otherwise null is returned and the row gets no
    /// machine entry. Rejected resources are not remembered, so each such row repeats the remote
    /// call.
    /// </summary>
    private async Task<Guid?> GetOrCreateMachineIdAsync(List<Machine> machines, string? resId)
    {
        var machine = machines.FirstOrDefault(p => p.DitioResourceId == resId);
        if (machine is not null)
        {
            return machine.Id;
        }

        OneOf<Resource, IHttpError> response = await _api.GetResourceDetailsAsync(resId!).ConfigureAwait(false);
        var resource = response.Match(t => t, error =>
        {
            _logger.LogError(error.GetResponseException(), "Error while getting resource from Ditio");
            return null;
        });
        if (resource is null || resource.Type?.BaseType != 5) // 5 === Maskin
        {
            return default;
        }
        // The remote description becomes the machine name, and resId is kept so later rows match
        // from the list.
        machine = new Machine
        {
            Id = Guid.CreateVersion7(),
            Name = resource.Description,
            DitioResourceId = resId
        };

        var db = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            db.Track(machine);
            await db.SaveChangesAsync().ConfigureAwait(false);
        }
        machines.Add(machine);
        return machine.Id;
    }

    /// <summary>
    /// Each fee code is tracked only when its id is missing, and one SaveChanges inserts whatever
    /// was tracked. When both already exist, nothing is tracked and the save has no rows to write.
    /// </summary>
    private async Task EnsureFeeCodesExistsAsync(Guid workerFeeCodeId, Guid machineFeeCodeId)
    {
        var db = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            if (!await db.FeeCode.AnyAsync(p => p.Id == workerFeeCodeId).ConfigureAwait(false))
            {
                var workerFeeCode = new FeeCode
                {
                    Id = workerFeeCodeId,
                    Description = "Ditio employee"
                };
                db.Track(workerFeeCode);
            }
            if (!await db.FeeCode.AnyAsync(p => p.Id == machineFeeCodeId).ConfigureAwait(false))
            {
                var machineFeeCode = new FeeCode
                {
                    Id = machineFeeCodeId,
                    Description = "Ditio machine",
                    IsMachineFeeCode = true
                };
                db.Track(machineFeeCode);
            }
            await db.SaveChangesAsync().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// A blank or whitespace number returns null without calling the API, which makes the caller
    /// create a new remote project. A lookup error also returns null, with the same effect.
    /// </summary>
    private async Task<Models.Project?> GetExternalProjectByNumberAsync(string projectNumber, CancellationToken cancelToken)
    {
        if (string.IsNullOrWhiteSpace(projectNumber))
        {
            return null;
        }
        // The number is trimmed before the lookup, so surrounding spaces in the local number do
        // not prevent a match.
        OneOf<Models.Project, IHttpError> response = await _api.GetProjectByNumberAsync(projectNumber.Trim(), cancelToken).ConfigureAwait(false);
        return response.Match(projects => projects, error =>
        {
            _logger.LogError(error.GetResponseException(), "Error while getting project from Ditio");
            return null;
        });
    }

    /// <summary>
    /// Replaces previously imported rows in the window with the new list. Only rows with a DitioId
    /// and a WorktimeFrom inside the window, both ends inclusive, are deleted; rows without a
    /// DitioId are kept. The bounds are the same ones the report request used.
    /// </summary>
    private async Task SaveTimeworkAsync(DateTime from, DateTime to, List<Timework> timework)
    {
        var db = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            await db.ExecuteInTransactionAsync(async () =>
            {
                // These are SQL Server statements: NOCHECK disables the table's constraints around
                // the bulk delete, and WITH CHECK CHECK re-enables them and validates the existing
                // rows against them.
                await db.ExecuteSqlRawAsync("ALTER TABLE Timework NOCHECK CONSTRAINT ALL;").ConfigureAwait(false);
                // ExecuteDeleteAsync issues one DELETE in the database without loading any rows.
                await db.Timework
                        .Where(p => !string.IsNullOrEmpty(p.DitioId) && p.WorktimeFrom >= from && p.WorktimeFrom <= to)
                        .ExecuteDeleteAsync().ConfigureAwait(false);
                await db.ExecuteSqlRawAsync("ALTER TABLE Timework WITH CHECK CHECK CONSTRAINT ALL;").ConfigureAwait(false);

                // The new rows are inserted after the delete in the same callback passed to
                // ExecuteInTransactionAsync.
                db.Track(timework);
                await db.SaveChangesAsync().ConfigureAwait(false);
            }).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// ExecuteUpdateAsync issues a single UPDATE without loading the entity, so no SaveChanges is
    /// needed. Once written, the project drops out of the pending-project query.
    /// </summary>
    private async Task LinkProjectsAsync(Guid projectId, string ditioProjectId, CancellationToken cancelToken)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            await db.Project
                    .Where(p => p.Id == projectId)
                    .ExecuteUpdateAsync(s => s.SetProperty(p => p.DitioProjectId, ditioProjectId), cancelToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Stores the remote parent task on the project, so later runs create only child tasks for that
    /// project.
    /// </summary>
    private async Task LinkParentTaskAsync(Guid projectId, string ditioParentTaskId, CancellationToken cancelToken)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            await db.Project
                    .Where(p => p.Id == projectId)
                    .ExecuteUpdateAsync(s => s.SetProperty(p => p.DitioParentTaskId, ditioParentTaskId), cancelToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Once the task id is written, the addition drops out of GetPendingAdditionsAsync and its id
    /// can be found by GetAdditionsAsync.
    /// </summary>
    private async Task LinkTaskAsync(Guid additionId, string ditioTaskId, CancellationToken cancelToken)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            await db.Addition
                    .Where(p => p.Id == additionId)
                    .ExecuteUpdateAsync(s => s.SetProperty(p => p.DitioTaskId, ditioTaskId), cancelToken).ConfigureAwait(false);
        }
    }
    #endregion
}
