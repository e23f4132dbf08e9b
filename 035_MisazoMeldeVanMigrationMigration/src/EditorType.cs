namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Report layout kinds, stored as ReportLayout.Type. 1 to 5 are the layouts the budget report
/// treats apart (summaries without detail, calculation, notes, VAT documentation, old
/// calculation); the others print the posts.
/// </summary>
public enum EditorType : byte
{
    Request = 0,
    Summaries = 1,
    Calculation = 2,
    Notes = 3,
    VatDocumentation = 4,
    XCalculation = 5,
    Offer = 6
}
