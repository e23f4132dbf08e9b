/*
 * A record tied to a budget by BudgetId that holds a work-code text and a quantity rule, beside
 * the common identity, timestamp, deletion and row-version fields.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the BudgetDescription table; mapped fields report their changes through SetField.
/// </summary>
public class BudgetDescription : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _budgetId;
    private string _jsonWorkCodeText;
    private string _quantityRule;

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

    public Guid BudgetId
    {
        get => _budgetId;
        set => SetField(ref _budgetId, value);
    }

    /// <summary>
    /// Stored as a plain string. Nothing here parses or checks it, so its JSON shape is up to the
    /// code that writes and reads it.
    /// </summary>
    public string JsonWorkCodeText
    {
        get => _jsonWorkCodeText;
        set => SetField(ref _jsonWorkCodeText, value);
    }

    public string QuantityRule
    {
        get => _quantityRule;
        set => SetField(ref _quantityRule, value);
    }

    /// <summary>
    /// Navigation to the owning budget. It is a plain auto-property, so assigning it bypasses
    /// SetField and is not reported like the scalar fields.
    /// </summary>
    public Budget Budget { get; set; }
}
