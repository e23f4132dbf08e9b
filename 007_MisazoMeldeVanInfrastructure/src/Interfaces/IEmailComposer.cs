using System.Threading.Tasks;
using Misazo.MeldeVan.Infrastructure.Services;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface IEmailComposer
{
    /// <summary>
    /// Returns the path of the composed .eml file.
    /// </summary>
    Task<string> ComposeOrderEmailAsync(EmailComposer.ComposeOrderEmailRequest request);

    Task<EmailComposer.ComposePriceRequestEmailResult> ComposePriceRequestEmailAsync(EmailComposer.ComposePriceRequestEmailRequest r);
}
