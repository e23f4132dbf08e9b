/*
 * Models a machine record that can point to a resource and holds a list of time-work entries.
 * Every scalar property keeps its value in a private backing field and writes through the
 * inherited SetField, passing its own name via nameof. Resource and Timework are plain
 * auto-properties with no SetField call. CodeAndName is computed on each read and marked
 * NotMapped, so Entity Framework does not persist it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.RegularExpressions;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class Machine : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private string _name;
    /// <summary>
    /// Nullable, so a machine may exist without a resource; the Resource navigation below is then
    /// expected to be null as well.
    /// </summary>
    private Guid? _resourceId;
    private decimal _unitCost;
    private DateTime? _actualDate;
    private string _code;
    private DateTime _modified;
    private DateTime _created;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _unitName;
    private string _ditioResourceId;
    /// <summary>
    /// Joins Code and Name, folds every whitespace run into one space and trims the ends, e.g. Code
    /// "EX 12" and Name "  Digger" give "EX 12   Digger" and then "EX 12 Digger"; a null Code
    /// becomes an empty string in the interpolation, so the result is just "Digger".
    /// </summary>
    [NotMapped] public string CodeAndName => Regex.Replace($"{Code} {Name}", @"\s+", " ").Trim();

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value, nameof(Name));
    }

    public Guid? ResourceId
    {
        get => _resourceId;
        set => SetField(ref _resourceId, value, nameof(ResourceId));
    }

    public decimal UnitCost
    {
        get => _unitCost;
        set => SetField(ref _unitCost, value, nameof(UnitCost));
    }

    public DateTime? ActualDate
    {
        get => _actualDate;
        set => SetField(ref _actualDate, value, nameof(ActualDate));
    }

    public string Code
    {
        get => _code;
        set => SetField(ref _code, value, nameof(Code));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public string UnitName
    {
        get => _unitName;
        set => SetField(ref _unitName, value, nameof(UnitName));
    }

    public string DitioResourceId
    {
        get => _ditioResourceId;
        set => SetField(ref _ditioResourceId, value, nameof(DitioResourceId));
    }

    public Resource Resource { get; set; }
    /// <summary>
    /// Starts as an empty list, so code can add entries to a new machine without a null check.
    /// </summary>
    public List<Timework> Timework { get; set; } = new();
}
