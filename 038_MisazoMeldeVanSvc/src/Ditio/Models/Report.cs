namespace Misazo.MeldeVan.Svc.Ditio.Models;

/// <summary>
/// One reported line of the external report: hours of an employee and/or a resource on a project task.
/// </summary>
public class Report
{
    public string? Id { get; set; }

    public string? ProjectId { get; set; }

    public string? TaskId { get; set; }

    public string? EmployeeNumber { get; set; }

    public string? ResourceId { get; set; }

    public DateTime? StartDateTime { get; set; }

    public DateTime? StopDateTime { get; set; }

    public decimal Qty { get; set; }

    public string? Description { get; set; }

    public DateTime? CreatedDateTime { get; set; }

    public DateTime? ModifiedDateTime { get; set; }
}
