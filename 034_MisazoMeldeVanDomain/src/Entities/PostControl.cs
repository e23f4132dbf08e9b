/*
 * Stores one production-control record linked to a post through PostId, along with the usual id,
 * timestamps, soft-delete flag and row version. Every scalar setter goes through SetField, but the
 * Post navigation is a plain auto-property that bypasses it.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// Production control of one post.
    /// </summary>
    public class PostControl : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _postId;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid PostId { get => _postId; set => SetField(ref _postId, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        /// <summary>
        /// Assigning this reference leaves PostId unchanged, and nothing here sets one from the
        /// other.
        /// </summary>
        public ControlPost Post { get; set; }
    }
}
