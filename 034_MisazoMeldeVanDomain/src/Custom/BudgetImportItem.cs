/*
 * Extends the partial budget import item with an expando view of its JSON properties and a
 * validity flag based on its set of invalid property names.
 */
using System.Collections.Generic;
using System.Dynamic;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;

namespace Misazo.MeldeVan.Domain.Custom
{
    public partial class BudgetImportItem : IJsonProperties
    {
        public ExpandoObject DynamicProperties => this.GetDynamicProperties();

        public bool Valid => InvalidProperties.Count == 0;

        public BudgetImportItem()
        {
            // Starting with an empty set means Valid is true until a property name is added, and
            // Valid never reads a null set.
            InvalidProperties = new HashSet<string>();
        }
    }
}
