/*
 * Describes one budget revision for reports: revision number, XmlProjectName and ProjectName,
 * creation time, company, and the budgets added, changed and expired in it.
 */
using System;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class RevisionReport
    {
        public int RevisionNr { get; set; }

        public string XmlProjectName { get; set; }

        public DateTime Created { get; set; }

        public string ProjectName { get; set; }

        public Company Company { get; set; }

        public List<Budget> AddedBudgets { get; set; }

        public List<Budget> ChangedBudgets { get; set; }

        public List<Budget> ExpiredBudgets { get; set; }
    }
}
