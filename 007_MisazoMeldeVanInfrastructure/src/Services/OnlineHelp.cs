/*
 * Opens the configured online help address, or a chapter page beneath it, by starting explorer
 * with the URL.
 */
using System.Diagnostics;
using Flurl;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class OnlineHelp : IOnlineHelp
{
    private readonly string _baseUri;

    public OnlineHelp(IInfrastructureSettings settings)
    {
        _baseUri = settings.OnlineHelpUri;
    }

    public void Open()
    {
        Process.Start("explorer", _baseUri);
    }

    public void Open(HelpChapters chapter)
    {
        // The chapter's enum member value becomes the extra path segment appended to the base
        // address.
        var path = chapter.GetEnumMemberValue();

        var url = _baseUri.AppendPathSegment(path);

        Process.Start("explorer", (string)url);
    }
}
