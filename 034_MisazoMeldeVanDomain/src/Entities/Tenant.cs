/*
 * Holds a tenant's name, an optional organization id, and the same timestamps, soft-delete flag
 * and row version as the other entities, each written through the inherited SetField. Nothing here
 * is computed; the class only carries stored values.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class Tenant : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private string _name;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private byte[] _rowVersion;
    /// <summary>
    /// Nullable, so a tenant can exist without an organization.
    /// </summary>
    private Guid? _organizationId;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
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

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public Guid? OrganizationId
    {
        get => _organizationId;
        set => SetField(ref _organizationId, value);
    }
}
