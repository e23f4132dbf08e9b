/*
 * Exposes a budget import row's dynamic properties and marks it valid only while its set of
 * invalid property names is empty.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Localization;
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
            // Starting empty makes a new item valid.
            InvalidProperties = new HashSet<string>();
        }
    }
}
