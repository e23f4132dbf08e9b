/*
 * Carries the issuing company's name, contact data, address, registry number, logo and footer
 * images, and logo alignment, for use on report headers.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Company
    {
        public string Name { get; set; }

        public byte[] Logo { get; set; }

        public byte[] Footer { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string Url { get; set; }

        public string Address { get; set; }

        public string Zip { get; set; }

        public string Place { get; set; }

        public string RegistryNumber { get; set; }

        public LogoAlignment LogoAlignment { get; set; }

        /// <summary>
        /// Trim drops the joining space when Zip or Place is empty or null, so a null Zip leaves
        /// only the place.
        /// </summary>
        public string ZipAndPlace => (Zip + " " + Place).Trim();
    }
}
