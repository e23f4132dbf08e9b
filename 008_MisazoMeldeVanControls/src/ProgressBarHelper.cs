/*
 * Shows a marquee progress bar across the top of an owner control while async work runs,
 * optionally with a black flyout panel drawn at 0.1 opacity over the owner. The
 * WithProgressBarAsync overloads call ShowProgressBar, await the delegate and call HideProgressBar
 * in finally, so the bar hides even when the work throws. The bar joins the owner's controls on
 * first show, the overlay is built lazily on the first overlay request, and both are disposed with
 * the owner.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Controls;

public class ProgressBarHelper
{
    private readonly Control _owner;

    public ProgressBarHelper(Control owner)
    {
        _owner = owner;

        // Ten pixels high at the top-left, anchored left and right so it stretches with the owner.
        // It stays hidden until the first show.
        _progressBar = new()
        {
            Visible = false,
            Location = new(0, 0),
            Height = 10,
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
        };
        _progressBar.LookAndFeel.UseDefaultLookAndFeel = false;
        _progressBar.LookAndFeel.SkinName = "The Bezier";


        // Lazy, so the panel exists only after some call asks for an overlay.
        _overlay = new(() =>
        {
            var panel = new FlyoutPanel
            {
                OwnerControl = owner,
                Dock = DockStyle.Top,
                BackColor = System.Drawing.Color.Black
            };
            panel.Shown += overlay_Shown;

            return panel;
        });

        // The overlay is disposed only if it was created, so disposal never builds it. It is
        // detached from the owner first.
        owner.Disposed += (_, _) =>
        {
            _progressBar.Dispose();
            if (_overlay.IsValueCreated)
            {
                _overlay.Value.OwnerControl = null;
                _overlay.Value.Dispose();
            }
        };
    }

    [NotNull]
    private readonly Lazy<FlyoutPanel> _overlay;
    [NotNull]
    private readonly MarqueeNotFocusable _progressBar;

    /// <summary>
    /// The overlay takes the owner's height at call time. The bar's width is set only when it is
    /// first added, and its anchors keep it sized after that.
    /// </summary>
    public void ShowProgressBar(bool overlay = false)
    {
        if (overlay)
        {
            _overlay.Value.Height = _owner.Height;
            _overlay.Value.ShowPopup(true);
        }

        if (!_owner.Controls.Contains(_progressBar))
        {
            _progressBar.Width = _owner.Width;
            _owner.Controls.Add(_progressBar);
        }

        // Unstopping restarts the marquee animation, and BringToFront keeps the bar above the
        // owner's other children.
        _progressBar.Properties.Stopped = false;
        _progressBar.Show();
        _progressBar.BringToFront();
    }

    public void HideProgressBar()
    {
        // Hides any overlay that was created, even if this round did not request one, without
        // creating a new one.
        if (_overlay.IsValueCreated)
            _overlay.Value.HidePopup(true);

        _progressBar.Properties.Stopped = true;
        _progressBar.Hide();
    }

    public virtual async Task<TResult> WithProgressBarAsync<TResult>(Func<Task<TResult>> func, bool overlay = false)
    {
        ShowProgressBar(overlay);
        try
        {
            return await func();
        }
        finally
        {
            HideProgressBar();
        }
    }

    public virtual async Task WithProgressBarAsync(Func<Task> func, bool overlay = false)
    {
        ShowProgressBar(overlay);
        try
        {
            await func();
        }
        finally
        {
            HideProgressBar();
        }
    }

    /// <summary>
    /// Turning off the Selectable and UserMouse styles keeps the bar from taking focus or handling
    /// the mouse itself.
    /// </summary>
    class MarqueeNotFocusable : MarqueeProgressBarControl
    {
        public MarqueeNotFocusable()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.UserMouse, false);
        }
    }

    /// <summary>
    /// Sets the popup form to 0.1 opacity so the owner stays faintly visible under the black panel.
    /// Nothing happens if no info is available.
    /// </summary>
    private static void overlay_Shown(object sender, FlyoutPanelEventArgs e)
    {
        var info = ((FlyoutPanel)sender).GetCurrentObjectInfo();
        if (info != null)
            info.Form.Opacity = 0.1;
    }
}
