/*
 * SmartDok client contract: reading work hours over a date range with four filter flags and an
 * optional project id, creating projects and subprojects, and fetching users, machines, projects,
 * subprojects and the current user. Each call returns the value or an IHttpError. Dispose is a
 * plain member, not IDisposable.
 */
using OneOf;
using OneOf.Types;
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Svc.SmartDok.Models;

namespace Misazo.MeldeVan.Svc.SmartDok;

public interface ISmartDokApi
{
    Task<OneOf<WorkHours[], IHttpError>> GetWorkHoursAsync(DateTime fromDate, DateTime toDate, bool includeExported, bool onlyAttested, bool includeMachineHours, bool includeWagesMarkedNoExport, int? projectId = default);
    Task<OneOf<Project, IHttpError>> CreateProjectAsync(CreateProjectCommand project);
    Task<OneOf<SubProject, IHttpError>> CreateSubProjectAsync(CreateSubProjectCommand subProject);
    Task<OneOf<User, IHttpError>> GetUserAsync(Guid userId);
    Task<OneOf<Machine, IHttpError>> GetMachineAsync(int machineId);
    Task<OneOf<Project, IHttpError>> GetProjectAsync(string number);
    Task<OneOf<SubProject, IHttpError>> GetSubProjectAsync(string number);
    Task<OneOf<User, IHttpError>> GetCurrentUserAsync();
    void Dispose();
}
