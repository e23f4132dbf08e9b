/*
 * Named group of additions within one project, with soft-delete flag, timestamps and row version.
 * Stored properties write through SetField from ChangeTrackingEntity, while the Project and
 * Addition navigations are plain auto-properties.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;
/// <summary>
/// Grupper for tilleggsarbeider
/// </summary>
#nullable disable
public class AdditionGroup : ChangeTrackingEntity, IEntity
{
    /// <summary>
    /// Starts the Addition list empty, so a new group can take members without a null check.
    /// </summary>
    public AdditionGroup()
    {
        Addition = new List<Addition>();
    }

    private Guid _id;
    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    private string _name;
    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    /// <summary>
    /// Non-nullable, unlike the accompanying letter's ProjectId, so every group names a project; an
    /// unset value stays Guid.Empty.
    /// </summary>
    private Guid _projectId;
    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    private bool _isDeleted;
    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
    }

    private DateTime _created;
    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    private DateTime _modified;
    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    private byte[] _rowVersion;
    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public Project Project { get; set; }
    public List<Addition> Addition { get; set; }
}
