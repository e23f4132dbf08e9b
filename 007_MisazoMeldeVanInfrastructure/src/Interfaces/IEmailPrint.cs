using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

/// <summary>
/// The reports an e-mail carries as attachments (implemented by the Reports part).
/// </summary>
public interface IEmailPrint
{
    string GetPriceRequestReportName(string name, IReadonlyProject project, Tender tender);

    Task GeneratePriceRequestReportAsync(IReadonlyProject project, Subcontractor subcontractor, Tender tender, bool currentSorting, string filename);

    Task GenerateOrderReportAsync(IReadonlyProject project, Subcontractor subcontractor, Tender tender, bool currentSorting, string filename);
}
