/*
 * Records one extra cost for a worker: the amount, a free-text description, the owning worker's id
 * and the usual created and modified dates, deleted flag and row version. Each stored property
 * writes its private backing field through SetField from the base class, so all stored changes
 * pass through one path. The Worker navigation property links back to the owner and is the
 * counterpart of Worker.WorkerAdditionalCost.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class WorkerAdditionalCost : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    public Guid Id
    {
        get
        {
            return _id;
        }
        set
        {
            SetField(ref _id, value);
        }
    }
    /// <summary>
    /// WorkerId is the key behind the Worker navigation property.
    /// </summary>
    private Guid _workerId;
    public Guid WorkerId
    {
        get
        {
            return _workerId;
        }
        set
        {
            SetField(ref _workerId, value);
        }
    }
    /// <summary>
    /// CostAmount is a decimal with no sign or range check here, so negative amounts are accepted.
    /// </summary>
    private decimal _costAmount;
    public decimal CostAmount
    {
        get
        {
            return _costAmount;
        }
        set
        {
            SetField(ref _costAmount, value);
        }
    }
    /// <summary>
    /// CostDescription is free text and may be null.
    /// </summary>
    private string _costDescription;
    public string CostDescription
    {
        get
        {
            return _costDescription;
        }
        set
        {
            SetField(ref _costDescription, value);
        }
    }
    private DateTime _modified;
    public DateTime Modified
    {
        get
        {
            return _modified;
        }
        set
        {
            SetField(ref _modified, value);
        }
    }
    private DateTime _created;
    public DateTime Created
    {
        get
        {
            return _created;
        }
        set
        {
            SetField(ref _created, value);
        }
    }
    private bool _isDeleted;
    public bool IsDeleted
    {
        get
        {
            return _isDeleted;
        }
        set
        {
            SetField(ref _isDeleted, value);
        }
    }
    private byte[] _rowVersion;
    public byte[] RowVersion
    {
        get
        {
            return _rowVersion;
        }
        set
        {
            SetField(ref _rowVersion, value);
        }
    }
    /// <summary>
    /// Worker is a plain navigation property assigned without SetField.
    /// </summary>
    public Worker Worker { get; set; }
}
