/*
 * Declares a MediatR request that carries a worker to save and returns no result.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

public record SaveWorker(Worker Worker) : IRequest;
