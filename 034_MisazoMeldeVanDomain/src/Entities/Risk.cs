/*
 * Describes a risk entry with a name, post number, unit name and active flag, plus id, audit,
 * soft-delete and row-version fields stored through SetField. It also holds a list of TenderBudget
 * rows. Five fixed Guids mark built-in risks. NativeName compares Id against them and returns a
 * localized string from the Resources class on a match, or the stored Name otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Domain.Entities;

public class Risk : ChangeTrackingEntity, IEntity
{
    /// <summary>
    /// These five ids are the only ones NativeName maps. A further built-in risk needs both an id
    /// here and a matching branch in the getter below.
    /// </summary>
    public static readonly Guid Risk1Id = new("E247DABF-D5BA-4A6C-A162-100F8F227851");
    public static readonly Guid Risk2Id = new("E357DABF-D5BA-4A6C-A163-200F8F227852");
    public static readonly Guid Risk3Id = new("E567DABF-D5BA-4A6C-A164-300F8F227853");
    public static readonly Guid Risk4Id = new("E787DABF-D5BA-4A6C-A165-400F8F227854");
    public static readonly Guid Risk5Id = new("E897DABF-D5BA-4A6C-A166-500F8F227855");

    private Guid _id;
    private string _name;
    private string _postNr;
    private DateTime _modified;
    private DateTime _created;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _unitName;
    private bool _isActive;

	[NotMapped]
	public string NativeName
	{
		// Tests run in order and stop at the first match. For example, an Id equal to Risk3Id
		// returns Resources.Risk3 whatever Name holds. Any other id falls through to Name, which
		// may be null.
		get
		{
            if (Id == Risk1Id)
                return Resources.Risk1;
            if (Id == Risk2Id)
                return Resources.Risk2;
            if (Id == Risk3Id)
                return Resources.Risk3;
            if (Id == Risk4Id)
                return Resources.Risk4;
			if (Id == Risk5Id)
				return Resources.Risk5;

            return Name;
        }

		// Writes Name. For a built-in id, the getter keeps returning the localized text, so a
		// value set here is stored but not read back through NativeName.
		set => Name = value;
	}

	public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value, nameof(Name));
    }

    public string PostNr
    {
        get => _postNr;
        set => SetField(ref _postNr, value, nameof(PostNr));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public string UnitName
    {
        get => _unitName;
        set => SetField(ref _unitName, value, nameof(UnitName));
    }

    public bool IsActive
    {
        get => _isActive;
        set => SetField(ref _isActive, value, nameof(IsActive));
    }

    /// <summary>
    /// Starts empty so budget rows can be added without a null check.
    /// </summary>
    public List<TenderBudget> TenderBudget { get; set; } = [];
}
