/*
 * Declares the measurement report request as an immutable record: a required project id plus
 * init-only filter and print options that callers set with an object initializer.
 */
using MediatR;

using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record GetMeasurementReport(Guid ProjectId) : IRequest<MeasurementReport>
{
    public bool PrintOnlyFirstRow { get; init; }

    public Guid? AdditionId { get; init; }

    public Guid? OutgoingInvoiceId { get; init; }

    /// <summary>
    /// Statuses, BudgetKeys and ChapterKeys have no initializer, so they stay null unless the
    /// caller sets them. The bool options default to false.
    /// </summary>
    public MeasurementStatus[] Statuses { get; init; }

    public bool PrintRegular { get; init; }

    public bool PrintClosing { get; init; }

    public bool PrintNotInvoiced { get; init; }

    /// <summary>
    /// Null means no date was supplied for that bound.
    /// </summary>
    public DateTime? DateFrom { get; init; }

    public DateTime? DateTo { get; init; }

    public Guid[] BudgetKeys { get; init; }

    public Guid[] ChapterKeys { get; init; }

    public bool DescriptionRtf { get; init; }

    public bool InternalNotes { get; init; }

    public bool ObjectName { get; init; }

    public bool CalculateQuantities { get; init; }

    public bool WithPictures { get; init; }

    public bool PrintDocumentList { get; init; }

    public bool PrintDocuments { get; init; }

    public bool PrintClosingAllDocuments { get; init; }

    public bool SkipRelated { get; init; }
}
