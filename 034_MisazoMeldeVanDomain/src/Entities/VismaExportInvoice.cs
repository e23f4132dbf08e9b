/*
 * Records one exported invoice. It holds the invoice date, sequence number and type; the
 * customer's name, organisation number and code; the project number and name; the period sum,
 * period deposit and invoice sum; an addition label; and the invoice file as raw bytes. Every
 * property writes a private backing field through SetField from the base class. The class also
 * carries the created and modified dates, a deleted flag and a row version used by the other
 * tracked entities. It has no derived members and no navigation properties, so each value is
 * exactly what was last assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class VismaExportInvoice : ChangeTrackingEntity, IEntity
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
    private DateTime _invoiceDate;
    public DateTime InvoiceDate
    {
        get
        {
            return _invoiceDate;
        }
        set
        {
            SetField(ref _invoiceDate, value);
        }
    }
    /// <summary>
    /// SequenceNr is a plain int, and nothing in this class assigns or checks it.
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
    /// <summary>
    /// InvoiceType is free text rather than an enum, so this class accepts any value, including
    /// null.
    /// </summary>
    private string _invoiceType;
    public string InvoiceType
    {
        get
        {
            return _invoiceType;
        }
        set
        {
            SetField(ref _invoiceType, value);
        }
    }
    private string _customerName;
    public string CustomerName
    {
        get
        {
            return _customerName;
        }
        set
        {
            SetField(ref _customerName, value);
        }
    }
    /// <summary>
    /// CustomerOrgNr is a string, so leading zeros and separators survive as written.
    /// </summary>
    private string _customerOrgNr;
    public string CustomerOrgNr
    {
        get
        {
            return _customerOrgNr;
        }
        set
        {
            SetField(ref _customerOrgNr, value);
        }
    }
    /// <summary>
    /// CustomerCode and the project fields are copied text, not links to customer or project
    /// entities.
    /// </summary>
    private string _customerCode;
    public string CustomerCode
    {
        get
        {
            return _customerCode;
        }
        set
        {
            SetField(ref _customerCode, value);
        }
    }
    private string _projectNr;
    public string ProjectNr
    {
        get
        {
            return _projectNr;
        }
        set
        {
            SetField(ref _projectNr, value);
        }
    }
    private string _projectName;
    public string ProjectName
    {
        get
        {
            return _projectName;
        }
        set
        {
            SetField(ref _projectName, value);
        }
    }
    /// <summary>
    /// PeriodSum, PeriodDeposit and InvoiceSum are stored independently. Nothing here derives one
    /// from the others, so whoever fills them must keep them consistent.
    /// </summary>
    private decimal _periodSum;
    public decimal PeriodSum
    {
        get
        {
            return _periodSum;
        }
        set
        {
            SetField(ref _periodSum, value);
        }
    }
    private decimal _periodDeposit;
    public decimal PeriodDeposit
    {
        get
        {
            return _periodDeposit;
        }
        set
        {
            SetField(ref _periodDeposit, value);
        }
    }
    private decimal _invoiceSum;
    public decimal InvoiceSum
    {
        get
        {
            return _invoiceSum;
        }
        set
        {
            SetField(ref _invoiceSum, value);
        }
    }
    /// <summary>
    /// Addition is a text value, not a reference to an Addition entity.
    /// </summary>
    private string _addition;
    public string Addition
    {
        get
        {
            return _addition;
        }
        set
        {
            SetField(ref _addition, value);
        }
    }
    /// <summary>
    /// InvoiceFile holds the file content as raw bytes, and no format is enforced here.
    /// </summary>
    private byte[] _invoiceFile;
    public byte[] InvoiceFile
    {
        get
        {
            return _invoiceFile;
        }
        set
        {
            SetField(ref _invoiceFile, value);
        }
    }
    /// <summary>
    /// IsDeleted is only a flag, and setting it does not remove the object.
    /// </summary>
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
    /// <summary>
    /// RowVersion is a byte array passed to SetField as a reference, like the file bytes.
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
