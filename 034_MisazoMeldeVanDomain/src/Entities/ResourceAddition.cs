/*
 * Records a quantity of one resource together with its addition status, an optional snapshot id
 * and an optional link to an extension. Scalar properties go through SetField for change tracking.
 * ExtensionId and the Extension navigation are separate members, and nothing in this class keeps
 * them in step.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// A quantity of a resource added to a project by an addition; SnapshotId is set on snapshot copies.
    /// </summary>
    public class ResourceAddition : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _resourceId;
        private decimal _quantity;
        private Guid? _snapshotId;
        private AdditionStatus _status;
        private Guid? _extensionId;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid ResourceId { get => _resourceId; set => SetField(ref _resourceId, value); }
        public decimal Quantity { get => _quantity; set => SetField(ref _quantity, value); }
        public Guid? SnapshotId { get => _snapshotId; set => SetField(ref _snapshotId, value); }
        public AdditionStatus Status { get => _status; set => SetField(ref _status, value); }
        public Guid? ExtensionId { get => _extensionId; set => SetField(ref _extensionId, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        /// <summary>
        /// An auto-property that bypasses SetField, so assigning it alone reports no change through
        /// the base class. Set ExtensionId as well when the link itself has to be tracked.
        /// </summary>
        public ResourceAdditionExtension Extension { get; set; }
    }
}
