/*
 * Names what a budget is tied to as a byte. Invoice, ProductionPlan, Measurements and Tender (1 to
 * 4) are localized through Resources keys.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums
{
    [DefaultValue(None)]
    public enum BudgetRelation : byte
    {
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.BudgetRelation_Invoice))]
        Invoice = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.BudgetRelation_ProductionPlan))]
        ProductionPlan = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.BudgetRelation_Measurements))]
        Measurements = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.BudgetRelation_Tender))]
        Tender = 4,
        /// <summary>
        /// Measurement is an alias of Measurements (3). SamePlan takes 6, leaving 5 unused.
        /// </summary>
        Measurement = Measurements,
        SamePlan = 6
    }
}
