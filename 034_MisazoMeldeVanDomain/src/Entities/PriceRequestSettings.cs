/*
 * Stores two email-signature texts and a reply-to value, alongside the standard id, timestamps,
 * soft-delete flag and row version. It holds no logic beyond passing every setter through
 * SetField.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the PriceRequestSettings table; mapped fields report their changes through SetField.
/// </summary>
public class PriceRequestSettings : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    /// <summary>
    /// EmailSignature and EmailSignature2 are separate, independent strings. Nothing here falls
    /// back from one to the other, and nothing checks the form of ReplyTo.
    /// </summary>
    private string _emailSignature2;
    private string _emailSignature;
    private string _replyTo;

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

    public string EmailSignature2
    {
        get => _emailSignature2;
        set => SetField(ref _emailSignature2, value);
    }

    public string EmailSignature
    {
        get => _emailSignature;
        set => SetField(ref _emailSignature, value);
    }

    public string ReplyTo
    {
        get => _replyTo;
        set => SetField(ref _replyTo, value);
    }

}
