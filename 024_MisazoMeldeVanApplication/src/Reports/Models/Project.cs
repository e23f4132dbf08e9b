/*
 * Project header data for reports, with customer details stored as plain text. The combined labels
 * join their parts with spaces and trim the ends.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Project
    {
        public string Name { get; set; }

        public string Number { get; set; }
        
        public string OfferNumber { get; set; }
        
        public string CustomerNumber { get; set; }

        public DateTime? OfferActualDate { get; set; }

        public Guid? CustomerId { get; set; }

        public Guid? CustomerContactPersonId { get; set; }

        /// <summary>
        /// Pairs the customer number with the project Name, not with CustomerName.
        /// </summary>
        public string CustomerNumberAndName => (CustomerNumber + " " + Name).Trim();
        
        public string OfferNumberAndName => (OfferNumber + " " + Name).Trim();
        
        /// <summary>
        /// Replacing a double space closes the gap left by one empty middle part: an empty
        /// CustomerNumber gives Number and Name separated by a single space.
        /// </summary>
        public string NumberCustomerNumberName => $"{Number} {CustomerNumber} {Name}".Replace("  ", " ").Trim();

        public string CustomerName { get; set; }

        public string CustomerAddress { get; set; }

        public string CustomerZipAndPlace { get; set; }

        public string CustomerContactPerson { get; set; }
    }
}
