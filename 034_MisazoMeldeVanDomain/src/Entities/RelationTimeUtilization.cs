/*
 * Holds one change-tracked row of hours and an optional hour ratio for a project and resource
 * type. Every property setter passes through SetField from ChangeTrackingEntity, so the base class
 * sees each assignment. Writing a backing field directly would skip that report.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// The hours (Quantity) and hour ratio that stand for a construction-day resource relation (Id is the
    /// relation's) on a day without hours.
    /// </summary>
    public class RelationTimeUtilization : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _projectId;
        private ResourceType _resourceType;
        private decimal _quantity;
        private decimal? _ratio;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid ProjectId { get => _projectId; set => SetField(ref _projectId, value); }
        public ResourceType ResourceType { get => _resourceType; set => SetField(ref _resourceType, value); }
        public decimal Quantity { get => _quantity; set => SetField(ref _quantity, value); }
        /// <summary>
        /// Nullable, so a row can carry a Quantity with no ratio at all. Readers must handle null
        /// rather than treat it as zero.
        /// </summary>
        public decimal? Ratio { get => _ratio; set => SetField(ref _ratio, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
    }
}
