/*
 * Describes one contact person of a customer. Identity and position are init-only and fixed once
 * built, while Phone and Email stay settable.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class CustomerContactPerson
    {
        public Guid CustomerId { get; init; }

        public string Firstname { get; init; }

        public string Lastname { get; init; }

        /// <summary>
        /// Null Firstname and Lastname give an empty string.
        /// </summary>
        public string Name => (Firstname + " " + Lastname).Trim();

        public string Position { get; init; }

        public string Phone { get; set; }

        public string Email { get; set; }
    }
}
