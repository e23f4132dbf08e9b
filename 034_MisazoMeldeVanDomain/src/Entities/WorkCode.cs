/*
 * Models one node in a tree of work codes that belongs to a standard. Each node has a code, a
 * name, a quantity rule, under text, a description, a unit, a stored variables string and attached
 * documents. Tree position is kept as a slash-separated Path string. GetPathWithCode appends a
 * code and a closing slash to that path, and PathWithCode does the same with the node's own code.
 * Several members are NotMapped and exist only in memory: the variables list, the parent id and a
 * loaded flag. Stored properties go through SetField from the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class WorkCode : ChangeTrackingEntity, IEntity
{
    /// <summary>
    /// The in-memory variables list starts empty and is separate from the stored Variables string.
    /// </summary>
    [NotMapped]
    public List<WorkCodeVariable> WorkCodeVariables { get; set; } = new();
    [NotMapped]
    public string PathWithCode => GetPathWithCode(Code);
    /// <summary>
    /// Concatenates Path, the code and a trailing slash. With Path "/01/" and code "02" it returns
    /// "/01/02/". A null code adds only the slash, giving "/01//".
    /// </summary>
    public string GetPathWithCode(string code)
    {
        return Path + (code ?? string.Empty) + "/";
    }
    /// <summary>
    /// ParentId is NotMapped, so any parent link lives only in memory.
    /// </summary>
    [NotMapped]
    public Guid? ParentId { get; set; }
    /// <summary>
    /// IsLoaded starts false, and nothing in this class sets it.
    /// </summary>
    [NotMapped]
    public bool IsLoaded { get; set; } = false;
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
    private string _name;
    public string Name
    {
        get
        {
            return _name;
        }
        set
        {
            SetField(ref _name, value);
        }
    }
    /// <summary>
    /// StandardId is the key behind the Standard navigation property.
    /// </summary>
    private Guid _standardId;
    public Guid StandardId
    {
        get
        {
            return _standardId;
        }
        set
        {
            SetField(ref _standardId, value);
        }
    }
    private string _quantityRule;
    public string QuantityRule
    {
        get
        {
            return _quantityRule;
        }
        set
        {
            SetField(ref _quantityRule, value);
        }
    }
    private string _underText;
    public string UnderText
    {
        get
        {
            return _underText;
        }
        set
        {
            SetField(ref _underText, value);
        }
    }
    private string _description;
    public string Description
    {
        get
        {
            return _description;
        }
        set
        {
            SetField(ref _description, value);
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
    private string _path;
    public string Path
    {
        get
        {
            return _path;
        }
        set
        {
            SetField(ref _path, value);
        }
    }
    /// <summary>
    /// Variables is the stored string. Nothing in this class keeps it in step with the
    /// WorkCodeVariables list.
    /// </summary>
    private string _variables;
    public string Variables
    {
        get
        {
            return _variables;
        }
        set
        {
            SetField(ref _variables, value);
        }
    }
    public Standard Standard { get; set; }
    /// <summary>
    /// Documents start as an empty list, so callers can add to them without a null check.
    /// </summary>
    public List<WorkCodeDocument> WorkCodeDocument { get; set; } = new();

    /// <summary>
    /// The constructor sets Path to "/" through SetField. A new node's PathWithCode is therefore
    /// "/" plus its code plus "/", for example "/05/".
    /// </summary>
    public WorkCode()
    {
        Path = "/";
    }
}
