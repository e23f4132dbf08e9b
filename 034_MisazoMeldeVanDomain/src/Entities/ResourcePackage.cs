/*
 * Holds a named resource package row with its created and modified times, soft-delete flag and
 * row-version bytes. Each stored property writes through SetField, passing its backing field by
 * reference together with its own name. Resources and ResourceNames are marked NotMapped, so they
 * are left out of the database mapping and exist only in memory. Navigation properties link the
 * package to its resource bank and to its ResourcePackageRelation rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class ResourcePackage : ChangeTrackingEntity, IEntity
{
    public static readonly Guid AllId = new Guid("10000000-0000-0000-0000-000000000000");

    private Guid _id;
    private string _name;
    private DateTime _modified;
    private Guid? _resourceBankId;
    private DateTime _created;
    private bool _isDeleted;
    private byte[] _rowVersion;

    /// <summary>
    /// List of resources used in this package.
    /// </summary>
    /// <value>The resources.</value>
    [NotMapped]
    public List<(Guid ResourceId, string Name)> Resources { get; set; } = [];

    /// <summary>
    /// Joins the Name of every pair with ", ". For example, the names "Crane" and "Truck" give
    /// "Crane, Truck", and an empty Resources list gives an empty string. Resources starts as an
    /// empty list but has a public setter, so assigning null to it makes Select throw here.
    /// </summary>
    [NotMapped]
    public string ResourceNames => string.Join(", ", Resources.Select(p => p.Name));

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

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    /// <summary>
    /// Null for predefined, non erasable packages
    /// </summary>
    public Guid? ResourceBankId
    {
        get => _resourceBankId;
        set => SetField(ref _resourceBankId, value, nameof(ResourceBankId));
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

    public ResourceBank ResourceBank { get; set; }

    /// <summary>
    /// Starts empty so callers can add relation rows without a null check.
    /// </summary>
    public List<ResourcePackageRelation> ResourcePackageRelation { get; set; } = [];
}
