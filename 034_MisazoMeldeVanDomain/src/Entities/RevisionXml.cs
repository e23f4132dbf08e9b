/*
 * Holds the raw XML bytes for a revision and any schema validation errors as one string, plus id,
 * audit times, soft-delete flag and row version, each stored through SetField. IdNavigation links
 * back to the Revision whose RevisionXml property points here.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class RevisionXml : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private byte[] _xml;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private byte[] _rowVersion;
    private string _schemaValidationErrors;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    /// <summary>
    /// Kept as a byte array, not a string, so any text decoding is left to the code that reads or
    /// writes it.
    /// </summary>
    public byte[] Xml
    {
        get => _xml;
        set => SetField(ref _xml, value, nameof(Xml));
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    /// <summary>
    /// One string for all errors. The NotMapped Revision.HasXmlErrors flag is separate and is not
    /// derived from this value here.
    /// </summary>
    public string SchemaValidationErrors
    {
        get => _schemaValidationErrors;
        set => SetField(ref _schemaValidationErrors, value, nameof(SchemaValidationErrors));
    }

    public Revision IdNavigation { get; set; }
}
