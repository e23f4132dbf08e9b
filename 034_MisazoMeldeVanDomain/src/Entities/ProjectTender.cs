using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the ProjectTender table; mapped fields report their changes through SetField.
/// </summary>
public class ProjectTender : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _companyName;
    private decimal _amount;
    private Guid _projectId;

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

    public string CompanyName
    {
        get => _companyName;
        set => SetField(ref _companyName, value);
    }

    public decimal Amount
    {
        get => _amount;
        set => SetField(ref _amount, value);
    }

    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    /// <summary>
    /// Rank by amount, lowest first (set by Arrange; no column).
    /// </summary>
    [NotMapped]
    public int Place { get; set; }

    /// <summary>
    /// Percent above the lowest tender (set by Arrange; no column).
    /// </summary>
    [NotMapped]
    public decimal PersOverOne { get; set; }

    /// <summary>
    /// Orders the tenders by amount and numbers them, each with its percent above the lowest one.
    /// </summary>
    public static List<ProjectTender> Arrange(IEnumerable<ProjectTender> tenders)
    {
        var list = tenders.OrderBy(t => t.Amount).ToList();
        var lowest = list.Count > 0 ? list[0].Amount : 0m;
        for (var i = 0; i < list.Count; i++)
        {
            list[i].Place = i + 1;
            list[i].PersOverOne = lowest != 0 ? (list[i].Amount - lowest) / lowest * 100 : 0;
        }

        return list;
    }

}
