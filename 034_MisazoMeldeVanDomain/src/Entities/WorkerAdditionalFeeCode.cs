/*
 * Links one worker to one fee code, with the usual created and modified dates, deleted flag and
 * row version. Both keys and every stored field write through SetField from the base class, while
 * the two navigation properties are plain. It is the item type of Worker.WorkerAdditionalFeeCode.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class WorkerAdditionalFeeCode : ChangeTrackingEntity, IEntity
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
    /// WorkerId and FeeCodeId are the two keys for the pairing. Nothing here prevents the same pair
    /// from being stored twice.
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
    private Guid _feeCodeId;
    public Guid FeeCodeId
    {
        get
        {
            return _feeCodeId;
        }
        set
        {
            SetField(ref _feeCodeId, value);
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
    /// FeeCode and Worker are the navigation ends for the two keys above, and they are assigned
    /// without SetField.
    /// </summary>
    public FeeCode FeeCode { get; set; }
    public Worker Worker { get; set; }
}
