/*
 * Wraps a Budget row as a prognosis line for display. Fixed figures sit in plain properties, while
 * PrognosedPercent and PrognosedQuantity read and write the Budget and raise PropertyChanged.
 * ReviewBudgetChanges then recomputes the other of the two from whichever the Budget reports as
 * modified.
 */
using System.ComponentModel;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Custom;

public class Prognosis : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public string PostNr { get; set; }

    public AdditionStatus AdditionStatus { get; set; }

    public string AdditionName { get; set; }

    public string BudgetDescription { get; set; }

    public decimal OriginalQuantity { get; set; }

    public string UnitName { get; set; }

    public decimal OriginalUnitPrice { get; set; }

    public decimal OriginalPostPrice { get; set; }

    public decimal TotalQuantity { get; set; }

    public decimal TotalPostPrice { get; set; }

    public decimal TotalPercent { get; set; }

    /// <summary>
    /// A share of the original post price: 80 percent of 1000 gives 800; with no Budget it is 0.
    /// </summary>
    public decimal PrognosedAmount => Budget?.PrognosedPercent * OriginalPostPrice / 100 ?? decimal.Zero;

    public decimal Difference => PrognosedAmount - OriginalPostPrice;

    public Guid? PostnrChapterId => Budget.PostnrChapterId;

    public decimal PrognosedPercent
    {
        get => Budget.PrognosedPercent;
        set
        {
            Budget.PrognosedPercent = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PrognosedPercent)));
        }
    }

    public decimal PrognosedQuantity
    {
        get => Budget.PrognosedQuantity;
        set
        {
            Budget.PrognosedQuantity = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PrognosedQuantity)));
        }
    }
    
    public Budget Budget { get; init; }

    public void ReviewBudgetChanges()
    {
        if (Budget.IsModified(c => c.PrognosedPercent))
        {
            // Percent takes precedence when both changed: 50 percent of an original quantity of 20
            // gives 10.
            Budget.PrognosedQuantity = OriginalQuantity * Budget.PrognosedPercent / 100m;
        }
        else if (Budget.IsModified(c => c.PrognosedQuantity))
        {
            // A zero original quantity gives 0 percent instead of dividing by zero; quantity 10 of
            // 20 gives 50.
            Budget.PrognosedPercent = OriginalQuantity == 0 ? 0 : Budget.PrognosedQuantity / OriginalQuantity * 100m;
        }
    }
}
