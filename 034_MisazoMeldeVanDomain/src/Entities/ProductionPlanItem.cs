/*
 * Stores one line of a production plan, linking a budget (BudgetId) to its parent plan
 * (ProductionPlanId) with an original quantity and a percentage. TaskQuantity and
 * CompletedTaskQuantity pass through SetField but are not stored. Together with the plain
 * WorkerHours and MachineHours, they are filled in memory. CompletedPercent and AdditionFullName
 * are derived on every read.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the ProductionPlanItem table; mapped fields report their changes through SetField.
/// </summary>
public class ProductionPlanItem : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _budgetId;
    private decimal _originalTaskQuantity;
    private decimal _taskQuantity;
    private Guid _productionPlanId;
    private decimal _taskPercent;
    private decimal _completedTaskQuantity;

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
    /// OriginalTaskQuantity is stored while TaskQuantity is not, so only the former survives a
    /// reload.
    /// </summary>
    public decimal OriginalTaskQuantity
    {
        get => _originalTaskQuantity;
        set => SetField(ref _originalTaskQuantity, value);
    }

    [NotMapped] // column dropped by M20140922113123
    public decimal TaskQuantity
    {
        get => _taskQuantity;
        set => SetField(ref _taskQuantity, value);
    }

    public Guid ProductionPlanId
    {
        get => _productionPlanId;
        set => SetField(ref _productionPlanId, value);
    }

    public decimal TaskPercent
    {
        get => _taskPercent;
        set => SetField(ref _taskPercent, value);
    }

    [NotMapped] // column dropped by M20140922113123
    public decimal CompletedTaskQuantity
    {
        get => _completedTaskQuantity;
        set => SetField(ref _completedTaskQuantity, value);
    }

    [NotMapped] public decimal WorkerHours { get; set; }
    [NotMapped] public decimal MachineHours { get; set; }
    /// <summary>
    /// Scales the ratio to a percentage: 30 done out of 120 gives 30 / 120 * 100 = 25. A
    /// TaskQuantity of zero or below returns 0 instead of dividing. A completed quantity above the
    /// planned one gives more than 100.
    /// </summary>
    [NotMapped] public decimal CompletedPercent => TaskQuantity > 0 ? CompletedTaskQuantity / TaskQuantity * 100 : 0;
    /// <summary>
    /// Uses null-conditional access, so it yields null instead of throwing when Budget or its
    /// Addition is not loaded.
    /// </summary>
    [NotMapped] public string AdditionFullName => Budget?.Addition?.Fullname;

    public ProductionPlan ProductionPlan { get; set; }
    public Budget Budget { get; set; }
}
