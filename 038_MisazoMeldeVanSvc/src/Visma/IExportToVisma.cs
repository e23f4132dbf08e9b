using System;
using System.Threading;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Svc.Visma
{
    /// <summary>
    /// Export works per outgoing invoice, identified by its Guid.
    /// </summary>
    public interface IExportToVisma
    {
        /// <summary>
        /// Exports a batch to Visma
        /// </summary>
        Task ExportAsync(Guid outgoingInvoiceId, CancellationToken cancellationToken = default);
    }
}
