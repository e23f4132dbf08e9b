/*
 * Contract for a workers view. The presenter reads and writes workers with their addresses,
 * additional costs, additional fee codes and time-registration settings, and it reads
 * CurrentWorker.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.Workers
{
    public interface IWorkersView : IViewWithCommand<IWorkersViewCommand>
    {
        List<Misazo.MeldeVan.Domain.Entities.Worker> Workers { get; set; }

        Misazo.MeldeVan.Domain.Entities.Worker CurrentWorker { get; }

        List<WorkerAddress> WorkerAddresses { get; set; }

        List<WorkerAdditionalCost> WorkerAdditionalCosts { get; set; }

        List<WorkerAdditionalFeeCode> WorkerAdditionalFeeCodes { get; set; }

        /// <summary>
        /// Resources and FeeCodes are write-only inputs, so the view cannot hand them back.
        /// </summary>
        List<Resource> Resources { set; }

        List<FeeCode> FeeCodes { set; }

        TimeRegistrationSettings TimeRegistrationSettings { get; set; }

        void ShowWarning(string msg, string title = null);

        /// <summary>
        /// OnAsyncWorkersModified wraps this event into an async subscription.
        /// </summary>
        event EventHandler WorkersModified;
    }

    public delegate IPresenter<IWorkersView> WorkersFactory();
}
