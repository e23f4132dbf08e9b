using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Xml
{
    /// <summary>
    /// Parameters a project keeps in its JSON properties.
    /// </summary>
    public enum ProjectParamKey
    {
        OrderFrom
    }

    /// <summary>
    /// Lookups and file handling that the 2012 and 2023 exporters share.
    /// </summary>
    public abstract partial class Export
    {
        protected readonly TeksterService _teksterService = new();

        /// <summary>
        /// The client of the export: the addition's customer when the addition has one, else the project's.
        /// </summary>
        protected async Task<Customer> GetClientCompanyAsync(Guid projectId, Guid? additionId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            var customerId = await ctx.Addition.Where(c => c.Id == additionId).Select(c => c.CustomerId).FirstOrDefaultAsync().ConfigureAwait(false)
                             ?? await ctx.Project.Where(c => c.Id == projectId).Select(c => c.CustomerId).FirstOrDefaultAsync().ConfigureAwait(false);
            return await ctx.Customer.FirstOrDefaultAsync(c => c.Id == customerId).ConfigureAwait(false);
        }

        /// <summary>
        /// The company the posts are exported for when no subcontractor is given: the client.
        /// </summary>
        protected async Task<Guid?> GetSelectedCompanyIdAsync(Guid projectId, Guid? additionId, ProjectType projectType)
        {
            return (await GetClientCompanyAsync(projectId, additionId).ConfigureAwait(false))?.Id;
        }

        /// <summary>
        /// The posts of the project or addition; when the company is a subcontractor, only those in its tender.
        /// </summary>
        protected async Task<List<Budget>> GetBudgetsAsync(Guid projectId, Guid? companyId, Guid? additionId, ProjectType projectType)
        {
            bool isSubcontractor;
            await using (var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false))
            {
                isSubcontractor = await ctx.Subcontractor.AnyAsync(c => c.Id == companyId).ConfigureAwait(false);
            }

            return await GetBudgetsAsync(projectId, additionId, isSubcontractor ? companyId : null, false, false, null).ConfigureAwait(false);
        }

        /// <summary>
        /// The first post of the XML project among the posts GetBudgetsAsync gives; null when it has none.
        /// </summary>
        protected async Task<Budget> GetBudgetByXmlProjectIdAsync(Guid projectId, Guid? companyId, ProjectType projectType, Guid? additionId, string xmlProjectId, bool withDescription)
        {
            var budgets = await GetBudgetsAsync(projectId, companyId, additionId, projectType).ConfigureAwait(false);
            return budgets.FirstOrDefault(c => c.XmlProjectId == xmlProjectId);
        }

        /// <summary>
        /// A date the project keeps under the key in its JSON properties; null when it has none.
        /// </summary>
        protected async Task<DateTime?> GetProjectParamDateTimeAsync(Guid projectId, ProjectParamKey key)
        {
            var project = await GetProjectAsync(projectId).ConfigureAwait(false);
            return project?.DynamicProperties is IDictionary<string, object> values
                   && values.TryGetValue(key.ToString(), out var value)
                   && DateTime.TryParse(value?.ToString(), out var date)
                ? date
                : null;
        }

        /// <summary>
        /// The NS 3420 version of each XML project of the projects, from their newest revisions.
        /// </summary>
        protected async Task<Dictionary<string, Ns3420Version>> GetNs3420BudgetVersionsAsync(Guid[] projectIds, ProjectType[] projectTypes, Guid? companyId)
        {
            var result = new Dictionary<string, Ns3420Version>();
            foreach (var projectId in projectIds)
            {
                foreach (var (xmlProjectId, version) in await GetStandardVersionsAsync(projectId).ConfigureAwait(false))
                {
                    result[xmlProjectId] = version;
                }
            }

            return result;
        }

        /// <summary>
        /// The code an export file is named by: the project number, or the name when it has none.
        /// </summary>
        protected static string GetProjectCode(ProjectType projectType, Project project, Guid companyId, Guid? additionId = null)
        {
            return string.IsNullOrEmpty(project.Number) ? project.Name : project.Number;
        }

        /// <summary>
        /// Writes each result's content to the export path: to the path itself when it names an .xml file, else
        /// into the folder under the result's name. The results then carry the written file names.
        /// </summary>
        protected static XmlExportResult[] WriteFiles(List<XmlExportResult> results, string path)
        {
            foreach (var result in results)
            {
                result.FileName = path.EndsWith(XmlExtension, StringComparison.OrdinalIgnoreCase)
                    ? path
                    : Path.Combine(path, ClearInvalidFileChars(result.Name + result.Format)).ToUniqueFileName();
                Directory.CreateDirectory(Path.GetDirectoryName(result.FileName)!);
                File.WriteAllBytes(result.FileName, result.Buffer);
            }

            return results.ToArray();
        }

        /// <summary>
        /// Texts the exporters write.
        /// </summary>
        protected class TeksterService
        {
            /// <summary>
            /// The project name the XML file carries.
            /// </summary>
            public string XmlName(ProjectType projectType, string projectName) => projectName;
        }
    }
}
