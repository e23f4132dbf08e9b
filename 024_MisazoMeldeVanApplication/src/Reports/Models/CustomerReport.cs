/*
 * Pairs a company, created empty so it is not null on construction, with the customers listed.
 */
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class CustomerReport
    {
        public Company Company { get; set; } = new Company();

        public List<Customer> Customers { get; set; }
    }
}
