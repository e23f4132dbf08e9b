/*
 * Contract for a machines view. Machines can be read and written, and Resources is write-only
 * input. MachinesModified is the event that OnAsyncMachinesModified turns into an async
 * subscription.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.Machines
{
    public interface IMachinesView : IViewWithCommand<IMachinesViewCommand>
    {
        List<Misazo.MeldeVan.Domain.Entities.Machine> Machines { get; set; }

        List<Resource> Resources { set; }

        void ShowWarning(string msg, string title = null);

        event EventHandler MachinesModified;
    }

    public delegate IPresenter<IMachinesView> MachinesFactory();
}
