/*
 * Models a named measurement object inside a project that groups measurement items through the
 * MeasurementItem list. Every scalar property writes through SetField with its property name, and
 * Project and the list are plain auto-properties.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class MeasurementObject : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private string _name;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    /// <summary>
    /// Nullable, so an object can exist with no external item id; it is the only optional key here.
    /// </summary>
    private Guid? _geminiConnectedMeasurementItemId;
    /// <summary>
    /// Non-nullable, so every measurement object belongs to a project.
    /// </summary>
    private Guid _projectId;
    private byte[] _rowVersion;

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

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    public Guid? GeminiConnectedMeasurementItemId
    {
        get => _geminiConnectedMeasurementItemId;
        set => SetField(ref _geminiConnectedMeasurementItemId, value, nameof(GeminiConnectedMeasurementItemId));
    }

    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value, nameof(ProjectId));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public Project Project { get; set; }
    /// <summary>
    /// Items for this object; the list starts empty on a new instance.
    /// </summary>
    public List<MeasurementItem> MeasurementItem { get; set; } = new();
}
