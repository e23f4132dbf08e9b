/*
 * Stores a link from a master project to a subproject as its own row with an id, timestamps, an
 * IsDeleted flag and a row version. MasterProjectId and SubprojectId hold the two project keys,
 * each paired with a Project navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class LinkedProject(): ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _masterProjectId;
        private bool _isDeleted;
        private DateTime _created;
        private DateTime _modified;
        private byte[]? _rowVersion;
        private Guid _subprojectId;

        [Key]
        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid MasterProjectId { get => _masterProjectId; set => SetField(ref _masterProjectId, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public byte[]? RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        public Guid SubprojectId { get => _subprojectId; set => SetField(ref _subprojectId, value); }

        /// <summary>
        /// Both navigations target Project, so only the matching id properties tell them apart, and
        /// nothing here stops both ids from being equal.
        /// </summary>
        public Project? MasterProject { get; set; }
        public Project? Subproject { get; set; }
    }
}
