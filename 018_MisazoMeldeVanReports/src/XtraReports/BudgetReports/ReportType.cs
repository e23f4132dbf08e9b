namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget report layout types (ReportLayout.Type) that print an offer. OfferBudget is the offer
/// layout (type 6, ReportNames.BudgetReports.Budget); the timeout reports have no layout in the
/// database yet.
/// </summary>
public enum ReportType : byte
{
    OfferBudget = 6,
    OfferTimeoutReport = 7,
    OfferSeqTimeoutReport = 8
}
