/*
 * One budget-linked record of work-code and additional-code strings plus a title, beside the
 * common identity, timestamp, deletion and row-version fields. Only the Budget navigation skips
 * SetField.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the BudgetXml table; mapped fields report their changes through SetField.
/// </summary>
public class BudgetXml : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _budgetId;
    private string _workCodeType;
    private string _workCodeText;
    private string _workCodeTitle;
    private string _additionalCodeId;
    private string _additionalCodeType;
    private string _additionalCodeText;
    private string _title;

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

    /// <summary>
    /// Foreign key to the budget. The Budget navigation below is set separately, and this class
    /// does not keep the two in step.
    /// </summary>
    public Guid BudgetId
    {
        get => _budgetId;
        set => SetField(ref _budgetId, value);
    }

    public string WorkCodeType
    {
        get => _workCodeType;
        set => SetField(ref _workCodeType, value);
    }

    public string WorkCodeText
    {
        get => _workCodeText;
        set => SetField(ref _workCodeText, value);
    }

    public string WorkCodeTitle
    {
        get => _workCodeTitle;
        set => SetField(ref _workCodeTitle, value);
    }

    /// <summary>
    /// Held as a string despite its name, so here it is not a key to any entity.
    /// </summary>
    public string AdditionalCodeId
    {
        get => _additionalCodeId;
        set => SetField(ref _additionalCodeId, value);
    }

    public string AdditionalCodeType
    {
        get => _additionalCodeType;
        set => SetField(ref _additionalCodeType, value);
    }

    public string AdditionalCodeText
    {
        get => _additionalCodeText;
        set => SetField(ref _additionalCodeText, value);
    }

    public string Title
    {
        get => _title;
        set => SetField(ref _title, value);
    }

    /// <summary>
    /// Not routed through SetField, so replacing the navigation raises no change report.
    /// </summary>
    public Budget Budget { get; set; }
}
