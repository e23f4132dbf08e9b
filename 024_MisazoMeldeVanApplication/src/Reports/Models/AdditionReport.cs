/*
 * Gathers everything one addition report needs: the addition, its project, company, budgets and
 * calculations, and switches for which sections to print. The customer block comes from the
 * addition's invoice address when one is given, otherwise from the project's customer fields. Both
 * paths add an "Att:" line only when a contact person is present.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class AdditionReport
    {
        public User User { get; set; }
        public List<Addition> Additions { get; set; }
        public Project Project { get; set; }
        public Company Company { get; set; }
        public List<Budget> Budgets { get; set; }
        public List<Calculation> Calculations { get; set; }
        public string CustomerFromProject { get; set; }
        public string CustomerFromAddition { get; set; }
        /// <summary>
        /// Addition starts as an empty instance, so the customer properties can read InvoiceAddress
        /// without a null check on Addition.
        /// </summary>
        public Addition Addition { get; set; } = new Addition();

        /// <summary>
        /// Only the first line of the invoice address is used as the name; for "Acme\nMain St 1"
        /// the result is "Acme". Project must be set when the address is blank.
        /// </summary>
        public string CustomerName =>
            string.IsNullOrWhiteSpace(Addition.InvoiceAddress)
                ? Project.CustomerName
                : new StringReader(Addition.InvoiceAddress).ReadLine();

        /// <summary>
        /// The contact line is separated by a blank line, which comes from two line breaks; an
        /// empty contact person adds nothing.
        /// </summary>
        public string CustomerInfo => string.IsNullOrWhiteSpace(Addition.InvoiceAddress)
            ? $"{Project.CustomerName}{Environment.NewLine}{Project.CustomerAddress}{Environment.NewLine}{Project.CustomerZipAndPlace}" +
              (string.IsNullOrEmpty(Project.CustomerContactPerson) ? "" : Environment.NewLine + Environment.NewLine + "Att: " + Project.CustomerContactPerson)
            : Addition.InvoiceAddress + (string.IsNullOrEmpty(Addition.CustomerContactPerson) ? "" : Environment.NewLine + Environment.NewLine + "Att: " + Addition.CustomerContactPerson)
            ;

        /// <summary>
        /// PrintName decides whether the title is "number / name" or the number alone.
        /// </summary>
        public string Name => PrintName ? Addition.Number+" / "+Addition.Name : Addition.Number;

        public bool Deviation { get; set; }
        public bool Specification { get; set; }
        public bool Response { get; set; }
        public bool Posts { get; set; }
        public bool Prices { get; set; }
        public bool AddSpace { get; set; }
        public bool PrintName { get; set; }
    }
}
