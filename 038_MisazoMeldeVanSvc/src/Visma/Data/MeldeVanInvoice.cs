namespace Misazo.MeldeVan.Svc.Visma.Data;

/// <summary>
/// An outgoing invoice exported to the accounting database; the accounting side fills in its own
/// invoice number and sum.
/// </summary>
public class MeldeVanInvoice
{
    public Guid Id { get; set; }

    public DateTime InvoiceDate { get; set; }

    public int SequenceNr { get; set; }

    public string? InvoiceType { get; set; }

    public string? CustomerName { get; set; }

    public string? CustomerCode { get; set; }

    public string? CustomerOrgNr { get; set; }

    public string? ProjectNr { get; set; }

    public string? ProjectName { get; set; }

    public decimal PeriodSum { get; set; }

    public decimal PeriodDeposit { get; set; }

    public decimal InvoiceSum { get; set; }

    public string? Addition { get; set; }

    public byte[]? InvoiceFile { get; set; }

    public string? VismaInvoiceNr { get; set; }

    public decimal VismaInvoiceSum { get; set; }
}
