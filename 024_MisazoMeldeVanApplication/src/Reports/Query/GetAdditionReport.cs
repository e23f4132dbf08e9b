using MediatR;

using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query;

/// <summary>
/// Request for Addition report data
/// </summary>
/// <param name="Addition">Addition/Calc for which model are we dumping</param>
/// <param name="ProjectId">project guid</param>
/// <param name="Posts">Include results in report, down to calculation posts</param>
/// <param name="UserId">Currently logged user. Null if not available</param>
public record GetAdditionReport(IReadonlyAddition Addition, Guid ProjectId, bool Posts, Guid? UserId) : IRequest<AdditionReport>;
