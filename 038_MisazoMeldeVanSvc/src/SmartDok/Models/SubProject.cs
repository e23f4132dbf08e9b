/*
 * Sub-project data models built the same way as the project ones: a shared base, a creation
 * command with no extra members, a read model with server-supplied fields, and a paged collection.
 * A sub-project points to its parent through the ProjectId number and also through the
 * ProjectMetadata object on the read model.
 */
namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class SubProjectBase
{
    public int ProjectId { get; set; }

    public string? SubProjectName { get; set; }

    public string? SubProjectNumber { get; set; }

    public bool IsActive { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public string? DescriptionText { get; set; }

    public string? ClientCompanyName { get; set; }

    public string? DocumentUrl { get; set; }

    public double CalculatedHourUse { get; set; }

    public string? Location { get; set; }

    public GeoLocation? GeoLocation { get; set; }

    public string? InvoiceCalculationNote { get; set; }
}

public class CreateSubProjectCommand : SubProjectBase
{}

public class SubProject : SubProjectBase
{
    public int Id { get; set; }

    /// <summary>
    /// Holds the parent's number and name together with its id, which can repeat the value of
    /// ProjectId.
    /// </summary>
    public ProjectMetadata? Project { get; set; }

    public DateTime? Updated { get; set; }

    public Guid? HSEResponsibleId { get; set; }

    public Guid? QAResponsibleId { get; set; }

    public double TimeConsumption { get; set; }
}

public class SubProjectCollection
{
    public int Count { get; set; }

    public int Offset { get; set; }

    public int TotalCount { get; set; }

    public SubProject[] Items { get; set; } = [];

    /// <summary>
    /// Reports false when Items is null or empty.
    /// </summary>
    public bool ShouldSerializeItems() => Items is { Length: > 0 };
}
