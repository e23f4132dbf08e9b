/*
 * Ties a resource to a related resource with a decimal quantity, plus id, audit, soft-delete and
 * row-version fields stored through SetField. TotalCost has no backing field and is recomputed on
 * each read from Quantity and the loaded RelatedResource.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class ResourceResourceRelation : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid _resourceId;
    private Guid _relatedResourceId;
    private DateTime _modified;
    private DateTime _created;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private decimal _quantity;

	/// <summary>
	/// Multiplies Quantity by the related resource's UnitCost. For example, 2.5 × 40 gives 100.
	/// When RelatedResource is null, the ?? turns the price into 0, so the result is 0 rather than
	/// an exception.
	/// </summary>
	public decimal TotalCost => Quantity * (RelatedResource?.UnitCost ?? 0);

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
    /// ResourceId and RelatedResourceId both refer to resources, matching the two navigations
    /// Resource and RelatedResource at the end of the class.
    /// </summary>
    public Guid RelatedResourceId
    {
        get => _relatedResourceId;
        set => SetField(ref _relatedResourceId, value, nameof(RelatedResourceId));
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

    public decimal Quantity
    {
        get => _quantity;
        set => SetField(ref _quantity, value, nameof(Quantity));
    }

    public Resource RelatedResource { get; set; }

    public Resource Resource { get; set; }
}
