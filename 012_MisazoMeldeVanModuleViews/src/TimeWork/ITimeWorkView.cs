/*
 * Defines a time work view for one project, whose id is passed to the factory. It holds time
 * works, additions, fee codes and an outgoing invoice, receives cost groups, and exposes optional
 * date bounds and filter flags.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.TimeWork;

public delegate IPresenter<ITimeWorkView> TimeWorkFactory(Guid projectId);
/// <summary>
/// Interface for a view.
/// </summary>
public interface ITimeWorkView : IViewWithCommand<ITimeWorkViewCommand>
{
    List<Domain.Entities.Timework>   Timeworks  { get; set; }
    List<Addition>          Additions   { get; set; }
    List<Domain.Entities.CostGroup> CostGroups  { set; }
    OutgoingInvoice         OutgoingInvoice { get; set; }
    /// <summary>
    /// Both bounds are nullable, so either side of the date range may be unset.
    /// </summary>
    DateTime? DateFrom { get; }
    DateTime? DateTo { get; }
    List<Domain.Entities.FeeCode> Feecodes { get; set; }
    bool ShowOnlyInvoiceAdditions { get; }
    bool IsOutgoingInvoiceView { get; set; }
    /// <summary>
    /// Returns a task, so callers can await the raising of the filter change.
    /// </summary>
    Task RaiseFilterChangedAsync();
}
