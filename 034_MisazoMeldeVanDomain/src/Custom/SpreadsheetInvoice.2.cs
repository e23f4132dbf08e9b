/*
 * Exposes a spreadsheet invoice's dynamic properties and grades its invalid property names into
 * overall validity and minor errors.
 */
using JsonFlatten;
using Newtonsoft.Json.Linq;
using System.Dynamic;
using System.Linq;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Shared;

namespace Misazo.MeldeVan.Domain.Custom
{
    public partial class SpreadsheetInvoice : IJsonProperties
    {
        public ExpandoObject DynamicProperties => this.GetDynamicProperties();

        public bool Valid => InvalidProperties.Count == 0;
        /// <summary>
        /// For example, invalid {A,B} with main {A} gives true, but invalid {A} alone gives false.
        /// </summary>
        public bool HasMinorErrors => InvalidProperties.Except(_mainValidationProperties).Any();
    }
}
