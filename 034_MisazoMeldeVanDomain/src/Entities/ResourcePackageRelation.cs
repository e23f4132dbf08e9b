/*
 * Links one resource to one resource package as a row of its own, with an Id, the two foreign-key
 * Guids, audit times, a soft-delete flag and row-version bytes, each stored through SetField under
 * its property name. The Resource and ResourcePackage navigations are plain auto-properties that
 * this class never sets from ResourceId or ResourcePackageId. The ids and the loaded objects can
 * therefore disagree until other code aligns them.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class ResourcePackageRelation : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid _resourceId;
    private Guid _resourcePackageId;
    private DateTime _modified;
    private DateTime _created;
    private bool _isDeleted;
    private byte[] _rowVersion;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public Guid ResourceId
    {
        get => _resourceId;
        set => SetField(ref _resourceId, value, nameof(ResourceId));
    }

    /// <summary>
    /// This is the id side of the pair whose object side is ResourcePackage below.
    /// </summary>
    public Guid ResourcePackageId
    {
        get => _resourcePackageId;
        set => SetField(ref _resourcePackageId, value, nameof(ResourcePackageId));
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

    public Resource Resource { get; set; }

    public ResourcePackage ResourcePackage { get; set; }
}
