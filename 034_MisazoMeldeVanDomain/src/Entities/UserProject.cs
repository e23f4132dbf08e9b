/*
 * Links a user to a project with one optional role id, plus id, timestamps, deleted flag and row
 * version, all set through the inherited SetField. User, Project and Role are the navigations.
 * RoleIds is a separate in-memory array that is not mapped to storage.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class UserProject : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _userId;
        private System.Guid _projectId;
        private System.Guid _id;
        private System.DateTime _modified;
        private System.DateTime _created;
        private bool _isDeleted;
        private byte[] _rowVersion;
        /// <summary>
        /// This is nullable, so a membership may carry no role, and Role is the matching
        /// navigation.
        /// </summary>
        private System.Guid? _roleId;

        /// <summary>
        /// Unlike User.RoleIds this has no initializer, so it is null on a new instance until
        /// assigned, and it is not tied to RoleId.
        /// </summary>
        [NotMapped] 
        public System.Guid[] RoleIds { get; set; }
        public System.Guid UserId
        {
            get => _userId;
            set => SetField(ref _userId, value, "UserId");
        }
        public System.Guid ProjectId
        {
            get => _projectId;
            set => SetField(ref _projectId, value, "ProjectId");
        }
        public System.Guid Id
        {
            get => _id;
            set => SetField(ref _id, value, "Id");
        }
        public System.DateTime Modified
        {
            get => _modified;
            set => SetField(ref _modified, value, "Modified");
        }
        public System.DateTime Created
        {
            get => _created;
            set => SetField(ref _created, value, "Created");
        }
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetField(ref _isDeleted, value, "IsDeleted");
        }
        public byte[] RowVersion
        {
            get => _rowVersion;
            set => SetField(ref _rowVersion, value, "RowVersion");
        }
        public System.Guid? RoleId
        {
            get => _roleId;
            set => SetField(ref _roleId, value, "RoleId");
        }
        public Project Project { get; set; }

        public Role Role { get; set; }

        public User User { get; set; }
    }
}
