/*
 * Models one subcontractor invited to a tender, with its contact links, dates, markup, order
 * number, JSON-held extra properties, and its offers, offer revisions and documents. The offer
 * totals are computed on each read from the Offer and OfferRevision lists, so they reflect only
 * what has been loaded into those lists. The first and last revisions are chosen by Created time.
 * AsReadonly exposes the same instance through IReadonlySubcontractor.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.Collections.Generic;
using System.Dynamic;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using System.Linq;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class Subcontractor : ChangeTrackingEntity, IJsonProperties, IReadonlySubcontractor, IEntity
{
    private Guid _id;
    private Guid? _customerId;
    private Guid? _customerContactPersonId;
    private DateTime? _invitationDate;
    private DateTime? _firstOfferDate;
    private DateTime? _secondOfferDate;
    private string _notes;
    private Guid _tenderId;
    private DateTime _modified;
    private DateTime _created;
    private bool _isDeleted;
    private decimal _markupPercent;
    private string _orderNr;
    private byte[] _rowVersion;
    private string _jsonProperties;

    /// <summary>
    /// These totals and the document flag are not stored and not computed in this class; whoever
    /// loads the entity sets them.
    /// </summary>
    [NotMapped] public decimal TotalPostCost { get; set; }

    [NotMapped] public decimal TotalOptionalCost { get; set; }

    [NotMapped] public bool HasDocuments { get; set; }

    public List<OfferRevision> OfferRevision { get; set; } = [];

    /// <summary>
    /// Sums CalcPostCost over every loaded offer regardless of revision; with no offers the result
    /// is 0.
    /// </summary>
    [NotMapped] public decimal BudgetCost => Offer.Sum(p => p.CalcPostCost);

    /// <summary>
    /// With revision A created before revision B, FirstOffer sums PostCost of the offers in A and
    /// LastOffer sums those in B. With a single revision both give the same sum, and with no
    /// revisions the revision id compared against is null.
    /// </summary>
    [NotMapped] public decimal FirstOffer => Offer.Where(p => p.OfferRevisionId == FirstRevisionId).Sum(p => p.PostCost);

    [NotMapped] public decimal LastOffer => Offer.Where(p => p.OfferRevisionId == LastRevisionId).Sum(p => p.PostCost);

    /// <summary>
    /// OrderBy is stable, so revisions with equal Created values keep their list order when the
    /// first and last are chosen.
    /// </summary>
    private Guid? FirstRevisionId => OfferRevision.OrderBy(p => p.Created).FirstOrDefault()?.Id;
    private Guid? LastRevisionId => OfferRevision.OrderBy(p => p.Created).LastOrDefault()?.Id;

    /// <summary>
    /// Rebuilt on every read by the GetDynamicProperties extension rather than held in a field
    /// here.
    /// </summary>
    [NotMapped] public ExpandoObject DynamicProperties => this.GetDynamicProperties();

    /// <summary>
    /// Returns this same object, not a copy, so later changes to the entity show through the
    /// read-only view.
    /// </summary>
    public IReadonlySubcontractor AsReadonly()
    {
        return this;
    }

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public Guid? CustomerId
    {
        get => _customerId;
        set => SetField(ref _customerId, value);
    }

    public Guid? CustomerContactPersonId
    {
        get => _customerContactPersonId;
        set => SetField(ref _customerContactPersonId, value);
    }

    public DateTime? InvitationDate
    {
        get => _invitationDate;
        set => SetField(ref _invitationDate, value);
    }

    public DateTime? FirstOfferDate
    {
        get => _firstOfferDate;
        set => SetField(ref _firstOfferDate, value);
    }

    public DateTime? SecondOfferDate
    {
        get => _secondOfferDate;
        set => SetField(ref _secondOfferDate, value);
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    public Guid TenderId
    {
        get => _tenderId;
        set => SetField(ref _tenderId, value);
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
    }
    
    public decimal MarkupPercent
    {
        get => _markupPercent;
        set => SetField(ref _markupPercent, value);
    }

    public string OrderNr
    {
        get => _orderNr;
        set => SetField(ref _orderNr, value);
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public string JsonProperties
    {
        get => _jsonProperties;
        set => SetField(ref _jsonProperties, value);
    }

    /// <summary>
    /// Navigation properties; the matching id properties above hold their keys.
    /// </summary>
    public Customer Customer { get; set; }

    public CustomerContactPerson CustomerContactPerson { get; set; }

    public Tender Tender { get; set; }

    public List<Offer> Offer { get; set; } = [];

    public List<SubcontractorDocument> SubcontractorDocument { get; set; } = [];
}
