/*
 * Defines the machine list report, with company, a print-date flag and machines, and the machine
 * row with code, name, unit cost and resource name.
 */
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class MachineReport
    {
        public Company Company { get; set; }

        public bool PrintDate { get; set; }

        public List<Machine> Machines { get; set; }
    }

    public class Machine
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public decimal UnitCost { get; set; }

        public string ResourceName { get; set; }
    }
}
