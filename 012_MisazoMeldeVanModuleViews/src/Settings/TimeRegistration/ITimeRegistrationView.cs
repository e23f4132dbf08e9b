/*
 * Defines a time registration settings view with one read-write settings object and two separate
 * read-write fee code lists, one for workers and one for machines.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.TimeRegistration;

/// <summary>
/// Interface for a view. 
/// </summary>
public interface ITimeRegistrationView : IViewWithCommand<ITimeRegistrationViewCommand>
{
    TimeRegistrationSettings Settings          { get; set; }
    List<Domain.Entities.FeeCode>  WorkerFeeCodes   { get; set; }
    List<Domain.Entities.FeeCode>  MachineFeeCodes  { get; set; }
}

public delegate IPresenter<ITimeRegistrationView> TimeRegistrationFactory();
