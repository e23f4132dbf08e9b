/*
 * Derives from EventArgs and carries four independent boolean display flags, all false unless set.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class CheckBudgetArgs : EventArgs
{
    public bool ShowAllPosts { get; set; }

    public bool ShowNotCalcPosts { get; set; }

    public bool ShowInvalidPosts { get; set; }

    public bool ShowFrequencyPosts { get; set; }
}
