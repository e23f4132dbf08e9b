/*
 * Links one user to one role as a tracked entity with created and modified dates, a deleted flag,
 * a row version and navigation to both ends. Every stored property stores its value through
 * SetField from the base class and keeps it in a private backing field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class UserRole : ChangeTrackingEntity, IEntity
{
    /// <summary>
    /// ApplyToAll is excluded from mapping and bypasses SetField. It lives only in memory for as
    /// long as the object does.
    /// </summary>
    [NotMapped]
    public bool ApplyToAll { get; set; }
    private Guid _userId;
    /// <summary>
    /// UserId and RoleId are the two foreign keys that pair the user with the role.
    /// </summary>
    public Guid UserId
    {
        get
        {
            return _userId;
        }
        set
        {
            SetField(ref _userId, value);
        }
    }
    private Guid _roleId;
    public Guid RoleId
    {
        get
        {
            return _roleId;
        }
        set
        {
            SetField(ref _roleId, value);
        }
    }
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
    /// RowVersion is a byte array handed to SetField as a reference.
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
    /// <summary>
    /// Role and User are plain navigation properties and are assigned without SetField.
    /// </summary>
    public Role Role { get; set; }
    public User User { get; set; }
}
