/*
 * One customer's offer on a tender item, keyed by TenderItemId and RevisionId. It records whether
 * the offer won, its unit, post and optional post costs, and the TenderItem it prices.
 */
using System;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Offer
    {
        public Guid TenderItemId { get; set; }

        public Guid RevisionId { get; set; }

        public string CustomerName { get; set; }

        public bool Winner { get; set; }

        public decimal UnitCost { get; set; }

        public decimal PostCost { get; set; }

        public decimal OptionalPostCost { get; set; }

        public TenderItem Item { get; set; }
    }
}
