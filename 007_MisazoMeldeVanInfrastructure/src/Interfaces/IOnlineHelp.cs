/*
 * Opens the online help, either generally or at one chapter.
 */
using Misazo.MeldeVan.Infrastructure.Constants;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface IOnlineHelp
{
    void Open();

    void Open(HelpChapters chapter);
}
