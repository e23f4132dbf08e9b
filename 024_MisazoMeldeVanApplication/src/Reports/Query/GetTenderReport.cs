/*
 * Carries the subcontractor, tender, project and flags for building a tender report; the init-only
 * options default to false and RevisionKeys to null when left unset.
 */
using System;
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetTenderReport(IReadonlySubcontractor Subcontractor, Tender Tender, Guid ProjectId, bool CurrentOrder) : IRequest<TenderReport>
{
    public bool IncludePerson { get; init; }

    public bool OnlyOffered { get; init; }

    public bool Offers { get; init; }

    public bool EmptyOffers { get; init; }

    public Guid[]? RevisionKeys { get; init; }
}
