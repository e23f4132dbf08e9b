/*
 * Attaches a document to a tender as a row with a deleted flag, timestamps, a row version and an
 * IsOrder flag. Its scalar properties all set through the inherited SetField with the property
 * name as a literal. Document and Tender are plain navigation properties beside the two ids.
 */
namespace Misazo.MeldeVan.Domain.Entities
{
    public class TenderDocument : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _id;
        private System.Guid _tenderId;
        private System.Guid _documentId;
        private bool _isDeleted;
        private System.DateTime _created;
        private System.DateTime _modified;
        private byte[] _rowVersion;
        /// <summary>
        /// IsOrder is the only value this link adds beyond the ids and the bookkeeping fields it
        /// shares with the other entities here, and it is false until set.
        /// </summary>
        private bool _isOrder;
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
        public System.Guid DocumentId
        {
            get => _documentId;
            set => SetField(ref _documentId, value, "DocumentId");
        }
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetField(ref _isDeleted, value, "IsDeleted");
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
        public byte[] RowVersion
        {
            get => _rowVersion;
            set => SetField(ref _rowVersion, value, "RowVersion");
        }
        public bool IsOrder
        {
            get => _isOrder;
            set => SetField(ref _isOrder, value, "IsOrder");
        }
        public Document Document { get; set; }
        public Tender Tender { get; set; }
    }
}
