/*
 * Stores one contact entry for a customer as an AddressCategory value and two strings,
 * AddressSpecifier and AddressData, optionally tied to a customer speciality. Every column goes
 * through SetField, and no navigation properties are declared.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the CustomerContactsBySpeciality table; mapped fields report their changes through SetField.
/// </summary>
public class CustomerContactsBySpeciality : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _customerId;
    private Guid? _customerSpecialityId;
    private AddressCategory _addressCategory;
    private string _addressSpecifier;
    private string _addressData;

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
    /// CustomerId is a plain Guid, so every row carries some customer id, while
    /// CustomerSpecialityId may be null for an entry with no speciality.
    /// </summary>
    public Guid CustomerId
    {
        get => _customerId;
        set => SetField(ref _customerId, value);
    }

    public Guid? CustomerSpecialityId
    {
        get => _customerSpecialityId;
        set => SetField(ref _customerSpecialityId, value);
    }

    public AddressCategory AddressCategory
    {
        get => _addressCategory;
        set => SetField(ref _addressCategory, value);
    }

    public string AddressSpecifier
    {
        get => _addressSpecifier;
        set => SetField(ref _addressSpecifier, value);
    }

    /// <summary>
    /// Both strings are kept as given, and nothing here checks them against the chosen
    /// AddressCategory.
    /// </summary>
    public string AddressData
    {
        get => _addressData;
        set => SetField(ref _addressData, value);
    }

}
