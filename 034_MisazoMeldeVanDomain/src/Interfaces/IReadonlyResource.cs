/*
 * Describes a priced resource in a resource group: names and article numbers, unit cost with VAT
 * rate and markup, optional project, customer and parent links, and audit fields. Every member has
 * a setter as well as a getter.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface IReadonlyResource
    {
        Guid Id { get; set; }

        Guid ResourceGroupId { get; set; }

        string Name { get; set; }

        string ShortName { get; set; }

        /// <summary>
        /// UnitCostChangedDate and UnitCostChangedByUserId further down are nullable, so a resource
        /// can carry a unit cost with no recorded change.
        /// </summary>
        decimal UnitCost { get; set; }

        ResourceType ResourceType { get; set; }

        decimal VatRate { get; set; }

        decimal MarkupPercent { get; set; }

        DateTime Modified { get; set; }

        DateTime? LastUsedDate { get; set; }

        string Notes { get; set; }

        Guid? ProjectId { get; set; }

        Guid? CustomerId { get; set; }

        DateTime Created { get; set; }

        Guid? ParentId { get; set; }

        Guid? ModifiedByUserId { get; set; }

        Guid? CreatedByUserId { get; set; }

        bool IsActive { get; set; }

        string ArticleNr { get; set; }

        string NobbNr { get; set; }

        string JsonProperties { get; set; }

        string UnitName { get; set; }

        DateTime? UnitCostChangedDate { get; set; }

        string ProductionCode { get; set; }

        string PriceRequest { get; set; }

        bool IsCalculated { get; set; }

        bool IsFavorite { get; set; }

        Guid? UnitCostChangedByUserId { get; set; }
    }
}
