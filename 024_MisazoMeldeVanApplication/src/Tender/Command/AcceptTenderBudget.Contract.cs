using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record AcceptTenderBudget(List<TenderBudget> TenderBudgets, bool WithPostUpdate) : IRequest;
