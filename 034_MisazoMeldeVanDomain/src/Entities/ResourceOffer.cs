/*
 * Stores one unit cost against an offer, flagged as either an ordinary row or a summary row. All
 * setters route through SetField, so edits to the cost or the flag are reported to the
 * change-tracking base.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// A resource's unit cost in a subcontractor's offer; summary rows repeat the offer's total.
    /// </summary>
    public class ResourceOffer : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _offerId;
        private bool _isSummary;
        private decimal _unitCost;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid OfferId { get => _offerId; set => SetField(ref _offerId, value); }
        /// <summary>
        /// IsSummary is a plain flag, so nothing here stops an offer from having several summary
        /// rows or none.
        /// </summary>
        public bool IsSummary { get => _isSummary; set => SetField(ref _isSummary, value); }
        /// <summary>
        /// A decimal, so costs keep exact decimal digits; zero and negative values are not
        /// rejected.
        /// </summary>
        public decimal UnitCost { get => _unitCost; set => SetField(ref _unitCost, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
    }
}
