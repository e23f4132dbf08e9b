/*
 * Links one tender to one calculation, and optionally to an offer, as a row with creation and
 * modification times, a deleted flag and a row version. Each scalar property writes through the
 * inherited SetField, given its backing field by reference and its own name as a string literal.
 * Renaming a property therefore means updating that literal too. The three navigation properties
 * at the end are plain auto-properties.
 */
namespace Misazo.MeldeVan.Domain.Entities
{
    public class TenderCalculationRelation : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _id;
        private System.Guid _tenderId;
        private System.Guid _calculationId;
        private System.DateTime _created;
        private System.DateTime _modified;
        private bool _isDeleted;
        /// <summary>
        /// This is nullable, unlike the tender and calculation ids, so a relation can exist without
        /// any offer.
        /// </summary>
        private System.Guid? _offerId;
        private byte[] _rowVersion;
        public System.Guid Id
        {
            get => _id;
            set => SetField(ref _id, value, "Id");
        }
        public System.Guid TenderId
        {
            get => _tenderId;
            set => SetField(ref _tenderId, value, "TenderId");
        }
        public System.Guid CalculationId
        {
            get => _calculationId;
            set => SetField(ref _calculationId, value, "CalculationId");
        }
        public System.DateTime Created
        {
            get => _created;
            set => SetField(ref _created, value, "Created");
        }
        public System.DateTime Modified
        {
            get => _modified;
            set => SetField(ref _modified, value, "Modified");
        }
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetField(ref _isDeleted, value, "IsDeleted");
        }
        public System.Guid? OfferId
        {
            get => _offerId;
            set => SetField(ref _offerId, value, "OfferId");
        }
        public byte[] RowVersion
        {
            get => _rowVersion;
            set => SetField(ref _rowVersion, value, "RowVersion");
        }
        /// <summary>
        /// These navigation properties bypass SetField, so assigning them is not passed to it; only
        /// the id properties above are.
        /// </summary>
        public Calculation Calculation { get; set; }
        public Offer Offer { get; set; }
        public Tender Tender { get; set; }
    }
}
