/*
 * Stores one task of a project's production plan: its description, optional start and deadline
 * dates, and its place in SequenceNr. It also owns the ProductionPlanItem rows beneath it.
 * CompletedPercent and CorrectedPostCost still pass through SetField but are not mapped. PostCost,
 * PostPrice, CorrectedPostPrice and CompletedCost are plain properties that the caller must fill
 * before RemainedCost gives a meaningful figure.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the ProductionPlan table; mapped fields report their changes through SetField.
/// </summary>
public class ProductionPlan : ChangeTrackingEntity, IEntity, IReadonlyProductionPlan
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _taskDescription;
    /// <summary>
    /// Both dates are nullable, and nothing here checks that StartDate falls before DeadlineDate.
    /// </summary>
    private DateTime? _startDate;
    private DateTime? _deadlineDate;
    private Guid _projectId;
    private int _sequenceNr;
    private decimal _completedPercent;
    private decimal _correctedPostCost;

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

    public string TaskDescription
    {
        get => _taskDescription;
        set => SetField(ref _taskDescription, value);
    }

    public DateTime? StartDate
    {
        get => _startDate;
        set => SetField(ref _startDate, value);
    }

    public DateTime? DeadlineDate
    {
        get => _deadlineDate;
        set => SetField(ref _deadlineDate, value);
    }

    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value);
    }

    [NotMapped] // column dropped by M20140922113123
    public decimal CompletedPercent
    {
        get => _completedPercent;
        set => SetField(ref _completedPercent, value);
    }

    [NotMapped] // column dropped by M20140922113123
    public decimal CorrectedPostCost
    {
        get => _correctedPostCost;
        set => SetField(ref _correctedPostCost, value);
    }

    [NotMapped] public decimal PostCost { get; set; }
    [NotMapped] public decimal PostPrice { get; set; }
    [NotMapped] public decimal CorrectedPostPrice { get; set; }
    [NotMapped] public decimal CompletedCost { get; set; }
    /// <summary>
    /// The difference of two unstored values, recomputed on every read. With CorrectedPostCost 1000
    /// and CompletedCost 250 it gives 750. It turns negative once the completed cost exceeds the
    /// corrected cost.
    /// </summary>
    [NotMapped] public decimal RemainedCost => CorrectedPostCost - CompletedCost;

    /// <summary>
    /// Starts as an empty list so a new plan can take items at once. Each item points back through
    /// its ProductionPlanId.
    /// </summary>
    public List<ProductionPlanItem> ProductionPlanItem { get; set; } = [];
}
