/*
 * Worker address data for reports, with two derived strings.
 */
using System.Text.RegularExpressions;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Worker
    {
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        /// <summary>
        /// FullName collapses inner whitespace. ZipAndPlace only trims the ends, so a null Zip with
        /// Place "X" gives "X".
        /// </summary>
        public string FullName => Regex.Replace(Firstname + ' ' + Lastname, @"\s+", " ").Trim();
        public string Zip { get; set; }
        public string Place { get; set; }
        public string Address { get; set; }
        public string ZipAndPlace => (Zip + ' ' + Place).Trim();
    }
}
