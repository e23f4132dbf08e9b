/*
 * Defines a role with a name, an apply-to-all-users flag, a project-role flag and two long bit
 * masks for read and write rights, plus id, audit, soft-delete and row-version fields stored
 * through SetField. Static members give four fixed role ids and preset right masks built by OR-ing
 * Right enum flags, which the using static directive brings in unqualified. NativeName and
 * IsPredefined test Id against the same four ids, so any change to that set must be made in both.
 * Navigation lists link the role to UserProject and UserRole rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Properties;
using static Misazo.MeldeVan.Domain.Enums.Right;

namespace Misazo.MeldeVan.Domain.Entities;

public class Role : ChangeTrackingEntity, IEntity
{
    public static readonly Guid AdminRoleId = new("787FA1F1-897E-7DFE-A638-61E5017717CC");
    public static readonly Guid ProjectRoleId = new("484FA2F2-897E-4DFE-A638-62E5024417CC");
    public static readonly Guid CreateProjectRoleId = new("64A2CA43-D9AE-4771-91DC-9C1FB711370F");
    public static readonly Guid ViewAllProjectsRoleId = new("6ECFE5F1-B317-46FF-894F-0930DCA9252C");

    /// <summary>
    /// Every bit except the sign bit is set, so AND-ing it with any non-negative right value
    /// returns that value unchanged. Unlike the masks below, it is typed long rather than Right.
    /// </summary>
    public static readonly long AdminRight = long.MaxValue;
    /// <summary>
    /// ProjectRight below includes BudgetRight and StatisticsRight, so changing either of these
    /// also changes ProjectRight.
    /// </summary>
    public static readonly Right BudgetRight = ProjectBudgetDescription | ProjectBudgetPrices | ProjectBudgetCalculations | ProjectExport;
    public static readonly Right StatisticsRight = ProjectStatisticsHoursStatistics | ProjectStatisticsResourceStatistics | ProjectStatisticsCostGroupStatistics;
    /// <summary>
    /// Static readonly initializers run in textual order. BudgetRight and StatisticsRight must
    /// therefore stay declared above this line, or this line would read their default zero values.
    /// </summary>
    public static readonly Right ProjectRight = BudgetRight |
                                                   StatisticsRight |
                                                   ResourcesProject |
                                                   ProjectAccompanyLetters |
                                                   ProjectSubcontracting |
                                                   ProjectMetadata |
                                                   ProjectMeasurements |
                                                   ProjectAdditions |
                                                   ProjectInvoices |
                                                   ProjectLogBook |
                                                   ProjectProductionPlan |
                                                   EconomicsProjectList |
                                                   ProjectUsers;

    private Guid _id;
    private string _name;
    private bool _applyToAllUsers;
    private DateTime _modified;
    private DateTime _created;
    private bool _isDeleted;
    private byte[] _rowVersion;
    /// <summary>
    /// Read and write rights are stored as separate long masks, so a role can hold a right for
    /// reading without holding it for writing.
    /// </summary>
    private long _readRight;
    private long _writeRight;
    private bool _isProjectRole;

    [NotMapped]
    public string NativeName
    {
        // Checks the four fixed ids in order and returns the first matching localized name. Any
        // other id returns the stored Name.
        get
        {
            if (Id == AdminRoleId)
                return Resources.RoleMeldeVanAdmin;

            if (Id == ProjectRoleId)
                return Resources.RoleProjectAdmin;

            if (Id == CreateProjectRoleId)
                return Resources.RoleCreateProjects;

            if (Id == ViewAllProjectsRoleId)
                return Resources.RoleViewAllProjects;

            return Name;
        }

        // Writes Name. For the four fixed ids, the getter still returns the localized text
        // instead.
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

    public bool ApplyToAllUsers
    {
        get => _applyToAllUsers;
        set => SetField(ref _applyToAllUsers, value, nameof(ApplyToAllUsers));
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

    public long ReadRight
    {
        get => _readRight;
        set => SetField(ref _readRight, value, nameof(ReadRight));
    }

    public long WriteRight
    {
        get => _writeRight;
        set => SetField(ref _writeRight, value, nameof(WriteRight));
    }

    public bool IsProjectRole
    {
        get => _isProjectRole;
        set => SetField(ref _isProjectRole, value, nameof(IsProjectRole));
    }

    /// <summary>
    /// True for exactly the four fixed ids. For example, Id equal to CreateProjectRoleId gives
    /// true, and NativeName then returns Resources.RoleCreateProjects.
    /// </summary>
    [NotMapped]
    public bool IsPredefined => Id == AdminRoleId || Id == ProjectRoleId || Id == CreateProjectRoleId || Id == ViewAllProjectsRoleId;

    public List<UserProject> UserProject { get; set; } = [];

    public List<UserRole> UserRole { get; set; } = [];
}
