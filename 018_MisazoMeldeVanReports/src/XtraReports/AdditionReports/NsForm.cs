namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports;

/// <summary>
/// The members the NS addition forms print, shared by the forms of each standard: the deviation
/// notice with what its first-commit forms bind, the specification with the consequences for cost
/// and progress, and the response with the addition's status and comments.
/// </summary>
public static class NsForm
{
    public static readonly string[] Deviation =
    [
        "Project.Name", "Name", "CustomerName", "Addition.AdditionTypeNameUpper", "Addition.AdditionReasonName",
        "Addition.AdditionPriceChangeName", "Addition.AdditionCostSpecificationName", "Addition.OfferActualPeriod",
        "Addition.AnswerDeadlineDate", "Addition.DeadlineDelayReason", "Addition.WorkerName", "Addition.DescriptionRtf"
    ];

    public static readonly string[] Specification =
    [
        "Project.Name", "Name", "CustomerName", "Addition.WorkerName", "Addition.AnswerDeadlineDate",
        "Addition.CompensationConsequenceRtf", "Addition.ProgressConsequenceRtf"
    ];

    public static readonly string[] Response =
    [
        "Project.Name", "Name", "CustomerName", "Addition.AdditionStatusName", "Addition.Comments", "Addition.WorkerName"
    ];
}
