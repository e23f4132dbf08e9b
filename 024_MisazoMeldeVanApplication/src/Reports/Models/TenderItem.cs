/*
 * One tender line, marked as a post or not by IsPost, with requested quantity and unit, offered
 * unit and post costs, chapter path, addition id, optional and alternative flags, and a linked
 * Budget. It implements the budget and sequence-number comparison interfaces. SequenceNr1 and
 * SequenceNr2 are strings, unlike the int Nr.
 */
using System;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class TenderItem : IBudgetComparable, ISequenceNrComparable
    {
        public Guid Id { get; set; }

        public int Nr { get; set; }

        public bool IsPost { get; set; }

        public string PostNr { get; set; }

        public string WorkCode { get; set; }

        public string DescriptionRtf { get; set; }

        public string DescriptionPlain { get; set; }

        public string PriceInfoQuantities { get; set; }

        public string RequestedUnitName { get; set; }

        public decimal RequestedQuantity { get; set; }

        public decimal OfferUnitCost { get; set; }

        public decimal OfferPostCost { get; set; }

        public string ChapterPath { get; set; }

        public Guid? AdditionId { get; set; }

        public string SequenceNr1 { get; set; }

        public string SequenceNr2 { get; set; }

        public bool IsOptional { get; set; }

        public bool IsAlternative { get; set; }

        public Budget Budget { get; set; }
    }
}
