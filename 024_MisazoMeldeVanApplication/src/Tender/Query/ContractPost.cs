/*
 * Carries a tender's id, name, number and customer name, plus an AllPosts flag, as a plain
 * settable data object.
 */
using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

public class ContractPost
{
    public Guid TenderId { get; set; }
    public string? TenderName { get; set; }
    public string? TenderNr { get; set; }
    public string? CustomerName { get; set; }
    public bool AllPosts { get; set; }
} // ContractPost
