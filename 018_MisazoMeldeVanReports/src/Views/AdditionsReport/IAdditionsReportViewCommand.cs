/*
 * Contract for what the additions report dialog asks of its owner: setup when the view is ready
 * and showing the print preview.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.AdditionsReport
{
    [DelegatingContractImplementation]
    public interface IAdditionsReportViewCommand : ICommand
    {
        /// <summary>
        /// Both members default to a completed task.
        /// </summary>
        Task ViewReadyAsync() => Task.CompletedTask;
        Task ShowPrintPreviewAsync() => Task.CompletedTask;
    }
}
