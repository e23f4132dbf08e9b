/*
 * Carries the states of the three JsonViewer filter checkboxes, sent together whenever any one of
 * them changes.
 */
using System;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

public class FilterChangedArgs : EventArgs
{
    public bool Differential { get; init; }

    public bool CalculatedDifferential { get; init; }

    public bool Total { get; init; }
}
