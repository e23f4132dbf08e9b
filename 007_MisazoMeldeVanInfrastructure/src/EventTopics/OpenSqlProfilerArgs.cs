/*
 * Empty class with no state, so all instances are interchangeable.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class OpenSqlProfilerArgs
    {
        
    }
}
