/*
 * Holds one piece of text in RTF, plain and HTML form with its culture, plus the usual id,
 * timestamps, deleted flag and row version, all set through the inherited SetField. Many other
 * entity types point at it, shown by navigation lists that each start empty so callers can add to
 * them without a null check. Two members are not mapped: PlainFirstLine, computed from Plain on
 * each read, and SequenceNr, an in-memory value.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class Text : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _id;
        private string _rtf;
        private string _plain;
        private System.DateTime _modified;
        private System.DateTime _created;
        private bool _isDeleted;
        private byte[] _rowVersion;

        /// <summary>
        /// Returns everything before the first line feed, the whole text when there is none, and an
        /// empty string for a null or empty Plain. For "Roof\r\nWalls" it returns "Roof\r", since
        /// only "\n" is searched, and a text that starts with a line feed gives an empty string.
        /// </summary>
        [NotMapped]
        public string PlainFirstLine
        {
            get
            {
                if (string.IsNullOrEmpty(Plain))
                {
                    return string.Empty;
                }
                return !Plain.Contains("\n") ? Plain : Plain.Substring(0, Plain.IndexOf("\n", System.StringComparison.Ordinal));
            }
        }
        public System.Guid Id
        {
            get => _id;
            set => SetField(ref _id, value, "Id");
        }
        public string Rtf
        {
            get => _rtf;
            set => SetField(ref _rtf, value, "Rtf");
        }
        public string Plain
        {
            get => _plain;
            set => SetField(ref _plain, value, "Plain");
        }
        public System.DateTime Modified
        {
            get => _modified;
            set => SetField(ref _modified, value, "Modified");
        }
        public System.DateTime Created
        {
            get => _created;
            set => SetField(ref _created, value, "Created");
        }
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetField(ref _isDeleted, value, "IsDeleted");
        }
        public byte[] RowVersion
        {
            get => _rowVersion;
            set => SetField(ref _rowVersion, value, "RowVersion");
        }
        /// <summary>
        /// Each navigation list starts as an empty collection through the collection expression, so
        /// a new instance reads no null here unless a caller assigns null.
        /// </summary>
        public List<Addition> Addition { get; set; } = [];

        public List<AdditionNs> AdditionNsCompensationConsequenceText { get; set; } = [];

        public List<AdditionNs> AdditionNsProgressConsequenceText { get; set; } = [];

        public List<AdditionNs> AdditionNsReasonText { get; set; } = [];

        public List<AdditionRegular> AdditionRegularConsequenceText { get; set; } = [];

        public List<AdditionRegular> AdditionRegularReasonText { get; set; } = [];

        public List<Budget> BudgetDescriptionText { get; set; } = [];

        public List<Budget> BudgetExternalNoteText { get; set; } = [];

        public List<MeasurementItem> MeasurementItem { get; set; } = [];

        public List<Tender> Tender { get; set; } = [];

        public List<TenderBudget> TenderBudget { get; set; } = [];

        /// <summary>
        /// These two fields are declared after the navigation lists but set through SetField like
        /// the fields above, and they carry no NotMapped attribute.
        /// </summary>
        private string _html;
        private string _culture;

        /// <summary>
        /// The text as HTML, kept beside its RTF and plain forms, and the culture it was written in.
        /// </summary>
        public string Html
        {
            get => _html;
            set => SetField(ref _html, value, "Html");
        }

        public string Culture
        {
            get => _culture;
            set => SetField(ref _culture, value, "Culture");
        }

        /// <summary>
        /// The text's place among a chapter's texts (PostnrChapter.Texts); 0 is the chapter's own.
        /// </summary>
        [NotMapped]
        public int SequenceNr { get; set; }
    }
}
