/*
 * Stores header and footer text and an optional report date for a project, with id, audit,
 * soft-delete and row-version fields stored through SetField. It also holds its
 * SmallProjectDocument link rows.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class SmallProject : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private Guid? _projectId;
    private string _headerText;
    private string _footerText;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private byte[] _rowVersion;
    private DateTime? _reportDate;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    /// <summary>
    /// Nullable, so a row can exist without a project. The Project navigation is a separate
    /// auto-property and is not set from this id here.
    /// </summary>
    public Guid? ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value, nameof(ProjectId));
    }

    public string HeaderText
    {
        get => _headerText;
        set => SetField(ref _headerText, value, nameof(HeaderText));
    }

    public string FooterText
    {
        get => _footerText;
        set => SetField(ref _footerText, value, nameof(FooterText));
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public DateTime? ReportDate
    {
        get => _reportDate;
        set => SetField(ref _reportDate, value, nameof(ReportDate));
    }

    public Project Project { get; set; }

    /// <summary>
    /// Starts empty. Documents attach through SmallProjectDocument rows, whose SmallProjectId
    /// carries this row's Id.
    /// </summary>
    public List<SmallProjectDocument> SmallProjectDocument { get; set; } = [];
}
