/*
 * Reads the first row of the default project settings table and returns a copy of its fields. The
 * copy has only init setters, so callers cannot change values after the handler builds it. The
 * request implements ICacheable and carries no parameters.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Mapster;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Project.Query;

/// <summary>
/// Every property uses init, so values can be set only in an object initializer like the one in the
/// handler.
/// </summary>
public class ReadOnlyDefaultProjectSettings
{
    public decimal DepositPercent { get; init; }
    public decimal MaxDepositPercent { get; init; }
    public bool UseAdditionGroups { get; init; }
    public MeasurementStatus MeasurementStatus { get; init; }
    public AdditionType AdditionType { get; init; }
    public bool CalculateResources { get; init; }
    public decimal VatRate { get; init; }
    public bool UseRiskCovers { get; init; }
    public string DescriptionFontName { get; init; }
    public decimal DescriptionFontSize { get; init; }
}

public class GetCachedDefaultProjectSettings : IRequest<ReadOnlyDefaultProjectSettings>, ICacheable
{
    /// <summary>
    /// The key is the same constant for every instance, which matches a request that has no fields.
    /// </summary>
    public string Key => "GetCachedDefaultProjectSettings";
}

public class GetCachedDefaultProjectSettingsHandler
    : IRequestHandler<GetCachedDefaultProjectSettings, ReadOnlyDefaultProjectSettings>
{
    private readonly IApplicationDbContext _db;

    public GetCachedDefaultProjectSettingsHandler(IApplicationDbContext db)
    {
        this._db = db;
    }

    public async Task<ReadOnlyDefaultProjectSettings> Handle(
        GetCachedDefaultProjectSettings request,
        CancellationToken cancel)
    {
        // FirstAsync throws InvalidOperationException when the table is empty, whereas
        // GetDefaultProjectSettings returns null in that case. There is no OrderBy, so if several
        // rows exist the database decides which one comes first.
        var settings = await _db
            .DefaultProjectSettings
            .FirstAsync(cancel)
            .ConfigureAwait(false);

        // Fields are copied one by one, so a new setting must be added both to
        // ReadOnlyDefaultProjectSettings and to this initializer.
        return new ReadOnlyDefaultProjectSettings
        {
            DepositPercent = settings.DepositPercent,
            MaxDepositPercent = settings.MaxDepositPercent,
            UseAdditionGroups = settings.UseAdditionGroups,
            MeasurementStatus = settings.MeasurementStatus,
            AdditionType = settings.AdditionType,
            CalculateResources = settings.CalculateResources,
            VatRate = settings.VatRate,
            UseRiskCovers = settings.UseRiskCovers,
            DescriptionFontName = settings.DescriptionFontName,
            DescriptionFontSize = settings.DescriptionFontSize,
        };
    }
}
