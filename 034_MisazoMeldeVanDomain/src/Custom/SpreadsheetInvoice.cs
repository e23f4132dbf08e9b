/*
 * Adds an expando view of the JSON properties and validity checks over the invalid property names
 * to the partial spreadsheet invoice.
 */
using System.Dynamic;
using System.Linq;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;

namespace Misazo.MeldeVan.Domain.Custom
{
    public partial class SpreadsheetInvoice : IJsonProperties
    {
        public ExpandoObject DynamicProperties => this.GetDynamicProperties();

        public bool Valid => InvalidProperties.Count == 0;

        /// <summary>
        /// True when at least one invalid name is outside _mainValidationProperties; invalid {A, B}
        /// minus main {A} leaves {B}, so true, and Valid is then false as well.
        /// </summary>
        public bool HasMinorErrors => InvalidProperties.Except(_mainValidationProperties).Any();
    }
}
