/*
 * Declares the worker look-up view contract and a delegate that returns its presenter for a given
 * view instance.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Controls2;

public interface ILookUpWorker : IViewWithCommand<ILookUpWorkerCommand>, IView
{
    void Init();
    void LoadWorkers(List<Worker> workers);
    /// <summary>
    /// Calling with no predicate passes null.
    /// </summary>
    void FilterWorkers(Func<Worker, bool> predicate = null);
    void SetNameAsValue();
}

/// <summary>
/// The view is passed in, not created by the delegate.
/// </summary>
public delegate IPresenter<ILookUpWorker> LookUpWorkerFactory(ILookUpWorker view);
