/*
 * Represents a user with username, password, full name, contact info, an optional tenant and
 * active and work-code flags, all stored through the inherited SetField. Role membership comes
 * from the UserRole list, which the computed admin flag searches for the admin role id held on
 * Role. RoleIds, Selected and IsProjectLeader are not mapped and hold in-memory state only.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class User : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _id;
        private string _username;
        private string _password;
        private System.DateTime _modified;
        private System.DateTime _created;
        private bool _isDeleted;
        private bool _isWorkCodePermitted;
        private string _fullName;
        private bool _isActive;
        private byte[] _rowVersion;
        private System.Guid? _tenantId;
        private string _contactInfo;
        
        [NotMapped]
        public bool Selected { get; set; }
        [NotMapped]
        public bool IsProjectLeader { get; set; }
        /// <summary>
        /// RoleIds starts as an empty array and is separate from the UserRole list, and nothing
        /// here keeps the two in step.
        /// </summary>
        [NotMapped]
        public System.Guid[] RoleIds { get; set; } = [];

        /// <summary>
        /// This is true when any UserRole entry has Role.AdminRoleId. A null list gives false
        /// through the ?? fallback, and so does an empty one. Because the list starts empty, a user
        /// whose roles were not loaded reads as non-admin.
        /// </summary>
        [NotMapped]
        public bool IsMeldeVanAdmin => UserRole?.Any(w => w.RoleId == Role.AdminRoleId) ?? false;
        
        public System.Guid Id
        {
            get => _id;
            set => SetField(ref _id, value, "Id");
        }
        public string Username
        {
            get => _username;
            set => SetField(ref _username, value, "Username");
        }
        /// <summary>
        /// The setter stores the string exactly as given, with no transformation in this class.
        /// </summary>
        public string Password
        {
            get => _password;
            set => SetField(ref _password, value, "Password");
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
        public bool IsWorkCodePermitted
        {
            get => _isWorkCodePermitted;
            set => SetField(ref _isWorkCodePermitted, value, "IsWorkCodePermitted");
        }
        public string FullName
        {
            get => _fullName;
            set => SetField(ref _fullName, value, "FullName");
        }
        public bool IsActive
        {
            get => _isActive;
            set => SetField(ref _isActive, value, "IsActive");
        }
        public byte[] RowVersion
        {
            get => _rowVersion;
            set => SetField(ref _rowVersion, value, "RowVersion");
        }
        /// <summary>
        /// This is nullable, so a user need not belong to any tenant.
        /// </summary>
        public System.Guid? TenantId
        {
            get => _tenantId;
            set => SetField(ref _tenantId, value, "TenantId");
        }
        public string ContactInfo
        {
            get => _contactInfo;
            set => SetField(ref _contactInfo, value, "ContactInfo");
        }
        public List<BudgetNoteRecipient> BudgetNoteRecipient { get; set; } = [];

        public List<ProjectRecentOpen> ProjectRecentOpen { get; set; } = [];

        public List<UserProject> UserProject { get; set; } = [];

        public List<UserRole> UserRole { get; set; } = [];
    }
}
