/*
 * Adds progress bar display to UserControlEx by forwarding to a ProgressBarHelper built for this
 * control, which makes the control an IProgressController. Tasks registered to run before or after
 * view ready are wrapped so that each one runs inside WithProgressBarAsync in the default
 * non-overlay mode.
 */
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared;
using Timer = System.Windows.Forms.Timer;

namespace Misazo.MeldeVan.Controls;

[Localization("60671e8d-db87-419c-97c3-6bab819c5437")]
public class UserControlWithProgressBar : UserControlEx, IProgressController
{
    #region Public methods
    private readonly ProgressBarHelper _progressBarHelper;
    private System.ComponentModel.IContainer? components;

    public UserControlWithProgressBar()
    {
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

    /// <summary>
    /// Both overloads pass the overlay flag straight through, and this one returns the function's
    /// result.
    /// </summary>
    public Task<TResult> WithProgressBarAsync<TResult>(Func<Task<TResult>> func, bool overlay = false)
    {
        return _progressBarHelper.WithProgressBarAsync(func, overlay);
    }

    public Task WithProgressBarAsync(Func<Task> func, bool overlay = false)
    {
        return _progressBarHelper.WithProgressBarAsync(func, overlay);
    }

    public override void RunBeforeViewReady(Func<Task> task)
    {
        // The wrapper is built at registration, but the bar appears only while the task runs on
        // Load.
        base.RunBeforeViewReady(() => WithProgressBarAsync(task));
    }

    public override void RunAfterViewReady(Func<Task> task)
    {
        base.RunAfterViewReady(() => WithProgressBarAsync(task));
    }
    #endregion

    #region Private methods
    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
    #endregion
    #endregion
}
