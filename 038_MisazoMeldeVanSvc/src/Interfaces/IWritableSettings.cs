/*
 * Settings that persist themselves through a single parameterless Write call.
 */
namespace Misazo.MeldeVan.Svc.Interfaces
{
    public interface IWritableSettings
    {
        void Write();
    }
}
