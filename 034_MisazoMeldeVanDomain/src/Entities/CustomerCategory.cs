/*
 * Names a customer category and exposes the ids of the two categories that IsPredefined checks
 * for, so callers can tell those rows apart from any others.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the CustomerCategory table; mapped fields report their changes through SetField.
/// </summary>
public class CustomerCategory : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _name;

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

    /// <summary>
    /// Name is free text, and this class makes no uniqueness check on it.
    /// </summary>
    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }


    /// <summary>
    /// These are static readonly, not const, so the ids are compared at run time with == and cannot
    /// be switch case labels. IsPredefined(SupplierCategoryId) is true, while an id from
    /// Guid.NewGuid() gives false.
    /// </summary>
    public static readonly Guid CustomerCategoryId = new("00000000-0000-0000-0000-0000000000a1");
    public static readonly Guid SupplierCategoryId = new("00000000-0000-0000-0000-0000000000a2");

    /// <summary>
    /// The seeded categories may not be renamed or deleted.
    /// </summary>
    public static bool IsPredefined(Guid id) => id == CustomerCategoryId || id == SupplierCategoryId;
}
