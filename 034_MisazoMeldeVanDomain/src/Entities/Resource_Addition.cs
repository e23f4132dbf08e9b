/*
 * Joins an addition id to a project id in one change-tracked row. Every setter passes through
 * SetField, and the row carries no navigation objects, only the two Guids.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// Links a resource addition to the project it belongs to.
    /// </summary>
    public class Resource_Addition : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _addition_Id;
        private Guid _project_Id;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        /// <summary>
        /// Both ids are non-nullable Guids, so an unset link holds Guid.Empty rather than null.
        /// Nothing here checks that either id names an existing row.
        /// </summary>
        public Guid Addition_Id { get => _addition_Id; set => SetField(ref _addition_Id, value); }
        public Guid Project_Id { get => _project_Id; set => SetField(ref _project_Id, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
    }
}
