/*
 * Models one line of a tender, tied to a budget, risk or resource, with the requested quantity and
 * unit, post number, work code and description. IsChanged and the corruption rule compare BudgetId
 * against SourceBudgetId and AcceptedBudgetId, so a line whose BudgetId matches neither is
 * flagged. IsCorruptedExpr is kept as an expression so it can be used in queries, and IsCorrupted
 * runs the same rule on a loaded instance. Further fields record revision numbers and the accepted
 * offer the line took over.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Domain.Entities;

public class TenderBudget : ChangeTrackingEntity, IEntity
{
    private Guid _id;

    /// <summary>
    /// True in any of three cases. The first is that none of BudgetId, RiskId and ResourceId is
    /// set. The second is that BudgetId is set and equals neither SourceBudgetId nor
    /// AcceptedBudgetId. The third is that the Budget navigation is present and has an
    /// ExpiredRevNr. Because &amp;&amp; binds tighter than ||, the last test stands as its own
    /// alternative. Example: BudgetId B2 with SourceBudgetId B1 and AcceptedBudgetId null counts as
    /// corrupted, while with AcceptedBudgetId B2 it does not.
    /// </summary>
    public static Expression<Func<TenderBudget, bool>> IsCorruptedExpr { get; } = c => (!c.BudgetId.HasValue && !c.RiskId.HasValue && !c.ResourceId.HasValue) ||
                                                                                       (c.BudgetId.HasValue && c.BudgetId != c.SourceBudgetId &&
                                                                                        c.BudgetId != c.AcceptedBudgetId) || c.Budget != null && c.Budget.ExpiredRevNr.HasValue;
    
    /// <summary>
    /// Evaluates the same rule in memory through AsFunc; if Budget is not loaded, the expiry case
    /// cannot match. Taken together, IsCorrupted equals IsChanged or IsExpired.
    /// </summary>
    [NotMapped]
    public bool IsCorrupted => IsCorruptedExpr.AsFunc().Invoke(this);
    
    
    private Guid _tenderId;
    private Guid? _budgetId;
    private Guid? _resourceId;
    private Guid? _riskId;
    private string _postNr;
    private string _postId;
    private string _requestedUnitName;
    private decimal _requestedQuantity;
    private Guid? _descriptionTextId;
    private string _workCode;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private byte[] _rowVersion;
    private Guid? _sourceBudgetId;
    private Guid? _acceptedBudgetId;

    /// <summary>
    /// Not stored; numbering, selection and comparison state set by callers.
    /// </summary>
    [NotMapped] public int Nr { get; set; }

    [NotMapped] public bool Selected { get; set; }

    [NotMapped] public bool SelectionDisabled { get; set; }

    [NotMapped] public bool Compare { get; set; }

    /// <summary>
    /// The second case of IsCorruptedExpr on its own. BudgetId B2 with SourceBudgetId B1 and
    /// AcceptedBudgetId null is changed, and a null BudgetId is never changed.
    /// </summary>
    [NotMapped]
    public bool IsChanged
    {
        get
        {
            return BudgetId != null && BudgetId != SourceBudgetId && BudgetId != AcceptedBudgetId;
        }
    }

    /// <summary>
    /// The first and third cases of IsCorruptedExpr. Because of the null-conditional, an unloaded
    /// Budget counts as not expired unless all three ids are missing.
    /// </summary>
    [NotMapped]
    public bool IsExpired => (BudgetId == null && RiskId == null && ResourceId == null) || 
                             Budget?.ExpiredRevNr != null;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public Guid TenderId
    {
        get => _tenderId;
        set => SetField(ref _tenderId, value);
    }

    public Guid? BudgetId
    {
        get => _budgetId;
        set => SetField(ref _budgetId, value);
    }

    public Guid? ResourceId
    {
        get => _resourceId;
        set => SetField(ref _resourceId, value);
    }

    public Guid? RiskId
    {
        get => _riskId;
        set => SetField(ref _riskId, value);
    }

    public string PostNr
    {
        get => _postNr;
        set => SetField(ref _postNr, value);
    }

    public string PostId
    {
        get => _postId;
        set => SetField(ref _postId, value);
    }

    public string RequestedUnitName
    {
        get => _requestedUnitName;
        set => SetField(ref _requestedUnitName, value);
    }

    public decimal RequestedQuantity
    {
        get => _requestedQuantity;
        set => SetField(ref _requestedQuantity, value);
    }

    public Guid? DescriptionTextId
    {
        get => _descriptionTextId;
        set => SetField(ref _descriptionTextId, value);
    }

    public string WorkCode
    {
        get => _workCode;
        set => SetField(ref _workCode, value);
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

    public Guid? SourceBudgetId
    {
        get => _sourceBudgetId;
        set => SetField(ref _sourceBudgetId, value);
    }

    public Guid? AcceptedBudgetId
    {
        get => _acceptedBudgetId;
        set => SetField(ref _acceptedBudgetId, value);
    }

    /// <summary>
    /// AcceptedBudget, Budget and SourceBudget are the navigations for AcceptedBudgetId, BudgetId
    /// and SourceBudgetId.
    /// </summary>
    public Budget AcceptedBudget { get; set; }

    public Budget Budget { get; set; }

    public Text DescriptionText { get; set; }

    public Resource Resource { get; set; }

    public Risk Risk { get; set; }

    public Budget SourceBudget { get; set; }

    public Tender Tender { get; set; }

    public List<Offer> Offer { get; set; } = [];

    private string _calculationCulture;

    /// <summary>
    /// Culture name that texts written for this line's offers are created in.
    /// </summary>
    public string CalculationCulture
    {
        get => _calculationCulture;
        set => SetField(ref _calculationCulture, value);
    }

    private int? _addedRevNr;
    private int? _adjustRevNr;
    private int? _cancelRevNr;
    private int? _cancelRevNrBy;

    /// <summary>
    /// The revision that added the line, the one it was adjusted in and the one that cancelled
    /// it (CancelRevNrBy: the revision number it was cancelled by); each navigation is that
    /// revision (shadow key {Name}Id).
    /// </summary>
    public int? AddedRevNr { get => _addedRevNr; set => SetField(ref _addedRevNr, value); }

    public int? AdjustRevNr { get => _adjustRevNr; set => SetField(ref _adjustRevNr, value); }

    public int? CancelRevNr { get => _cancelRevNr; set => SetField(ref _cancelRevNr, value); }

    public int? CancelRevNrBy { get => _cancelRevNrBy; set => SetField(ref _cancelRevNrBy, value); }

    public Revision AddedRevision { get; set; }

    public Revision AdjustRevision { get; set; }

    public Revision CancelRevision { get; set; }

    private Guid? _subcontractorId;
    private Guid? _offerRevisionId;
    /// <summary>
    /// Starts true, so a new line counts as used until something sets it false.
    /// </summary>
    private bool _isUsed = true;

    /// <summary>
    /// The subcontractor and offer revision whose accepted offer the line took over; IsUsed is false once the
    /// accepted revision leaves the line without a price.
    /// </summary>
    public Guid? SubcontractorId { get => _subcontractorId; set => SetField(ref _subcontractorId, value); }

    public Guid? OfferRevisionId { get => _offerRevisionId; set => SetField(ref _offerRevisionId, value); }

    public bool IsUsed { get => _isUsed; set => SetField(ref _isUsed, value); }
}
