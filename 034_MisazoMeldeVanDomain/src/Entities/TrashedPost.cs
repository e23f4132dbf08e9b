/*
 * Stores a record of a trashed post as three connected ids, for the project, contract and post,
 * plus a conflict text and the usual id, timestamps, deleted flag and row version. Every property
 * sets through the inherited SetField with its own name as a literal. The class has no navigation
 * properties, so the connected ids are bare Guid values with no link to other entities here.
 */
namespace Misazo.MeldeVan.Domain.Entities
{
    public class TrashedPost : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _id;
        /// <summary>
        /// The three connected ids are non-nullable, so an unset one reads as Guid.Empty rather
        /// than null.
        /// </summary>
        private System.Guid _geminiConnectedProjectId;
        private System.Guid _geminiConnectedContractId;
        private System.Guid _geminiConnectedPostId;
        private bool _isDeleted;
        private System.DateTime _created;
        private System.DateTime _modified;
        private byte[] _rowVersion;
        /// <summary>
        /// This free text is the only string field in the class and is null until assigned.
        /// </summary>
        private string _conflict;
        public System.Guid Id
        {
            get => _id;
            set => SetField(ref _id, value, "Id");
        }
        public System.Guid GeminiConnectedProjectId
        {
            get => _geminiConnectedProjectId;
            set => SetField(ref _geminiConnectedProjectId, value, "GeminiConnectedProjectId");
        }
        public System.Guid GeminiConnectedContractId
        {
            get => _geminiConnectedContractId;
            set => SetField(ref _geminiConnectedContractId, value, "GeminiConnectedContractId");
        }
        public System.Guid GeminiConnectedPostId
        {
            get => _geminiConnectedPostId;
            set => SetField(ref _geminiConnectedPostId, value, "GeminiConnectedPostId");
        }
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetField(ref _isDeleted, value, "IsDeleted");
        }
        public System.DateTime Created
        {
            get => _created;
            set => SetField(ref _created, value, "Created");
        }
        public System.DateTime Modified
        {
            get => _modified;
            set => SetField(ref _modified, value, "Modified");
        }
        public byte[] RowVersion
        {
            get => _rowVersion;
            set => SetField(ref _rowVersion, value, "RowVersion");
        }
        public string Conflict
        {
            get => _conflict;
            set => SetField(ref _conflict, value, "Conflict");
        }
    }
}
