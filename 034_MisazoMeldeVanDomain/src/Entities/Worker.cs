/*
 * Models a worker with names, code, position, contact details, address, salary and cost rates, an
 * optional resource link and the related additions, tenders, time entries, extra costs, fee codes
 * and addresses. Stored fields each write a private backing field through SetField from the base
 * class. Three NotMapped members build display text from those fields on every read and hold
 * nothing of their own. The collection properties start as empty lists, so newly created workers
 * can have children added at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class Worker : ChangeTrackingEntity, IEntity
{
    /// <summary>
    /// Joins the first and last name, collapses every whitespace run to one space and trims the
    /// result. Null parts interpolate as empty, so a null first name with last name "Berg" gives
    /// "Berg".
    /// </summary>
    [NotMapped]
    public string FullName => Regex.Replace($"{Firstname} {Lastname}", @"\s+", " ").Trim();
    /// <summary>
    /// Applies the same collapse to Code followed by FullName. Code "W7" with name "Ann Berg" gives
    /// "W7 Ann Berg", and a null code leaves only the name.
    /// </summary>
    [NotMapped]
    public string CodeAndFullName => Regex.Replace($"{Code} {FullName}", @"\s+", " ").Trim();
    /// <summary>
    /// Only trims the ends and does not collapse inner whitespace. A blank Zip leaves just the
    /// place, and both blank give an empty string.
    /// </summary>
    [NotMapped]
    public string ZipAndPlace => $"{Zip} {Place}".Trim();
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
    private string _firstname;
    public string Firstname
    {
        get
        {
            return _firstname;
        }
        set
        {
            SetField(ref _firstname, value);
        }
    }
    private string _lastname;
    public string Lastname
    {
        get
        {
            return _lastname;
        }
        set
        {
            SetField(ref _lastname, value);
        }
    }
    /// <summary>
    /// UnitSalary and UnitCost are separate decimals, and neither is derived from the other here.
    /// </summary>
    private decimal _unitSalary;
    public decimal UnitSalary
    {
        get
        {
            return _unitSalary;
        }
        set
        {
            SetField(ref _unitSalary, value);
        }
    }
    /// <summary>
    /// ActualDate is nullable, so a worker may have no date at all.
    /// </summary>
    private DateTime? _actualDate;
    public DateTime? ActualDate
    {
        get
        {
            return _actualDate;
        }
        set
        {
            SetField(ref _actualDate, value);
        }
    }
    private string _position;
    public string Position
    {
        get
        {
            return _position;
        }
        set
        {
            SetField(ref _position, value);
        }
    }
    private string _email;
    public string Email
    {
        get
        {
            return _email;
        }
        set
        {
            SetField(ref _email, value);
        }
    }
    private string _personalPhone;
    public string PersonalPhone
    {
        get
        {
            return _personalPhone;
        }
        set
        {
            SetField(ref _personalPhone, value);
        }
    }
    private string _phone;
    public string Phone
    {
        get
        {
            return _phone;
        }
        set
        {
            SetField(ref _phone, value);
        }
    }
    private string _code;
    public string Code
    {
        get
        {
            return _code;
        }
        set
        {
            SetField(ref _code, value);
        }
    }
    /// <summary>
    /// ResourceId is optional. When it is null, the Resource navigation property has nothing to
    /// point at.
    /// </summary>
    private Guid? _resourceId;
    public Guid? ResourceId
    {
        get
        {
            return _resourceId;
        }
        set
        {
            SetField(ref _resourceId, value);
        }
    }
    private string _address;
    public string Address
    {
        get
        {
            return _address;
        }
        set
        {
            SetField(ref _address, value);
        }
    }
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
    private decimal _unitCost;
    public decimal UnitCost
    {
        get
        {
            return _unitCost;
        }
        set
        {
            SetField(ref _unitCost, value);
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
    /// UnitName is free text for the unit the rates refer to.
    /// </summary>
    private string _unitName;
    public string UnitName
    {
        get
        {
            return _unitName;
        }
        set
        {
            SetField(ref _unitName, value);
        }
    }
    /// <summary>
    /// Resource and the lists are plain properties. They bypass SetField, so replacing or filling
    /// them goes through no SetField call.
    /// </summary>
    public Resource Resource { get; set; }
    /// <summary>
    /// Each list starts empty but can be replaced with null by assignment.
    /// </summary>
    public List<Addition> Addition { get; set; } = new();
    public List<Tender> Tender { get; set; } = new();
    public List<Timework> Timework { get; set; } = new();
    public List<WorkerAdditionalCost> WorkerAdditionalCost { get; set; } = new();
    public List<WorkerAdditionalFeeCode> WorkerAdditionalFeeCode { get; set; } = new();
    public List<WorkerAddress> WorkerAddress { get; set; } = new();
}
