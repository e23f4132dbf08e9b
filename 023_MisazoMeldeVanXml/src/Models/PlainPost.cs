/*
 * Flat record of one imported post: Id, price, unit, quantity and text, with optional risk, error
 * and budget links.
 */
namespace Misazo.MeldeVan.Xml.Models;

public class PlainPost
{
    #region Properties

    public string Id { get; set; }

    public decimal? UnitPrice { get; set; }

    public string Unit { get; set; }

    public decimal? Quantity { get; set; }

    public Guid? RiskId { get; set; }

    public decimal? RiskPrice { get; set; }

    public string Text { get; set; }

    public string Error { get; set; }

    public Domain.Entities.TenderBudget TenderBudget { get; set; }

    public BudgetModel Budget { get; set; }

    #endregion
}
