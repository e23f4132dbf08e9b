/*
 * An optional project id and three boolean options, all false unless set; the project id may be
 * null.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ReloadBudgetArgs
{
    public Guid? ProjectId { get; set; }
    public bool PreventPeripheryLoading { get; set; }
    public bool ReloadPriceRequests { get; set; }
    public bool ReloadPrognosis { get; set; }
}
