using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Addition.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Addition.Command;

public record TransferRelations(Guid ExpiredAdditionId, Guid CurrentAdditionId) : IRequest<TransferRelationsResult>;
