/*
 * ProjectArgs plus an optional budget id to focus and an unread-notes flag.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ShowBudgetArgs : ProjectArgs
    {
        public Guid? FocusBudgetId { get; set; }
        public bool ShowUnreadNotes { get; set; }
    }
}
