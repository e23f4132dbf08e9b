/*
 * Holds one address entry of a customer: customer id, a specifier and the address data.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class CustomerSpecialityContact
    {
        public Guid CustomerId { get; set; }

        public string AddressSpecifier { get; set; }

        public string AddressData { get; set; }
    }
}
