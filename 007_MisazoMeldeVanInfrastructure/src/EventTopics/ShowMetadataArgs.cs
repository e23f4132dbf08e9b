/*
 * ProjectArgs plus a ShowGcTab flag, which is false unless explicitly set.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ShowMetadataArgs : ProjectArgs
    {
        public bool ShowGcTab { get; set; }
    }
}
