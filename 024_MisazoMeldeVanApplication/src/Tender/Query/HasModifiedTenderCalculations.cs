using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Query;
/// <summary>
/// Takes a tender id and answers with a bool.
/// </summary>
public record HasModifiedTenderCalculations(Guid TenderId) : IRequest<bool>;
