using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Misazo.MeldeVan.Domain.Custom
{
    /// <summary>
    /// One spreadsheet row read for a budget import: a chapter row or a post row.
    /// </summary>
    public partial class BudgetImportItem
    {
        public string ChapterCode { get; set; }
        public string ChapterName { get; set; }
        public bool IsChapterPost { get; set; }
        public int SequenceNr1 { get; set; }
        public string PostNr { get; set; }
        public string Description { get; set; }
        public string DescriptionRtf { get; set; }
        public string UnitName { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public string ExternalNotes { get; set; }
        public string InternalNotes { get; set; }
        public string JsonProperties { get; set; }

        /// <summary>
        /// The row matches a budget line that already exists.
        /// </summary>
        public bool Existing { get; set; }

        [NotMapped] public bool Selected { get; set; }

        /// <summary>
        /// Names of the properties whose value could not be read.
        /// </summary>
        public HashSet<string> InvalidProperties { get; set; }
    }
}
