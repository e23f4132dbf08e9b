/*
 * Models a tender within a project: its name, type, status, delivery location and deadlines, plus
 * the subcontractors, budget lines, documents and calculation links attached to it. HasWinner is
 * worked out from the loaded subcontractors' offer revisions, and falls back to a stored flag only
 * when no subcontractors are loaded. ZipAndPlace and NrAndName build display text from stored
 * fields. AsReadonly returns this same instance as IReadonlyTender, and stored properties write
 * through the inherited SetField.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Linq;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class Tender : ChangeTrackingEntity, IJsonProperties, IReadonlyTender, IEntity
{
    /// <summary>
    /// Backing value for HasWinner, consulted only while the Subcontractor list is empty.
    /// </summary>
    private bool _hasWinner;
    private Guid _id;
    private string _name;
    private TenderType _tenderType;
    private TenderStatus _tenderStatus;
    private Guid _projectId;
    private int _sequenceNr;
    private string _deliveryAddress;
    private string _place;
    private string _zip;
    private DateTime? _deliveryDeadline;
    private Guid? _descriptionTextId;
    private DateTime? _offerDeadline;
    private DateTime _modified;
    private Guid? _workerId;
    private DateTime _created;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid? _additionId;
    private string _jsonProperties;
    private string _productionCode;

    /// <summary>
    /// Zip "0150" and Place "Oslo" give "0150 Oslo". If one part is missing only the other remains,
    /// and if both are null Trim leaves an empty string.
    /// </summary>
    [NotMapped]
    public string ZipAndPlace => (Zip + ' ' + Place).Trim();

    /// <summary>
    /// Not stored or computed here; set by whoever loads the tender.
    /// </summary>
    [NotMapped] public bool IsCorrupted { get; set; }

    /// <summary>
    /// With no subcontractors loaded, the stored flag decides. Once any subcontractor is present
    /// the flag is ignored, and the result is true only if some offer revision is marked IsWinner.
    /// The setter assigns the field directly, without SetField.
    /// </summary>
    [NotMapped]
    public bool HasWinner
    {
        get => (!Subcontractor.Any() && _hasWinner) || Subcontractor.Any(p => p.OfferRevision.Any(w => w.IsWinner));
        set => _hasWinner = value;
    }

    public List<IncomingInvoiceItem> IncomingInvoiceItem { get; set; } = [];

    /// <summary>
    /// SequenceNr 3 with Name "Roof" gives "3 Roof"; a null Name leaves just "3".
    /// </summary>
    public string NrAndName => (SequenceNr.ToString() + ' ' + Name).Trim();

    /// <summary>
    /// Rebuilt on every read by the GetDynamicProperties extension.
    /// </summary>
    [NotMapped] public ExpandoObject DynamicProperties => this.GetDynamicProperties();

    /// <summary>
    /// Returns this same object, not a copy, so later changes show through the read-only view.
    /// </summary>
    public IReadonlyTender AsReadonly()
    {
        return this;
    }

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public TenderType TenderType
    {
        get => _tenderType;
        set => SetField(ref _tenderType, value);
    }

    public TenderStatus TenderStatus
    {
        get => _tenderStatus;
        set => SetField(ref _tenderStatus, value);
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

    public string DeliveryAddress
    {
        get => _deliveryAddress;
        set => SetField(ref _deliveryAddress, value);
    }

    public string Place
    {
        get => _place;
        set => SetField(ref _place, value);
    }

    public string Zip
    {
        get => _zip;
        set => SetField(ref _zip, value);
    }

    public DateTime? DeliveryDeadline
    {
        get => _deliveryDeadline;
        set => SetField(ref _deliveryDeadline, value);
    }

    public Guid? DescriptionTextId
    {
        get => _descriptionTextId;
        set => SetField(ref _descriptionTextId, value);
    }

    public DateTime? OfferDeadline
    {
        get => _offerDeadline;
        set => SetField(ref _offerDeadline, value);
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    public Guid? WorkerId
    {
        get => _workerId;
        set => SetField(ref _workerId, value);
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

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public Guid? AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value);
    }

    public string JsonProperties
    {
        get => _jsonProperties;
        set => SetField(ref _jsonProperties, value);
    }

    public string ProductionCode
    {
        get => _productionCode;
        set => SetField(ref _productionCode, value);
    }

    public Addition Addition { get; set; }

    public Text DescriptionText { get; set; }

    public Project Project { get; set; }

    public Worker Worker { get; set; }

    /// <summary>
    /// Starts as an empty list, so HasWinner can call Any on it for a newly created tender.
    /// </summary>
    public List<Subcontractor> Subcontractor { get; set; } = [];

    public List<TenderBudget> TenderBudget { get; set; } = [];

    public List<TenderCalculationRelation> TenderCalculationRelation { get; set; } = [];

    public List<TenderDocument> TenderDocument { get; set; } = [];

    private Guid? _tenderSpecificationId;
    public Guid? TenderSpecificationId
    {
        get => _tenderSpecificationId;
        set => SetField(ref _tenderSpecificationId, value);
    }

    public TenderSpecification TenderSpecification { get; set; }
}
