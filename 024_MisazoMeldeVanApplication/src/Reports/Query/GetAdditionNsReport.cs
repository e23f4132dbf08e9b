/*
 * MediatR request that carries an addition, its project, four boolean flags and an optional user
 * ID, and is answered with an AdditionReport.
 */
using System;
using MediatR;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query;

/// <summary>
/// UserId is nullable, so the request can be sent without a user.
/// </summary>
public record GetAdditionNsReport(IReadonlyAddition Addition, Guid ProjectId, bool Deviation, bool Specification,
    bool Response, bool Posts, Guid? UserId) : IRequest<AdditionReport>;
