/*
 * Holds an optional From/To date range, with both ends null unless set, and an additions flag.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class IncomingInvoiceChangedArgs
{
    public DateTime? From { get; set; }

    public DateTime? To { get; set; }

    public bool WithAdditions { get; set; }
}
