/*
 * Extends ProjectMeta with report due dates. ShouldSerializeReportDueDates uses Any() and returns
 * false when the collection is null or empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common;

namespace Misazo.MeldeVan.Connected.Projects.Models
{
    public class Project : ProjectMeta
    {
        /// <summary>
        /// CompareIgnore also marks this collection, like several fields inherited from
        /// ProjectMeta.
        /// </summary>
        [CompareIgnore]
        [JsonPropertyName("reportDueDates")]
        public ICollection<ReportDueDate> ReportDueDates { get; set; } = new List<ReportDueDate>();

        public bool ShouldSerializeReportDueDates()
        {
            return ReportDueDates != null && ReportDueDates.Any();
        }
    }
}
