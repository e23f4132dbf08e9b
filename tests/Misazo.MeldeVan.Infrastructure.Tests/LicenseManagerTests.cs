/*
 * Tests LicenseManager.Validate in three setups: an empty licence number, a service that cannot be
 * reached, and a local HttpListener that answers with a SOAP result of false. Each setup expects
 * its own ValidationResult. The last also checks that the request carried the licence number and
 * that no standard licences were granted.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Extensions.Logging.Abstractions;
using Misazo.MeldeVan.Infrastructure.Lic;
using Xunit;

namespace Misazo.MeldeVan.Infrastructure.Tests;

public class LicenseManagerTests
{
    /// <summary>
    /// Port 0 lets the OS choose a free port. The port is read and then released, so afterwards
    /// nothing listens on it.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void Validate_RefusesALicenceWithoutNumber()
    {
        // Guid.Empty is the case under test, and the expected result is NumberFormatError.
        var license = new License { Number = Guid.Empty, Service = "http://127.0.0.1:1/Service.asmx" };

        Assert.Equal(LicenseManager.ValidationResult.NumberFormatError, new LicenseManager(license, NullLogger.Instance).Validate());
    }

    [Theory]
    [InlineData("not an address")]
    [InlineData("http://127.0.0.1:{port}/Service.asmx")]
    public void Validate_WithoutAReachableService_RefusesAsNoService(string service)
    {
        // {port} becomes a just-released loopback port where nothing listens, while the first case
        // is not an address at all. Both are expected to give NoGeminiService.
        var license = new License { Number = Guid.NewGuid(), Service = service.Replace("{port}", FreePort().ToString()) };

        Assert.Equal(LicenseManager.ValidationResult.NoGeminiService, new LicenseManager(license, NullLogger.Instance).Validate());
    }

    [Fact]
    public async Task Validate_WhenTheServiceRefuses_IsNotValidAndGrantsNothing()
    {
        string prefix = $"http://127.0.0.1:{FreePort()}/";
        using var service = new HttpListener();
        service.Prefixes.Add(prefix);
        service.Start();
        string? request = null;
        // Serves exactly one request: it records the request body, then replies with a SOAP
        // envelope whose ValidateLicenseResult is false.
        var answering = Task.Run(async () =>
        {
            var context = await service.GetContextAsync();
            request = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
            byte[] reply = Encoding.UTF8.GetBytes(
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                "<ValidateLicenseResponse xmlns=\"http://tempuri.org/\"><ValidateLicenseResult>false</ValidateLicenseResult></ValidateLicenseResponse>" +
                "</s:Body></s:Envelope>");
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.OutputStream.WriteAsync(reply);
            context.Response.Close();
        });
        var license = new License { Number = Guid.NewGuid(), Service = prefix + "Service.asmx" };

        // The synchronous Validate runs on the thread pool while the listener task answers it.
        var result = await Task.Run(() => new LicenseManager(license, NullLogger.Instance).Validate());
        // Awaiting the listener after Validate ensures request has been set before it is checked.
        await answering;

        Assert.Equal(LicenseManager.ValidationResult.NotValid, result);
        Assert.Contains(license.Number.ToString(), request);
        Assert.Equal(0, license.StandardLicenses);
    }
}
