/*
 * Holds the optional start date of a resource addition's extension as a change-tracked row; each
 * setter goes through SetField like the other entities.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// The period a resource addition extends the work with.
    /// </summary>
    public class ResourceAdditionExtension : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private DateTime? _startDate;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        /// <summary>
        /// Null when no start date is known, so callers must check HasValue before reading the
        /// date.
        /// </summary>
        public DateTime? StartDate { get => _startDate; set => SetField(ref _startDate, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
    }
}
