using System.Net.Http;
using Misazo.MeldeVan.ActiveDirectory;

namespace Misazo.MeldeVan.Infrastructure.App;

/// <summary>
/// The MeldeVan application registration: clients of the Azure APIs signed in as the user.
/// </summary>
public interface IMeldeVanApp
{
    AzureManagement GetAzureManagement(DelegatingHandler handler = null);

    MicrosoftGraph GetMicrosoftGraph(DelegatingHandler handler = null);
}
