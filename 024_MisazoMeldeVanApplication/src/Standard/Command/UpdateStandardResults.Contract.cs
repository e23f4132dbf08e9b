using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Command;

/// <summary>
/// UninstallStandard request command
/// </summary>
/// <param name="StandardId"></param>
public record UninstallStandard(Guid StandardId) : IRequest;
