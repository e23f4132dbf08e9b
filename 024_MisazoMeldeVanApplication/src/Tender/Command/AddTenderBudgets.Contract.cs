using System.Linq;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Tender.Command;

using Misazo.MeldeVan.Domain.Entities;

public record AddTenderBudgets(
    Resource[] Resources,
    Domain.Entities.Tender Tender) : IRequest;
