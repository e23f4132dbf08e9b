/*
 * Holds one budget line, which may also be a chapter post. It carries chapter code and name, the
 * post number, an ordering number, the text as RTF and as plain text, and the unit, quantity, unit
 * price and post price. It has no logic.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Misazo.MeldeVan.Domain.Custom;

public class BudgetAma
{
    public string ChapterCode { get; set; }
    public string ChapterName { get; set; }
    public bool IsChapterPost { get; set; }
    public string PostNr { get; set; }
    public int SequenceNr1 { get; set; }
    public string Rtf { get; set; }
    public string Plain { get; set; }
    public string Unit { get; set; }
    public decimal Quantity { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal PostPrice { get; set; }
}
