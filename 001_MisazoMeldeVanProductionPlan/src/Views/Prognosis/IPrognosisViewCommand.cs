/*
 * Defines the command contract through which a prognosis view asks for its prognoses to be
 * printed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.ProductionPlan.Views.Prognosis
{
    [DelegatingContractImplementation]
    public partial interface IPrognosisViewCommand : ICommand
    {
        /// <summary>
        /// The default body does nothing and completes at once, so implementations may leave it
        /// out.
        /// </summary>
        Task PrintPrognosisAsync(List<ProductionPlanPrognosis> prognoses, bool contract, bool addition) { return Task.CompletedTask; }
    }
}
