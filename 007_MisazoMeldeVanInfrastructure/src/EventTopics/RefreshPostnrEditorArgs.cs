/*
 * Settable holder for a project id; if never set, the id stays Guid.Empty.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class RefreshPostnrEditorArgs
    {
        public Guid ProjectId { get; set; }
    }
}
