/*
 * Stores a contract standard, which carries only a name beside the common id, timestamps, deletion
 * flag and row version. It also exposes fixed ids for the standards the database starts with, so
 * code can recognise one of them by comparing its Id with those fields.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the ContractStandard table; mapped fields report their changes through SetField.
/// </summary>
public class ContractStandard : ChangeTrackingEntity, IEntity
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
    /// Name is the only descriptive column and is stored exactly as assigned.
    /// </summary>
    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }


    // Ids as M20120912090400 inserts them into tbl_ContractStandard (and maps Addition.DimContractID onto).
    public static readonly Guid Ns3430Id = new("00000000-0000-0000-0000-000000000001");
    /// <summary>
    /// Like Ns3430Id above, each id is a static readonly field rather than a constant. It compares
    /// with == against Id at run time but cannot serve as a switch case label or an attribute
    /// argument.
    /// </summary>
    public static readonly Guid Ns8405Id = new("00000000-0000-0000-0000-000000000002");
    public static readonly Guid Ns8406Id = new("00000000-0000-0000-0000-000000000003");
    public static readonly Guid Ns8407Id = new("00000000-0000-0000-0000-000000000004");
    public static readonly Guid Ns8415Id = new("00000000-0000-0000-0000-000000000005");
    public static readonly Guid Ns8416Id = new("00000000-0000-0000-0000-000000008416");
    public static readonly Guid Ns8417Id = new("00000000-0000-0000-0000-000000008417");
    public static readonly Guid HousingActId = new("00000000-0000-0000-0000-000000000006");
}
