/*
 * Form that implements IProgressController by forwarding every call, with its overlay flag, to one
 * ProgressBarHelper created for this form. Subclasses therefore get progress display and the
 * helpers that wrap an async call.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Controls;

public class FormWithProgressBar : XtraForm, IProgressController
{
    private readonly ProgressBarHelper _progressBarHelper;

    public FormWithProgressBar()
    {
        // The helper is built with this form and kept for the form's lifetime.
        _progressBarHelper = new ProgressBarHelper(this);
    }

    public void ShowProgressBar(bool overlay = false)
    {
        _progressBarHelper.ShowProgressBar(overlay);
    }

    public void HideProgressBar()
    {
        _progressBarHelper.HideProgressBar();
    }

    public Task<TResult> WithProgressBarAsync<TResult>(Func<Task<TResult>> func, bool overlay = false)
    {
        return _progressBarHelper.WithProgressBarAsync(func, overlay);
    }

    public Task WithProgressBarAsync(Func<Task> func, bool overlay = false)
    {
        return _progressBarHelper.WithProgressBarAsync(func, overlay);
    }
}
