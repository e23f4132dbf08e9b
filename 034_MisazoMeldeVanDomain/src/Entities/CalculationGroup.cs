using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the CalculationGroup table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class CalculationGroup : ChangeTrackingEntity, IEntity, IReadonlyCalculationGroup
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private bool _isPredefined;
    private Guid? _parentId;
    private string _name;

    [NotMapped] public bool HasCalculations { get; set; }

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

    public bool IsPredefined
    {
        get => _isPredefined;
        set => SetField(ref _isPredefined, value);
    }

    public Guid? ParentId
    {
        get => _parentId;
        set => SetField(ref _parentId, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }


    /// <summary>
    /// The pseudo group that lists calculations without a group.
    /// </summary>
    public static readonly Guid WoGroupId = new("00000000-0000-0000-0000-0000000000c1");

    /// <summary>
    /// The pseudo group that lists all calculations.
    /// </summary>
    public static readonly Guid AllCalculationsId = new("00000000-0000-0000-0000-0000000000c2");
}
