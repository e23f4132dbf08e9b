/*
 * Declares the command contract the machines view uses to reach its presenter, with a default body
 * for each member. An implementation therefore only has to supply the members it needs. Each
 * default is neutral: tasks complete at once, lists come back empty, and actions do nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
#pragma warning disable CS1591

using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.ResourceBank.Views.Machines;

[DelegatingContractImplementation]
public interface IMachinesViewCommand : ICommand
{
    Task ViewReadyAsync()
        => Task.CompletedTask;

    /// <summary>
    /// Because the default is false, any right counts as read-only unless an implementation answers
    /// otherwise.
    /// </summary>
    bool HasWriteRight(Right right)
        => false;

    Task SaveMachineAsync(Machine machine)
        => Task.CompletedTask;

    void Print() {}

    /// <summary>
    /// The default returns a new DeleteMachinesResult without deleting anything.
    /// </summary>
    Task<DeleteMachinesResult> DeleteMachinesAsync(List<Machine> machines)
        => Task.FromResult(new DeleteMachinesResult());

    Task<List<Machine>> DeleteUnusedMachinesAsync()
        => Task.FromResult(new List<Machine>());

    void ShowHelp(HelpChapters chapter) {}

    Task<List<ICustomReportSource>> GetCustomReportsAsync()
        => Task.FromResult(new List<ICustomReportSource>());
}
