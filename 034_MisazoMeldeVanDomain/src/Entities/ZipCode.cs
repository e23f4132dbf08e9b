/*
 * Maps a postal code to a place name as a tracked entity with created and modified dates, a
 * deleted flag and a row version. Each property writes its private backing field through SetField
 * from the base class. It has no navigation properties and no derived members.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class ZipCode : ChangeTrackingEntity, IEntity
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
    /// Zip is a string, so leading zeros are kept. Nothing here enforces uniqueness or a format.
    /// </summary>
    private string _zip;
    public string Zip
    {
        get
        {
            return _zip;
        }
        set
        {
            SetField(ref _zip, value);
        }
    }
    /// <summary>
    /// Place is the free-text name paired with the code.
    /// </summary>
    private string _place;
    public string Place
    {
        get
        {
            return _place;
        }
        set
        {
            SetField(ref _place, value);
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
    /// <summary>
    /// RowVersion is a byte array passed to SetField as a reference.
    /// </summary>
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
}
