/*
 * MediatR request carrying an addition and its project id, answered with an AdditionReport.
 */
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Interfaces;
using System;

namespace Misazo.MeldeVan.Application.Reports.Query
{
    public record GetAdditionCalculationsReport(IReadonlyAddition Addition, Guid ProjectId) : IRequest<AdditionReport>;
}
