/*
 * Holds a customer's address and contact data together with its contact persons. Combined text
 * fields join parts with separators and trim the ends, so missing parts leave no stray spaces at
 * either edge.
 */
using System;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Customer
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Zip { get; set; }

        public string Place { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string CustomerSpecialityName { get; set; }

        public string ZipAndPlace => (Zip + " " + Place).Trim();

        public string FullAddress => (Address + " " + ZipAndPlace).Trim();

        /// <summary>
        /// Trimming spaces and commas strips the separator when one side is empty: an empty Phone
        /// with an Email set gives just the email.
        /// </summary>
        public string PhoneEmail => (Phone + ", " + Email).Trim(' ', ',');

        public List<CustomerContactPerson> Persons { get; set; }
    }
}
