/*
 * Mutable data model for a machine record that maps to JSON. Arrays start out empty rather than
 * null, so a new instance can be enumerated without null checks. Numeric fields that are not
 * nullable default to 0 when no value is set.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class Machine
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? InternalNumber { get; set; }

    /// <summary>
    /// Holds only the id and name of each user, not the full User record.
    /// </summary>
    public UserMetadata[] ResponsibleUsers { get; set; } = [];

    public int CategoryId { get; set; }

    public string? RegistrationNumber { get; set; }

    public string? Description { get; set; }

    public int HoursUsed { get; set; }

    /// <summary>
    /// The JSON name keeps the spelling MilageKm; changing this attribute would stop the property
    /// from matching that field.
    /// </summary>
    [JsonPropertyName("MilageKm")]
    public int MileageKm { get; set; }

    public int ModelYear { get; set; }

    public string? Location { get; set; }

    public DateTime? LocationDateTime { get; set; }

    public DateTime? DateAcquired { get; set; }

    public bool IsActive { get; set; }

    public string? Comment { get; set; }

    public double? PricePerHour { get; set; }

    public string? SerialNumber { get; set; }

    public int[] DepartmentIds { get; set; } = [];

    public string? CategoryName { get; set; }

    public double? InternalCost { get; set; }

    public string? Code { get; set; }

    public bool HideInTransportation { get; set; }

    public double MaxTons { get; set; }

    public double MaxM3 { get; set; }

    public string? ImageUrl { get; set; }

    public bool Trailer { get; set; }

    public bool ShowInRegistrations { get; set; }
}
