/*
 * Shows or hides a progress bar, optionally as an overlay, or runs an asynchronous operation under
 * it and returns its result.
 */
using System;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Controls;

public interface IProgressController
{
    public void ShowProgressBar(bool overlay = false);
    public void HideProgressBar();
    public Task<TResult> WithProgressBarAsync<TResult>(Func<Task<TResult>> func, bool overlay = false);
    public Task WithProgressBarAsync(Func<Task> func, bool overlay = false);
}
