/*
 * One imported invoice row, holding its parsed fields, resolved ids and validation state. Validity
 * is derived from InvalidProperties: the row is valid only while that set is empty. It has minor
 * errors when the set holds any name outside the four main fields in _mainValidationProperties.
 */
using System.Dynamic;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Models;

public class InvoiceImportItem : IJsonProperties
{
    public string CustomerCode { get; set; }
    public string CustomerName { get; set; }
    public DateTime? InvoiceDate { get; set; }
    public string InvoiceNr { get; set; }
    public string OrderNr { get; set; }
    public DateTime? InvoiceDeadline { get; set; }
    public DateTime? InvoiceArrived { get; set; }
    public decimal? Amount { get; set; }
    public string VoucherNr { get; set; }
    public string ImportId { get; set; }
    public string ProjectNr { get; set; }
    public string CostGroupCode { get; set; }
    public string AdditionNr { get; set; }
    /// <summary>
    /// Expression-bodied, so the extension runs again on every read.
    /// </summary>
    public ExpandoObject DynamicProperties => this.GetDynamicProperties();
    public string JsonProperties { get; set; }
    public bool Selected { get; set; }
    public bool Existing { get; set; }

    public bool Valid => InvalidProperties.Count == 0;

    /// <summary>
    /// For example, {"Amount"} gives Valid false and HasMinorErrors true, while {"ProjectNr"} gives
    /// Valid false and HasMinorErrors false.
    /// </summary>
    public bool HasMinorErrors => InvalidProperties.Except(_mainValidationProperties).Any();

    /// <summary>
    /// Stores property names; adding a name already in the set has no effect.
    /// </summary>
    public HashSet<string> InvalidProperties { get; set; } = [];

    public Customer Customer { get; set; }

    public Guid? ProjectId { get; set; }

    public Guid? CostGroupId { get; set; }

    public Guid? AdditionId { get; set; }

    private readonly string[] _mainValidationProperties =
    [
        nameof(CustomerCode),
        nameof(CustomerName),
        nameof(ProjectNr),
        nameof(CostGroupCode)
    ];
}
