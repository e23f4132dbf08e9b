/*
 * Stores one binary document attached to a work code, together with the work code's id, an
 * ordering number, created and modified dates, a deleted flag and a row version. Every stored
 * property goes through SetField from the base class. The WorkCode navigation gives access to the
 * owning code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class WorkCodeDocument : ChangeTrackingEntity, IEntity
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
    /// Document holds the file content as raw bytes, and no format is checked here.
    /// </summary>
    private byte[] _document;
    public byte[] Document
    {
        get
        {
            return _document;
        }
        set
        {
            SetField(ref _document, value);
        }
    }
    /// <summary>
    /// WorkCodeId is the key behind the WorkCode navigation property below.
    /// </summary>
    private Guid _workCodeId;
    public Guid WorkCodeId
    {
        get
        {
            return _workCodeId;
        }
        set
        {
            SetField(ref _workCodeId, value);
        }
    }
    /// <summary>
    /// SequenceNr is stored as given, and uniqueness within a work code is not enforced here.
    /// </summary>
    private int _sequenceNr;
    public int SequenceNr
    {
        get
        {
            return _sequenceNr;
        }
        set
        {
            SetField(ref _sequenceNr, value);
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
    /// WorkCode is a plain navigation property assigned without SetField.
    /// </summary>
    public WorkCode WorkCode { get; set; }
}
