/*
 * Declares the operations a logbook view can ask of its owner. Each has a default body, so an
 * implementation that sets nothing gets empty lists, false, an empty string or a completed task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Production.Views.Logbook;

[DelegatingContractImplementation]
public interface ILogbookViewCommand : ICommand
{
    Task<List<Domain.Entities.Logbook>> GetLogbooksAsync() => Task.FromResult(new List<Domain.Entities.Logbook>());
    Task SaveLogbookAsync(Domain.Entities.Logbook logbook) => Task.CompletedTask;
    /// <summary>
    /// False by default, read as nothing deleted.
    /// </summary>
    Task<bool> DeleteLogbookAsync(Domain.Entities.Logbook logbook) => Task.FromResult(false);
    Task PrintAsync() => Task.CompletedTask;
    /// <summary>
    /// The default denies every right.
    /// </summary>
    bool CheckRight(Right right) => false;
    void ShowHelp(HelpChapters chapter){}
    Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());
    public string GetMessagePrefix() => string.Empty;
}
