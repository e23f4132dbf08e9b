using System;
using System.Collections.Generic;
using MediatR;

namespace Misazo.MeldeVan.Application.Addition.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Requests a project's budgets as a list.
/// </summary>
public record GetBudgets(Guid ProjectId) : IRequest<List<Budget>>;
