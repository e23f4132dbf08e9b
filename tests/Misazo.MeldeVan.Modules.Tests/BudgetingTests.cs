using System.Reflection;
using System.Runtime.CompilerServices;
using MediatR;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Data.Tests;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The measurement objects list of the measurement tab (MeasurementObjectManagerPresenter): listed
/// per project by name, renamed, and deleted only while no measurement item uses them.
/// </summary>
public sealed class BudgetingTests : IDisposable
{
    private readonly ModuleDb _db = new();

    public void Dispose() => _db.Dispose();

    [Fact]
    public async Task MeasurementObjects_AreRenamedAndDeletedOnlyWhenUnused()
    {
        var project = new Project { Id = Guid.NewGuid(), Name = "Project", Number = "P1" };
        var budget = new Budget { Id = Guid.NewGuid(), ProjectId = project.Id };
        var used = new MeasurementObject { Id = Guid.NewGuid(), ProjectId = project.Id, Name = "Bridge" };
        var unused = new MeasurementObject { Id = Guid.NewGuid(), ProjectId = project.Id, Name = "Axis 1" };
        await _db.AddAsync(project, budget, used, unused,
            new MeasurementItem { Id = Guid.NewGuid(), BudgetId = budget.Id, MeasurementObjectId = used.Id, Quantity = 2 });

        await using var db = _db.NewContext();
        await new ChangeMeasurementObjectNameHandler(db).Handle(new ChangeMeasurementObjectName(unused.Id, "Culvert"), default);
        var names = (await new GetMeasurementObjectsHandler(db).Handle(new GetMeasurementObjects(project.Id), default)).Select(o => o.Name);
        Assert.Equal(new[] { "Bridge", "Culvert" }, names);

        // The presenter reports false to the grid, which keeps the row of an object still in use.
        Assert.False(await new DeleteMeasurementObjectHandler(db).Handle(new DeleteMeasurementObject(used.Id), default));
        Assert.True(await new DeleteMeasurementObjectHandler(db).Handle(new DeleteMeasurementObject(unused.Id), default));
    }

    /// <summary>
    /// The subcontracting tab's "remove from budget" (SubcontractorPresenter.RemovePriceRequestAsync
    /// through the view's command): a proposal priced into a cost-locked post is not cancelled, and
    /// the result is the one the view answers with its "deleting not allowed" message. The presenter's
    /// constructor needs its WinForms view, so it is made without it and given the mediator it keeps.
    /// </summary>
    [Fact]
    public async Task CostLockedProposalCancel_ReturnsTheResultTheViewReports()
    {
        var project = new Project { Id = Guid.NewGuid(), Name = "Project", Number = "P1" };
        var tender = new Tender { Id = Guid.NewGuid(), ProjectId = project.Id, TenderType = TenderType.Subcontractor };
        var group = new ResourceGroup { Id = Guid.NewGuid() };
        var resource = new Resource { Id = Guid.NewGuid(), ResourceGroupId = group.Id };
        var budget = new Budget { Id = Guid.NewGuid(), ProjectId = project.Id, IsCostLocked = true };
        var calculation = new Calculation { Id = Guid.NewGuid(), BudgetId = budget.Id, ResourceId = resource.Id };
        await _db.AddAsync(project, tender, group, resource, budget, calculation,
            new TenderCalculationRelation { Id = Guid.NewGuid(), TenderId = tender.Id, CalculationId = calculation.Id });

        await using var db = _db.NewContext();
        var mediator = new ServiceCollection()
            .AddMediatR(c => c.RegisterServicesFromAssembly(typeof(CancelSubcontractorProposal).Assembly))
            .AddSingleton<IApplicationDbContext>(db)
            .BuildServiceProvider().GetRequiredService<IMediator>();
        var presenter = (SubcontractorPresenter)RuntimeHelpers.GetUninitializedObject(typeof(SubcontractorPresenter));
        typeof(SubcontractorPresenter).GetField("_mediator", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(presenter, mediator);
        ISubcontractorViewCommand command = new SubcontractorViewCommand(removePriceRequestAsync: typeof(SubcontractorPresenter)
            .GetMethod("RemovePriceRequestAsync", BindingFlags.NonPublic | BindingFlags.Instance)!
            .CreateDelegate<Func<Tender, Task<DeletingResult>>>(presenter));

        Assert.Equal(DeletingResult.Protected, await command.RemovePriceRequestAsync(tender));
        Assert.True(await db.TenderCalculationRelation.AnyAsync(c => c.TenderId == tender.Id));
    }
}

/// <summary>
/// The program's DataContext on an in-memory SQLite database (SQL Server cannot run here); rows are
/// written through the context's own Track/SaveChanges.
/// </summary>
public sealed class ModuleDb : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public ModuleDb()
    {
        _connection.Open();
        using var db = NewContext();
        db.Database.EnsureCreated();
    }

    public DataContext NewContext() => new SqliteDataContext(new DbContextOptionsBuilder<DataContext>().UseSqlite(_connection).Options);

    public async Task AddAsync(params Common.Interfaces.IObjectWithChangeTracker[] rows)
    {
        await using var db = NewContext();
        foreach (var row in rows)
        {
            row.MarkAsAdded();
            db.Track(row);
        }
        await db.SaveChangesAsync();
    }

    public void Dispose() => _connection.Dispose();
}
