using Microsoft.EntityFrameworkCore;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

public class TenderPriceRequest
{
    public Guid ProjectId { get; set; }
    public Guid TenderId { get; set; }
    public Guid? AdditionId { get; set; }
    public string? TenderName { get; set; }
    public int TenderNr { get; set; }
    /// <summary>
    /// The number always shows first, and Trim drops the trailing space when the name is null, so 3
    /// with no name gives "3".
    /// </summary>
    public string Name => (TenderNr + " " + TenderName).Trim();
    public string? OrderNr { get; set; }
    public string? ProjectNr { get; set; }
    public string? ProjectName { get; set; }
} // TenderPriceRequest

public record GetTenderPriceRequests(
    Guid IncomingInvoiceId,
    bool IncludeFromItems
) : IRequest<List<TenderPriceRequest>>;
