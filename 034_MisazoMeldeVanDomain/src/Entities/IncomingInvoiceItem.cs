/*
 * Holds one line of an incoming invoice. A line has its share of the invoice as both a percentage
 * and an amount, and the project, tender, addition, cost group and resource group it is booked on.
 * It also has an external id and date, the imported cost group code and JSON properties. Only the
 * parent invoice key is required; every other link is a nullable Guid, so a line can stay
 * unassigned. Navigations exist for the invoice, cost group, tender and project, but not for
 * AdditionId or ResourceGroupId. Four dates are working values that have no column.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the IncomingInvoiceItem table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class IncomingInvoiceItem : ChangeTrackingEntity, IEntity, IJsonProperties
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    /// <summary>
    /// A non-nullable Guid, so every line belongs to an invoice; it is Guid.Empty until set.
    /// </summary>
    private Guid _incomingInvoiceId;
    /// <summary>
    /// ProportionPercent and Amount are stored independently and nothing here keeps them in step.
    /// For example, 25 percent of an 8000 invoice is 2000 only if both fields are written that way.
    /// </summary>
    private decimal _proportionPercent;
    private Guid? _projectId;
    private decimal _amount;
    private Guid? _tenderId;
    private Guid? _additionId;
    private Guid? _costGroupId;
    private int? _vismaId;
    private DateTime? _vismaCreated;
    private string _jsonProperties;

    /// <summary>
    /// These dates have no column, so they default to null and are lost when the entity is
    /// reloaded.
    /// </summary>
    [NotMapped] public DateTime? DueDate { get; set; }
    [NotMapped] public DateTime? Date { get; set; }
    [NotMapped] public DateTime? PeriodFrom { get; set; }
    [NotMapped] public DateTime? PeriodTo { get; set; }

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

    public Guid IncomingInvoiceId
    {
        get => _incomingInvoiceId;
        set => SetField(ref _incomingInvoiceId, value);
    }

    public decimal ProportionPercent
    {
        get => _proportionPercent;
        set => SetField(ref _proportionPercent, value);
    }

    public Guid? ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    public decimal Amount
    {
        get => _amount;
        set => SetField(ref _amount, value);
    }

    public Guid? TenderId
    {
        get => _tenderId;
        set => SetField(ref _tenderId, value);
    }

    public Guid? AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value);
    }

    public Guid? CostGroupId
    {
        get => _costGroupId;
        set => SetField(ref _costGroupId, value);
    }

    public int? VismaId
    {
        get => _vismaId;
        set => SetField(ref _vismaId, value);
    }

    public DateTime? VismaCreated
    {
        get => _vismaCreated;
        set => SetField(ref _vismaCreated, value);
    }

    public string JsonProperties
    {
        get => _jsonProperties;
        set => SetField(ref _jsonProperties, value);
    }

    public IncomingInvoice IncomingInvoice { get; set; }
    /// <summary>
    /// Each of these navigations can be null when its nullable key is null.
    /// </summary>
    public CostGroup CostGroup { get; set; }
    public Tender Tender { get; set; }
    public Project Project { get; set; }

    /// <summary>
    /// Recomputed by the GetDynamicProperties extension each time it is read; it has no setter and
    /// is not stored.
    /// </summary>
    [NotMapped] public ExpandoObject DynamicProperties => this.GetDynamicProperties();

    private Guid? _resourceGroupId;

    /// <summary>
    /// The resource group the line is booked on.
    /// </summary>
    public Guid? ResourceGroupId { get => _resourceGroupId; set => SetField(ref _resourceGroupId, value); }

    private string _importedCostGroup;

    /// <summary>
    /// The cost group code the imported line named, kept whether or not it matched a cost group.
    /// </summary>
    public string ImportedCostGroup { get => _importedCostGroup; set => SetField(ref _importedCostGroup, value); }
}
