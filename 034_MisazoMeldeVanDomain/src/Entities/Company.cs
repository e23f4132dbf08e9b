/*
 * A company record with contact fields, logo and footer bytes, a logo alignment, a registry
 * number, and a link to an administrative area with a sector string. These sit beside the common
 * identity, timestamp, deletion and row-version fields. Scalar setters go through SetField, but
 * the AdministrativeArea navigation does not. LogoImage decodes the stored logo bytes afresh on
 * every read.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the Company table; mapped fields report their changes through SetField.
/// </summary>
public class Company : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _name;
    private string _address;
    private string _zip;
    private string _place;
    private string _phone;
    private string _email;
    private string _url;
    private byte[] _logo;
    private string _registryNumber;
    private byte[] _footer;
    private LogoAlignment _logoAlignment;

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

    public string Address
    {
        get => _address;
        set => SetField(ref _address, value);
    }

    public string Zip
    {
        get => _zip;
        set => SetField(ref _zip, value);
    }

    public string Place
    {
        get => _place;
        set => SetField(ref _place, value);
    }

    public string Phone
    {
        get => _phone;
        set => SetField(ref _phone, value);
    }

    public string Email
    {
        get => _email;
        set => SetField(ref _email, value);
    }

    public string Url
    {
        get => _url;
        set => SetField(ref _url, value);
    }

    /// <summary>
    /// Raw image bytes. Each read of LogoImage decodes them into a separate Image, so invalid bytes
    /// raise an exception there rather than when assigned.
    /// </summary>
    public byte[] Logo
    {
        get => _logo;
        set => SetField(ref _logo, value);
    }

    public string RegistryNumber
    {
        get => _registryNumber;
        set => SetField(ref _registryNumber, value);
    }

    /// <summary>
    /// Held as bytes, unlike the text contact fields; this class never decodes it.
    /// </summary>
    public byte[] Footer
    {
        get => _footer;
        set => SetField(ref _footer, value);
    }

    /// <summary>
    /// An enum value that this class does not use when decoding the logo.
    /// </summary>
    public LogoAlignment LogoAlignment
    {
        get => _logoAlignment;
        set => SetField(ref _logoAlignment, value);
    }


    /// <summary>
    /// Logo decoded as an image (Windows only, like System.Drawing); null without a logo.
    /// </summary>
    [NotMapped]
    public System.Drawing.Image LogoImage => Logo is null ? null : System.Drawing.Image.FromStream(new MemoryStream(Logo));

    private Guid? _administrativeAreaId;
    private string _industrialSector;

    /// <summary>
    /// The municipality the company belongs to, and its sector ("Offentlig" for a public body).
    /// </summary>
    public Guid? AdministrativeAreaId
    {
        get => _administrativeAreaId;
        set => SetField(ref _administrativeAreaId, value);
    }

    /// <summary>
    /// A free string that nothing here restricts to known sectors, so comparisons against the
    /// public-body value depend on exact spelling.
    /// </summary>
    public string IndustrialSector
    {
        get => _industrialSector;
        set => SetField(ref _industrialSector, value);
    }

    /// <summary>
    /// A plain auto-property, set independently of AdministrativeAreaId, so assigning it raises no
    /// change report and leaves the id unchanged.
    /// </summary>
    public AdministrativeArea AdministrativeArea { get; set; }
}
