/*
 * Data model for one work-hours record and for a paged collection of such records.
 * JsonPropertyName attributes fix JSON names that differ from the C# names: ID-suffixed keys such
 * as CompanyID map to Id properties, and TimeKonto keys map to the TimeAccount properties. Many
 * flags and amounts are nullable, so a missing value stays distinct from false or zero.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class WorkHours
{
    /// <summary>
    /// Reads and writes the JSON key CompanyID, so a JSON field named CompanyId would not match it.
    /// </summary>
    [JsonPropertyName("CompanyID")]
    public int CompanyId { get; set; }

    [JsonPropertyName("UserID")]
    public Guid UserId { get; set; }

    public string? EmployeeNo { get; set; }

    [JsonPropertyName("WorkHourID")]
    public int WorkHourId { get; set; }

    /// <summary>
    /// Three-state flags: null means no value was given, which is different from false.
    /// ForemanAttested and ProjectAdminAttested work the same way.
    /// </summary>
    public bool? AdminAttested { get; set; }

    public bool? ProjectAdminAttested { get; set; }

    public bool? ForemanAttested { get; set; }

    public bool Exported { get; set; }

    public bool Invoiced { get; set; }

    public DateTime? Date { get; set; }

    [JsonPropertyName("DepartmentIDUser")]
    public int? DepartmentIdUser { get; set; }

    [JsonPropertyName("DepartmentIDHours")]
    public int? DepartmentIdHours { get; set; }

    public bool? Deviation { get; set; }

    public bool? ChangeHours { get; set; }

    public bool? PriceWork { get; set; }

    public string? AeNumber { get; set; }

    public int WorkDescriptionId { get; set; }

    public int? WageId { get; set; }

    public string? WageName { get; set; }

    public string? WageCode { get; set; }

    public bool WageAddition { get; set; }

    public bool UnitAddition { get; set; }

    public bool Diet { get; set; }

    /// <summary>
    /// Maps the JSON key TimeKontoLine to the renamed property; removing the attribute would break
    /// the match.
    /// </summary>
    [JsonPropertyName("TimeKontoLine")]
    public bool TimeAccountLine { get; set; }

    public double? OrdinaryHoursFrom { get; set; }

    public double? OrdinaryHoursTo { get; set; }

    /// <summary>
    /// OrdinaryHours, BreakTime and NetHours are stored as given; nothing here computes NetHours
    /// from the others.
    /// </summary>
    public double? OrdinaryHours { get; set; }

    public double? BreakTime { get; set; }

    /// <summary>
    /// Maps the JSON key TimeKontoHours in the same way as TimeKontoLine.
    /// </summary>
    [JsonPropertyName("TimeKontoHours")]
    public double? TimeAccountHours { get; set; }

    public double? NetHours { get; set; }

    public double? DailyWorkHours { get; set; }

    public string? Comment { get; set; }

    public string? AdminComment { get; set; }

    public int? MachineHourId { get; set; }

    public int? EquipmentId { get; set; }

    public string? EquipmentCode { get; set; }

    public string? WorkDescriptionCode { get; set; }

    public string? WorkDescription { get; set; }

    public int? WorkDescriptionCategoryId { get; set; }

    public bool IsOrder { get; set; }

    [JsonPropertyName("ProjectID")]
    public int ProjectId { get; set; }

    /// <summary>
    /// ProjectNo and ProjectNumber are two separate fields; SubProjectNo and SubProjectNumber below
    /// follow the same pattern.
    /// </summary>
    public string? ProjectNo { get; set; }

    public string? ProjectNumber { get; set; }

    public string? ProjectName { get; set; }

    /// <summary>
    /// Keeps its JSON-style name with no attribute, unlike the other ID properties.
    /// </summary>
    public int[] DepartmentIDsProject { get; set; } = [];

    /// <summary>
    /// Reports false when the array is null or empty.
    /// </summary>
    public bool ShouldSerializeDepartmentIDsProject() => DepartmentIDsProject is { Length: > 0 };

    [JsonPropertyName("SubProjectID")]
    public int? SubProjectId { get; set; }

    public string? SubProjectNo { get; set; }

    public string? SubProjectNumber { get; set; }

    public string? SubProjectName { get; set; }

    [JsonPropertyName("AreaID")]
    public int? AreaId { get; set; }

    public string? AreaNumber { get; set; }

    public string? AreaName { get; set; }

    public bool ExportedExternal { get; set; }

    public string? ExportedExternalId { get; set; }

    public DateTime? LastUpdated { get; set; }
}

public class WorkHoursCollection
{
    public int Count { get; set; }

    public int Offset { get; set; }

    public int TotalCount { get; set; }

    public WorkHours[] Items { get; set; } = [];

    /// <summary>
    /// Reports false when Items is null or empty, as in the other collections.
    /// </summary>
    public bool ShouldSerializeItems()
    {
        return Items is { Length: > 0 };
    }
}
