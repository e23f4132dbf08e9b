/*
 * Defines the view command contract with default bodies, so an implementer only overrides what it
 * needs. By default nothing happens, write rights are denied, and no custom reports are returned.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using AccompanyLetterEntity = Misazo.MeldeVan.Domain.Entities.AccompanyLetter;

namespace Misazo.MeldeVan.Reports.Views.AccompanyLetter;

/// <summary>
///     Presentation logic for the corresponding view
/// </summary>
[DelegatingContractImplementation]
public interface IAccompanyLetterViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    /// <summary>
    /// Denying by default means an implementation that does not override this grants no write
    /// access.
    /// </summary>
    bool HasWriteRight(Right right) => false;

    Task ShowPrintPreviewAsync() => Task.CompletedTask;

    Task SaveAccompanyLetterAsync(AccompanyLetterEntity letter) => Task.CompletedTask;

    void ShowHelp(HelpChapters chapter)
    {
    }

    Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());
}
