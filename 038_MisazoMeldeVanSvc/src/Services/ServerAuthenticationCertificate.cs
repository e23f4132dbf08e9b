/*
 * Finds or creates a self-signed server certificate in the Root store of the given location,
 * matched by its friendly name. GetOrAdd removes a stored certificate that is outside its validity
 * period or lacks any requested alternative name, and then creates and stores a new one with
 * Create. GetSubjectAlternativeNames turns the certificate's formatted alternative-name extension
 * into plain strings for that comparison. Any exception is logged and gives null.
 */
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Misazo.MeldeVan.Svc.Services;

public class ServerAuthenticationCertificate(ILogger<ServerAuthenticationCertificate> logger)
{
    public X509Certificate2? GetOrAdd(string subject, string[] alternativeNames, string friendlyName, StoreLocation location)
    {
        // A blank subject or friendly name returns null without opening the store.
        if (string.IsNullOrWhiteSpace(subject) || string.IsNullOrWhiteSpace(friendlyName))
            return null;

        try
        {
            using var certificateStore = new X509Store(StoreName.Root, location);
            // ReadWrite is needed because the method may remove and add certificates.
            certificateStore.Open(OpenFlags.ReadWrite);

            // Only the first certificate with that friendly name, compared case-insensitively, is
            // checked and possibly replaced.
            var certificate = certificateStore.Certificates
                .FirstOrDefault(c => string.Equals(c.FriendlyName, friendlyName, StringComparison.OrdinalIgnoreCase));

            var now = DateTimeOffset.Now;

            // A certificate that has expired, or is not yet valid, is removed from the store and
            // then recreated below.
            if (certificate is not null && (now < certificate.NotBefore || now > certificate.NotAfter))
            {
                certificateStore.Remove(certificate);
                certificate = null;
            }

            // When no alternative names are requested, the name check is skipped and any valid
            // certificate is kept.
            if (certificate is not null && alternativeNames.Length > 0)
            {
                var names = GetSubjectAlternativeNames(certificate);

                if (alternativeNames.Except(names).Any())
                {
                    certificateStore.Remove(certificate);
                    certificate = null;
                }
            }

            if (certificate is not null)
                return certificate;

            var newCertificate = Create(subject, alternativeNames, friendlyName);

            certificateStore.Add(newCertificate);

            return newCertificate;
        }
        catch (Exception exception)
        {
            // After logging, control falls through to the final return null.
            logger.LogError(exception, "Could not add server authentication certificate");
        }

        return null;
    }

    private static X509Certificate2 Create(
        string subject,
        IReadOnlyCollection<string> alternativeNames,
        string friendlyName)
    {
        // The key is disposed at the end of the method; the returned certificate carries its own
        // key loaded from the PFX bytes below.
        using var key = RSA.Create(2048);

        var request = new CertificateRequest("CN=" + subject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

        // Marks the certificate as a certificate authority with no path length limit, critical,
        // which together with KeyCertSign lets it sit in the Root store as its own issuer.
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
        // The OID is the standard TLS server-authentication extended key usage.
        request.CertificateExtensions.Add(
            new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], true)
        );
        request.CertificateExtensions.Add(
            new X509KeyUsageExtension(
                X509KeyUsageFlags.KeyCertSign
                | X509KeyUsageFlags.KeyEncipherment
                | X509KeyUsageFlags.DigitalSignature,
                false
            )
        );

        if (alternativeNames.Count != 0)
        {
            var sanBuilder = new SubjectAlternativeNameBuilder();

            foreach (var alternativeName in alternativeNames)
            {
                // Each name that parses as an IP address becomes an IP entry; every other name
                // becomes a DNS entry.
                if (IPAddress.TryParse(alternativeName, out var ipAddress))
                    sanBuilder.AddIpAddress(ipAddress);
                else
                    sanBuilder.AddDnsName(alternativeName);
            }

            request.CertificateExtensions.Add(sanBuilder.Build());
        }

        const int v_Expire_In_Years = 5;

        // Starting one second in the past makes the certificate valid at once.
        var notBefore = DateTimeOffset.Now.AddSeconds(-1);
        var notAfter = DateTimeOffset.Now.AddYears(v_Expire_In_Years);

        using var sharedCertificate = request.CreateSelfSigned(notBefore, notAfter);

        // Exporting to PFX and loading it again with PersistKeySet keeps the private key after the
        // certificate is added to the store; Exportable allows it to be exported again later.
        var d = sharedCertificate
            .Export(X509ContentType.Pfx);

        return new X509Certificate2(d, (string?)null, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable)
        {
            FriendlyName = friendlyName
        };
    }

    private static List<string> GetSubjectAlternativeNames(X509Certificate2 cert)
    {
        var list = new List<string>();
        var subjectAlternativeNameExtension = cert.Extensions
            .Where(n => n.Oid.Value == "2.5.29.17")
            .Select(n => new AsnEncodedData(n.Oid, n.RawData))
            .Select(n => n.Format(true))
            .FirstOrDefault();

        // A certificate with no such extension yields an empty list, so every requested name
        // counts as missing.
        if (string.IsNullOrEmpty(subjectAlternativeNameExtension))
            return [];

        var separators = new[] { '=', ':' };
        // Splitting on commas and on every kind of line break handles both single-line and
        // multi-line formatted output.
        var lines = subjectAlternativeNameExtension.Split(
            [",", "\r\n", "\r", "\n"],
            StringSplitOptions.TrimEntries
        );

        foreach (var line in lines)
        {
            // The value starts after the first '=' or ':'. For example, "DNS Name=localhost" gives
            // localhost, and "IP Address:::1" splits at the first ':' and gives ::1.
            var index = line.IndexOfAny(separators);

            if (index == -1)
                continue;

            var address = line[(index + 1)..];

            if (string.IsNullOrEmpty(address))
                continue;

            // IP addresses are rewritten in IPAddress.ToString form before being compared with the
            // requested names.
            if (IPAddress.TryParse(address, out var ip))
                address = ip.ToString();

            list.Add(address);
        }

        return list;
    }
}
