/*
 * Holds a WithAdditions flag, which is false by default.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class TimeworkModifiedArgs
    {
        public bool WithAdditions { get; set; }
    }
}
