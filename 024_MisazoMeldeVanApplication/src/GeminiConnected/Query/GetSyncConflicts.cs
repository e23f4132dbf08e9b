/*
 * Defines the MediatR request that asks for the sync conflicts of one local project, identified by
 * its id.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public record GetSyncConflicts(Guid ProjectId) : IRequest<List<Conflict>>;
