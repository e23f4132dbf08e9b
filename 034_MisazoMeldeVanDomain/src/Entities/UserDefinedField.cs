/*
 * Defines a user-defined field by a JSON schema string and a UserDefinedFieldType value, with id,
 * deleted flag, timestamps and row version. Each of these sets through the inherited SetField with
 * its name as a literal.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class UserDefinedField : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _id;
        /// <summary>
        /// The schema is kept as a raw string, and nothing here parses it or checks it against
        /// Type.
        /// </summary>
        private string _jsonSchema;
        private bool _isDeleted;
        private System.DateTime _created;
        private System.DateTime _modified;
        private byte[] _rowVersion;
        /// <summary>
        /// This holds the enum's zero value until it is set, and it goes through SetField like the
        /// other fields.
        /// </summary>
        private UserDefinedFieldType _type;

        public System.Guid Id
        {
            get => _id;
            set => SetField(ref _id, value, "Id");
        }
        public string JsonSchema
        {
            get => _jsonSchema;
            set => SetField(ref _jsonSchema, value, "JsonSchema");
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
        public UserDefinedFieldType Type
        {
            get => _type;
            set => SetField(ref _type, value, "Type");
        }
    }
}
