/*
 * Stores one address entry for a worker. It keeps the address text, a category from the
 * AddressCategory enum, a free-text specifier and the owning worker's id, along with created and
 * modified dates, a deleted flag and a row version. Stored properties go through SetField from the
 * base class. It is the item type of Worker.WorkerAddress, so one worker can hold several entries,
 * one per category or more.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class WorkerAddress : ChangeTrackingEntity, IEntity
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
    /// AddressData is free text, and its content is not validated against the category here.
    /// </summary>
    private string _addressData;
    public string AddressData
    {
        get
        {
            return _addressData;
        }
        set
        {
            SetField(ref _addressData, value);
        }
    }
    /// <summary>
    /// The enum category classifies the entry. An unset value is the enum's default.
    /// </summary>
    private AddressCategory _addressCategory;
    public AddressCategory AddressCategory
    {
        get
        {
            return _addressCategory;
        }
        set
        {
            SetField(ref _addressCategory, value);
        }
    }
    /// <summary>
    /// AddressSpecifier adds a free-text label beside the category and may be null.
    /// </summary>
    private string _addressSpecifier;
    public string AddressSpecifier
    {
        get
        {
            return _addressSpecifier;
        }
        set
        {
            SetField(ref _addressSpecifier, value);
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
