/*
 * Statistic row for one resource within a resource group, with quantity, unit cost, cost, price
 * and a linked Budget. ContributionMargin is price minus cost: 800 minus 650 gives 150.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class ResourceStat
    {
        public string ResourceGroupName { get; set; }

        public Guid ResourceGroupId { get; set; }

        public string ResourceName { get; set; }

        public Guid ResourceId { get; set; }

        public string UnitName { get; set; }

        public decimal UnitCost { get; set; }

        public decimal Quantity { get; set; }

        public decimal Cost { get; set; }
        
        public decimal Price{ get; set; }
        
        public decimal ContributionMargin => Price - Cost;
        
        public Budget Budget { get; set; }
    }
}
