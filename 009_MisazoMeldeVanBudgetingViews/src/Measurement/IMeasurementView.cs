/*
 * Defines the measurement view contract, a factory delegate that builds its presenter from a
 * project id and an optional addition id, and an enum choosing load scope.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement
{
    public delegate IPresenter<IMeasurementView> MeasurementFactory(
        Guid projectId, Guid? additionId);

    public interface IMeasurementView :
        IViewWithCommand<IMeasurementViewCommand>
    {
        Task SetAdditionAsync(Addition addition);

        /// <summary>
        /// Callers that pass no argument get LoadType.All.
        /// </summary>
        Task LoadDataAsync(LoadType loadType = LoadType.All);
    }

    public enum LoadType
    {
        All,
        Budgets
    }
}
