/*
 * Project data models. ProjectBase holds the fields shared by creation and reading.
 * CreateProjectCommand adds nothing, and Project adds fields the server supplies, such as Id and
 * timestamps. ProjectCollection holds one page of projects along with Count, Offset and
 * TotalCount, and ProjectMetadata is a short reference used by sub-projects.
 */
namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class ProjectBase
{
    public string? ProjectName { get; set; }

    public string? ProjectNumber { get; set; }

    public string? DescriptionText { get; set; }

    public string? Location { get; set; }

    public int? CustomerId { get; set; }

    public int? OrderTypeId { get; set; }

    public string? ExternalReference { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public string? ProjectOwnerName { get; set; }

    public string? ProjectOwnerEmail { get; set; }

    public string? ProjectOwnerMobile { get; set; }

    public string? ClientCompanyName { get; set; }

    public string? ClientCompanyContact { get; set; }

    public string? ClientCompanyEmail { get; set; }

    public string? ClientCompanyMobile { get; set; }

    public string? DocumentUrl { get; set; }

    public double HourlyRate { get; set; }

    public double InternalCostPerHour { get; set; }

    public bool IsActive { get; set; }

    public bool IsAbsenceProject { get; set; }

    public bool Finished { get; set; }

    public bool ToBeInvoiced { get; set; }

    public int[] Departments { get; set; } = [];

    /// <summary>
    /// True only for a non-null array with at least one element, so both null and empty count as
    /// nothing to serialize.
    /// </summary>
    public bool ShouldSerializeDepartments() => Departments is { Length: > 0 };

    public Guid[] UserIds { get; set; } = [];

    /// <summary>
    /// Same rule as for Departments: a null or empty UserIds array reports false.
    /// </summary>
    public bool ShouldSerializeUserIds() => UserIds is { Length: > 0 };

    public GeoLocation? GeoLocation { get; set; }

    public string? InvoiceCalculationNote { get; set; }
}

/// <summary>
/// Adds no members, so creating a project sends exactly the ProjectBase fields and never an Id.
/// </summary>
public class CreateProjectCommand : ProjectBase
{}

public class Project : ProjectBase
{
    public int Id { get; set; }

    public bool IsOrder { get; set; }

    public double CalculatedTimeConsumption { get; set; }

    public DateTime? Created { get; set; }

    public DateTime? Updated { get; set; }

    public Guid? HSEResponsibleId { get; set; }

    public Guid? QAResponsibleId { get; set; }

    /// <summary>
    /// Sits beside CalculatedTimeConsumption as a separate value; nothing here derives one from the
    /// other.
    /// </summary>
    public double TimeConsumption { get; set; }
}

public class ProjectCollection
{
    public int Count { get; set; }

    /// <summary>
    /// Offset and Count locate this page within TotalCount records, for example Offset 100, Count
    /// 50, TotalCount 230.
    /// </summary>
    public int Offset { get; set; }

    public int TotalCount { get; set; }

    public Project[] Items { get; set; } = [];

    /// <summary>
    /// Reports false when Items is null or empty.
    /// </summary>
    public bool ShouldSerializeItems() => Items is { Length: > 0 };
}

public class ProjectMetadata
{
    public int ProjectId { get; set; }

    public string? ProjectName { get; set; }

    public string? ProjectNumber { get; set; }
}
