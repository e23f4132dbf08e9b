/*
 * An entity holding a name and a code beside the common identity, timestamp, deletion and
 * row-version fields. Every setter routes through SetField of the change-tracking base, so every
 * assignment is reported the same way.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A municipality (kommune), by name and number, that a company belongs to; the 2023 export writes it in the header.
/// </summary>
public class AdministrativeArea : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _name;
    private string _code;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    /// <summary>
    /// Kept as text, so any leading zeros or letters are preserved exactly as entered.
    /// </summary>
    public string Code
    {
        get => _code;
        set => SetField(ref _code, value);
    }
}
