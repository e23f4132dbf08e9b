using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// A price request on a tender, confirmed from an incoming invoice (the context's
    /// TenderPriceRequest set); AdditionItemId is the addition's budget post it was priced for.
    /// </summary>
    public class PriceRequest : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;
        private Guid _tenderId;
        private Guid? _createdOnInvoiceId;
        private Guid? _additionItemId;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        public Guid TenderId { get => _tenderId; set => SetField(ref _tenderId, value); }
        public Guid? CreatedOnInvoiceId { get => _createdOnInvoiceId; set => SetField(ref _createdOnInvoiceId, value); }
        public Guid? AdditionItemId { get => _additionItemId; set => SetField(ref _additionItemId, value); }

        public Tender Tender { get; set; }
    }
}
