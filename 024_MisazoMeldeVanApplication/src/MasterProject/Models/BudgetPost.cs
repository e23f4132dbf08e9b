/*
 * Budget line model whose figures and ids are set once at construction. Its RTF description, RTF
 * extended notes and calculations stay unset until LoadInfo fills them in one step.
 * LoadBudgetPostInfoHandler calls LoadInfo only while InfoLoaded is false, so the database is read
 * at most once per instance. ContributionMargin is recomputed from PostPrice and PostCost on each
 * read.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.MasterProject.Models;

public class BudgetPost : IBudgetComparable, ISequenceNrComparable
{
    public Guid ProjectId { get; init; }
    public Guid BudgetId { get; init; }
    public Guid? AdditionId { get; init; }
    public Guid? PostnrChapterId { get; init; }
    public Guid? DescriptionId { get; init; }
    public Guid? ExtNotesId { get; init; }
    public string PostNr { get; init; }
    public string WorkCode { get; init; }
    public decimal Quantity { get; init; }
    public decimal UnitCost { get; init; }
    public decimal PostCost { get; init; }
    public decimal MarkupPercent { get; init; }
    public decimal VatRate { get; init; }
    public decimal PostPrice { get; init; }
    public decimal UnitPrice { get; init; }
    public decimal VatAmount { get; init; }
    public decimal PostPriceUnrounded { get; init; }
    public string UnitName { get; init; }
    public string ChapterPath { get; init; }
    public string Notes { get; init; }
    public string SequenceNr1 { get; init; }
    public string SequenceNr2 { get; init; }
    public bool IsAlternative { get; init; }
    public bool IsOptional { get; init; }
    public decimal Risk1Percent { get; init; }
    public decimal Risk2Percent { get; init; }

    // Loaded with LoadInfo
    public bool InfoLoaded { get; private set; }
    /// <summary>
    /// Only LoadInfo can set this, unlike DescriptionPlainText, which is set at construction.
    /// </summary>
    public string DescriptionRtf { get; private set; }
    public string DescriptionPlainText { get; init; }
    public string ExtNotesRtf { get; private set; }

    #region Calculated properties

    /// <summary>
    /// Calculated properties: Dekningsbidrag
    /// </summary>
    public decimal ContributionMargin => PostPrice - PostCost;

    #endregion

    /// <summary>
    /// Null until LoadInfo runs.
    /// </summary>
    public List<Calculation> Calculations { get; private set; }

    /// <summary>
    /// Sets all three values and the flag together, storing null arguments as given; a second call
    /// overwrites the earlier values.
    /// </summary>
    public void LoadInfo(string desc, string ext, List<Calculation> calcs)
    {
        InfoLoaded = true;
        DescriptionRtf = desc;
        ExtNotesRtf = ext;
        Calculations = calcs;
    }
}
