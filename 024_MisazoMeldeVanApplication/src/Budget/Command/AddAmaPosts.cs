/*
 * MediatR request with no response value, carrying work code keys, a project and an optional
 * addition.
 */
using System;
using MediatR;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record AddAmaPosts(Guid[] WorkCodeKeys, Guid ProjectId, Guid? AdditionId) : IRequest;
