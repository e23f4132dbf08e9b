/*
 * Stores a currency as a single code string beside the common id, timestamps, deletion flag and
 * row version, all written through SetField.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the Currency table; mapped fields report their changes through SetField.
/// </summary>
public class Currency : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _currencyCode;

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
    /// The code is kept as given, with no format, length or case checked here, so any string can be
    /// stored. It is the only column that tells one currency from another besides Id.
    /// </summary>
    public string CurrencyCode
    {
        get => _currencyCode;
        set => SetField(ref _currencyCode, value);
    }

}
