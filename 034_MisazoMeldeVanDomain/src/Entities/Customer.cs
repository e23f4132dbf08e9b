/*
 * Holds a customer record with its postal and visit addresses, contact data, two optional numbers,
 * free-form JSON properties and the lists of projects, invoices, subcontractors, resources,
 * contact persons and additions that refer to it. Stored columns pass through SetField.
 * GetFullAddress, ZipAndPlace and DynamicProperties derive their values from the object on each
 * call, and Persons is a display value filled elsewhere. Nothing here validates the address,
 * phone, email or numbers; they are kept exactly as assigned.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the Customer table; mapped fields report their changes through SetField.
/// </summary>
public class Customer : ChangeTrackingEntity, IEntity, IJsonProperties
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    /// <summary>
    /// A new Customer starts active. The initializer writes the field directly, so this default is
    /// not reported through SetField.
    /// </summary>
    private bool _isActive = true;
    private string _notes;
    /// <summary>
    /// The speciality, resource group and category references are all nullable Guids, so each link
    /// is optional.
    /// </summary>
    private Guid? _customerSpecialityId;
    private string _name;
    private string _address;
    private string _zip;
    private string _place;
    private string _phone;
    private string _email;
    /// <summary>
    /// Both integer numbers are nullable, so a customer may have neither, either or both.
    /// </summary>
    private int? _vismaCustomerNumber;
    private string _registryNumber;
    private Guid? _resourceGroupId;
    private string _address2;
    private string _address3;
    private string _code;
    private string _fax;
    private string _url;
    private string _visitAddress;
    private string _visitAddress2;
    private string _visitAddress3;
    private string _visitZip;
    private string _visitPlace;
    private int? _vismaVendorNumber;
    private Guid? _customerCategoryId;
    private string _jsonProperties;

    /// <summary>
    /// Every stored column, including JsonProperties, follows this same pattern of a private field
    /// set through SetField. What the JSON text holds is not checked here.
    /// </summary>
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

    public bool IsActive
    {
        get => _isActive;
        set => SetField(ref _isActive, value);
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    public Guid? CustomerSpecialityId
    {
        get => _customerSpecialityId;
        set => SetField(ref _customerSpecialityId, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public string Address
    {
        get => _address;
        set => SetField(ref _address, value);
    }

    public string Zip
    {
        get => _zip;
        set => SetField(ref _zip, value);
    }

    public string Place
    {
        get => _place;
        set => SetField(ref _place, value);
    }

    public string Phone
    {
        get => _phone;
        set => SetField(ref _phone, value);
    }

    public string Email
    {
        get => _email;
        set => SetField(ref _email, value);
    }

    public int? VismaCustomerNumber
    {
        get => _vismaCustomerNumber;
        set => SetField(ref _vismaCustomerNumber, value);
    }

    public string RegistryNumber
    {
        get => _registryNumber;
        set => SetField(ref _registryNumber, value);
    }

    public Guid? ResourceGroupId
    {
        get => _resourceGroupId;
        set => SetField(ref _resourceGroupId, value);
    }

    public string Address2
    {
        get => _address2;
        set => SetField(ref _address2, value);
    }

    public string Address3
    {
        get => _address3;
        set => SetField(ref _address3, value);
    }

    public string Code
    {
        get => _code;
        set => SetField(ref _code, value);
    }

    public string Fax
    {
        get => _fax;
        set => SetField(ref _fax, value);
    }

    public string Url
    {
        get => _url;
        set => SetField(ref _url, value);
    }

    public string VisitAddress
    {
        get => _visitAddress;
        set => SetField(ref _visitAddress, value);
    }

    public string VisitAddress2
    {
        get => _visitAddress2;
        set => SetField(ref _visitAddress2, value);
    }

    public string VisitAddress3
    {
        get => _visitAddress3;
        set => SetField(ref _visitAddress3, value);
    }

    public string VisitZip
    {
        get => _visitZip;
        set => SetField(ref _visitZip, value);
    }

    public string VisitPlace
    {
        get => _visitPlace;
        set => SetField(ref _visitPlace, value);
    }

    public int? VismaVendorNumber
    {
        get => _vismaVendorNumber;
        set => SetField(ref _vismaVendorNumber, value);
    }

    public Guid? CustomerCategoryId
    {
        get => _customerCategoryId;
        set => SetField(ref _customerCategoryId, value);
    }

    public string JsonProperties
    {
        get => _jsonProperties;
        set => SetField(ref _jsonProperties, value);
    }


    /// <summary>
    /// Address lines, then zip and place, one per line; empty parts are left out.
    /// </summary>
    public string GetFullAddress() =>
        string.Join(Environment.NewLine, new[] { Address, Address2, Address3, $"{Zip} {Place}".Trim() }.Where(p => !string.IsNullOrWhiteSpace(p)));

    /// <summary>
    /// Gives the same text as the last entry of GetFullAddress: Zip "1234" with a null Place gives
    /// "1234" with no trailing space. GetFullAddress drops that entry, like any address line, when
    /// it is null or whitespace, so Address "A" with no zip or place yields just "A". Both values
    /// are computed on each read and never stored.
    /// </summary>
    [NotMapped]
    public string ZipAndPlace => $"{Zip} {Place}".Trim();

    /// <summary>
    /// The full names of the customer's contact persons, comma-separated, as the customer list fills them.
    /// </summary>
    [NotMapped] public string Persons { get; set; }

    /// <summary>
    /// The collections start empty, so a new Customer never exposes a null list. Project and
    /// Addition each appear in two separate lists, so code must pick the list that matches the
    /// reference it follows.
    /// </summary>
    public List<Project> ProjectCustomer { get; set; } = [];
    public List<Project> ProjectInvoiceCheckCustomer { get; set; } = [];
    public List<IncomingInvoice> IncomingInvoice { get; set; } = [];
    public List<Subcontractor> Subcontractor { get; set; } = [];
    public List<Resource> Resource { get; set; } = [];
    public List<CustomerContactPerson> CustomerContactPerson { get; set; } = [];

    /// <summary>
    /// As an expression-bodied property, each read calls GetDynamicProperties again and returns its
    /// result, so keep that result if it is needed more than once.
    /// </summary>
    [NotMapped] public ExpandoObject DynamicProperties => this.GetDynamicProperties();

    public List<Addition> AdditionCustomer { get; set; } = [];
    public List<Addition> AdditionInvoiceCheckCustomer { get; set; } = [];
}
