/*
 * Describes one resource bank with its name, its default and real flags, and the resource groups
 * linked to it through ResourceGroupBankRelation rows. Four fixed ids mark special banks.
 * NativeName swaps in a localized name for the global bank, while every other bank shows its own
 * Name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the ResourceBank table; mapped fields report their changes through SetField.
/// </summary>
public class ResourceBank : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private bool _isReal;
    private string _name;
    private bool _isDefault;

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

    public bool IsReal
    {
        get => _isReal;
        set => SetField(ref _isReal, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public bool IsDefault
    {
        get => _isDefault;
        set => SetField(ref _isDefault, value);
    }

    /// <summary>
    /// Starts as an empty list, so it is never null on a new instance. As an auto-property it
    /// bypasses SetField, and adding items is not reported through the base class.
    /// </summary>
    public List<ResourceGroupBankRelation> ResourceGroupBankRelation { get; set; } = [];

    /// <summary>
    /// These fixed ids are compared by value. NativeName checks Id against GlobalResourceBankId
    /// only, so banks with the other three ids still show their stored Name.
    /// </summary>
    public static readonly Guid GlobalResourceBankId = new("00000000-0000-0000-0000-0000000000f1");
    public static readonly Guid ProjectId = new("00000000-0000-0000-0000-0000000000f2");
    public static readonly Guid UnspecifiedId = new("00000000-0000-0000-0000-0000000000f3");
    public static readonly Guid AllId = new("00000000-0000-0000-0000-0000000000f4");

    /// <summary>
    /// The global bank shows its localized name; any other falls back to Name. Setting writes
    /// Name.
    /// </summary>
    [NotMapped]
    public string NativeName
    {
        get
        {
            if (Id == GlobalResourceBankId)
                return Properties.Resources.ResourceBank_Global;

            return Name;
        }
        // The setter writes Name, which goes through SetField. For the global bank the getter
        // still returns the resource text afterwards; for example, setting "Main" then reading
        // NativeName gives the localized string, not "Main".
        set => Name = value;
    }
}
