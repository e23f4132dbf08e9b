using System;
using System.ServiceModel;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Infrastructure.LicenseServiceWCF;
using Misazo.MeldeVan.Infrastructure.Services;

namespace Misazo.MeldeVan.Infrastructure.Lic;

/// <summary>
/// Checks a licence with the licence service at the licence's own service address. Only the
/// service can accept a licence: a number it does not accept, an answer it does not give, or a
/// service that cannot be reached all refuse.
/// </summary>
public class LicenseManager
{
    public enum ValidationResult
    {
        Valid,

        /// <summary>
        /// The same outcome as Valid.
        /// </summary>
        Validated = Valid,

        /// <summary>
        /// The service refused the licence.
        /// </summary>
        NotValid,

        /// <summary>
        /// No licence number was given.
        /// </summary>
        NumberFormatError,

        /// <summary>
        /// The service address is missing or wrong, or the service did not answer.
        /// </summary>
        NoGeminiService,
    }

    private readonly License _license;
    private readonly ILogger _logger;

    public LicenseManager(License license, ILogger logger)
    {
        _license = license;
        _logger = logger;
    }

    /// <summary>
    /// Asks the service whether the licence number is valid (its answer is read as true/false) and,
    /// if so, how many work-code licences it grants.
    /// </summary>
    public ValidationResult Validate()
    {
        if (_license is null || _license.Number == Guid.Empty)
        {
            return ValidationResult.NumberFormatError;
        }

        if (!Uri.TryCreate(_license.Service, UriKind.Absolute, out Uri? address)
            || (address.Scheme != Uri.UriSchemeHttp && address.Scheme != Uri.UriSchemeHttps))
        {
            return ValidationResult.NoGeminiService;
        }

        System.ServiceModel.Channels.Binding binding = address.Scheme == Uri.UriSchemeHttps
            ? new BasicHttpsBinding()
            : new BasicHttpBinding();
        var client = new ServiceSoapClient(binding, new EndpointAddress(address));
        client.Endpoint.EndpointBehaviors.Add(new ServiceTracingBehavior(_logger));
        try
        {
            string licenseCode = _license.Number.ToString();
            string answer = client.ValidateLicense(licenseCode);
            if (!bool.TryParse(answer, out bool valid) || !valid)
            {
                _logger.LogWarning("Licence {Number} was refused by {Service}", _license.Number, _license.Service);
                return ValidationResult.NotValid;
            }

            _license.StandardLicenses = client.GetWorkCodePermittedUserCount(licenseCode);
            return ValidationResult.Valid;
        }
        catch (Exception ex) when (ex is CommunicationException or TimeoutException)
        {
            _logger.LogError(ex, "Licence service {Service} could not be reached", _license.Service);
            return ValidationResult.NoGeminiService;
        }
        finally
        {
            client.Abort();
        }
    }
}
