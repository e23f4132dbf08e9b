/*
 * Carries a project id, three optional ids that stay null unless set, and two boolean flags that
 * are false by default.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ExportBudgetToXmlArgs
{
    public Guid ProjectId { get; set; }

    public Guid? AdditionId { get; set; }

    public Guid? OutgoingInvoiceId { get; set; }

    public Guid? SubcontractorId { get; set; }

    public bool FromBudget { get; set; }

    public bool FromProjectList { get; set; }
}
