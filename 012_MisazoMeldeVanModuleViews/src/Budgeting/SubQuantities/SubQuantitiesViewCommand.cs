/*
 * Implements the command by forwarding each call to a delegate passed to the constructor. Any
 * delegate that is omitted falls back to the nested DefaultImplementation, which has no members of
 * its own and uses the interface's default bodies.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities
{
    public class SubQuantitiesViewCommand : ISubQuantitiesViewCommand
    {
        /// <summary>
        /// Created in a field initializer, so it exists before the constructor binds the fallbacks.
        /// </summary>
        private readonly ISubQuantitiesViewCommand _impl = new DefaultImplementation();
        private readonly Func<Budget, Task> _saveBudgetAsync;
        private readonly Func<List<PriceInfoQuantity>, string> _serializePriceInfoQuantity;
        private readonly Func<string, List<PriceInfoQuantity>> _deserializePriceInfoQuantity;

        public SubQuantitiesViewCommand(
            Func<Budget, Task> saveBudgetAsync = null,
            Func<List<PriceInfoQuantity>, string> serializePriceInfoQuantity = null, 
            Func<string, List<PriceInfoQuantity>> deserializePriceInfoQuantity = null)
        {
            // Each null argument falls back on its own. Passing only saveBudgetAsync keeps the
            // default serialize and deserialize.
            _saveBudgetAsync = saveBudgetAsync ?? _impl.SaveBudgetAsync;
            _serializePriceInfoQuantity = serializePriceInfoQuantity ?? _impl.SerializePriceInfoQuantity;
            _deserializePriceInfoQuantity = deserializePriceInfoQuantity ?? _impl.DeserializePriceInfoQuantity;
        }

        public Task SaveBudgetAsync(Budget budget)
        {
            return _saveBudgetAsync(budget);
        }

        public string SerializePriceInfoQuantity(List<PriceInfoQuantity> priceInfoQuantities)
        {
            return _serializePriceInfoQuantity(priceInfoQuantities);
        }

        public List<PriceInfoQuantity> DeserializePriceInfoQuantity(string json)
        {
            return _deserializePriceInfoQuantity(json);
        }

        /// <summary>
        /// Empty on purpose; every call resolves to the interface's default member bodies.
        /// </summary>
        private class DefaultImplementation : ISubQuantitiesViewCommand
        {
        }
    }
}
