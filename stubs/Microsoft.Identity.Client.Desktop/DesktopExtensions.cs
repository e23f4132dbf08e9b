// Stand-in for the package Microsoft.Identity.Client.Desktop, which no registry here serves; written from its one caller
// (026 AuthenticationContext). The real package swaps in the Windows embedded web view for interactive sign-in; this
// stand-in leaves the builder as it is, so MSAL signs in through its own default browser.
namespace Microsoft.Identity.Client;

public static class DesktopExtensions
{
    public static PublicClientApplicationBuilder WithWindowsEmbeddedBrowserSupport(this PublicClientApplicationBuilder builder) => builder;
}
