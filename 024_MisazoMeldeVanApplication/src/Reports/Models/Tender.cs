/*
 * Header data of one tender for reports: type, name and sequence number, offer and delivery
 * deadlines, delivery address, rich-text description, the worker's name and contacts, and an
 * addition name.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Tender
    {
        public TenderType TenderType { get; set; }

        public string Name { get; set; }

        public int SequenceNr { get; set; }

        public DateTime? OfferDeadline { get; set; }

        public DateTime? DeliveryDeadline { get; set; }

        public string DeliveryAddress { get; set; }

        public string Zip { get; set; }

        public string Place { get; set; }

        public string DescriptionRtf { get; set; }

        /// <summary>
        /// Trim removes the joining space when Zip or Place is missing.
        /// </summary>
        public string ZipAndPlace => (Zip + " " + Place).Trim();

        public string WorkerEmail { get; set; }

        public string WorkerPhone { get; set; }

        public string WorkerName { get; set; }

        public string AdditionName { get; set; }
    }
}
