using System.Text.RegularExpressions;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the CustomerContactPerson table; mapped fields report their changes through SetField.
/// </summary>
public class CustomerContactPerson : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _customerId;
    private Guid? _customerSpecialityId;
    private string _firstname;
    private string _lastname;
    private string _email;
    private string _phone;
    private string _notes;
    private string _fullName;
    private string _position;
    private string _address;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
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

    public Guid CustomerId
    {
        get => _customerId;
        set => SetField(ref _customerId, value);
    }

    public Guid? CustomerSpecialityId
    {
        get => _customerSpecialityId;
        set => SetField(ref _customerSpecialityId, value);
    }

    public string Firstname
    {
        get => _firstname;
        set
        {
            _fullName = FullNameOf(value, _lastname);
            if (value != _firstname) ChangeTracker.AddChangedProperty(nameof(FullName));
            SetField(ref _firstname, value);
        }
    }

    public string Lastname
    {
        get => _lastname;
        set
        {
            _fullName = FullNameOf(_firstname, value);
            if (value != _lastname) ChangeTracker.AddChangedProperty(nameof(FullName));
            SetField(ref _lastname, value);
        }
    }

    public string Email
    {
        get => _email;
        set => SetField(ref _email, value);
    }

    public string Phone
    {
        get => _phone;
        set => SetField(ref _phone, value);
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    /// <summary>
    /// Filled from the first and last name whenever either is set, and recorded as changed, ahead
    /// of that name's change notice so the save it starts writes both; made as the report model's
    /// Worker.FullName makes it, so a missing name drops out.
    /// </summary>
    public string FullName
    {
        get => _fullName;
        set => SetField(ref _fullName, value);
    }

    private static string FullNameOf(string firstname, string lastname) => Regex.Replace($"{firstname} {lastname}", @"\s+", " ").Trim();

    public string Position
    {
        get => _position;
        set => SetField(ref _position, value);
    }

    public string Address
    {
        get => _address;
        set => SetField(ref _address, value);
    }

    public List<Subcontractor> Subcontractor { get; set; } = [];

    public List<Project> ProjectCustomerContactPerson { get; set; } = [];
    public List<Project> ProjectInvoiceCheckCustomerContactPerson { get; set; } = [];

    public Customer Customer { get; set; }

    public List<Addition> AdditionCustomerContactPerson { get; set; } = [];
    public List<Addition> AdditionInvoiceCheckCustomerContactPerson { get; set; } = [];
}
