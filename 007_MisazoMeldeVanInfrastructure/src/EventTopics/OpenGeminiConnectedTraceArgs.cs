/*
 * Empty type with no fields, so only its type carries meaning.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class OpenGeminiConnectedTraceArgs
    {
    }
}
