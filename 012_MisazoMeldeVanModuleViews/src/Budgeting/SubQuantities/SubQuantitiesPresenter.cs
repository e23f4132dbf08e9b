/*
 * Sets up the sub-quantities view. The view gets a budget calculator built from the project, and a
 * command object built from three delegates. Saving a budget sends a SaveBudget request through
 * the mediator. Price-info quantity lists are turned into JSON and back through the injected
 * serializer. The interface's default bodies finish at once, give an empty string or give an empty
 * list, so a command that overrides nothing does no work.
 */
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Json;
using MediatR;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;

[DelegatingContractImplementation]
public interface ISubQuantitiesViewCommand : ICommand
{
    Task SaveBudgetAsync(Budget budget) => Task.CompletedTask;
    string SerializePriceInfoQuantity(List<PriceInfoQuantity> priceInfoQuantities) => string.Empty;
    List<PriceInfoQuantity> DeserializePriceInfoQuantity(string json) => [];
}

public class SubQuantitiesPresenter : Presenter<ISubQuantitiesView>
{
    private readonly IJsonSerializer _jsonSerializer;

    public SubQuantitiesPresenter(ISubQuantitiesView view, ISender mediator, IReadonlyProject project, IJsonSerializer jsonSerializer) : base(view)
    {
        _jsonSerializer = jsonSerializer;
        View.Calculator = new BudgetCalculator(project);

        // The delegates capture the mediator and this presenter, so the command forwards to them
        // for as long as the view holds it. The save lambda hands back whatever task mediator.Send
        // returns.
        View.WithCommand(new SubQuantitiesViewCommand(
            b => mediator.Send(new SaveBudget(b)), 
            SerializePriceInfoQuantity, 
            DeserializePriceInfoQuantity)
        );
    }

    private string SerializePriceInfoQuantity(List<PriceInfoQuantity> priceInfoQuantities)
    {
        return _jsonSerializer.Serialize(priceInfoQuantities);
    }

    private List<PriceInfoQuantity> DeserializePriceInfoQuantity(string json)
    {
        // TryDeserialize yields a success flag plus a result. Any failed parse turns into an empty
        // list, so callers get a list back instead of an exception.
        _jsonSerializer.TryDeserialize<List<PriceInfoQuantity>>(json)
            .Deconstruct(out var success, out var result);

        if (!success) return [];
        return result!;
    }
}
