/*
 * Dialog that runs a cancellable async operation under a progress bar and then closes itself. The
 * constructor stores the operation, creates a token source with an optional timeout, and sets up a
 * single relabelled Cancel button that cancels that source. ViewReadyAsync awaits the operation
 * and sets OK on success, or Cancel if this source's token was cancelled. A timeout message
 * appears only when the cancel did not come from the button. Afterwards it disposes the source and
 * closes.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Misazo.MeldeVan.Infrastructure.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Utilities;

namespace Misazo.MeldeVan.Controls;

[Localization("CDAF987A-5E35-4589-8A7B-F484F40F7DB3")]
public class ProgressDialog : MeldeVanDialog
{
    private readonly Func<CancellationToken, Task> _progress;
    private readonly CustomCancellationTokenSource _cancellationTokenSource;

    private IContainer? components;
    private LayoutControl layoutControl1 = null!;
    private LayoutControlGroup Root = null!;
    private SimpleLabelItem simpleLabelItem1 = null!;

    public string Message { get => simpleLabelItem1.Text; set => simpleLabelItem1.Text = value; }
    public string TimeoutMessage { get; set; } = null!;

    public ProgressDialog(Func<CancellationToken, Task> progress, TimeSpan? timeout = null)
    {
        _progress = progress;
        // With a timeout, the source cancels itself after that span; without one, only the button
        // cancels.
        _cancellationTokenSource = timeout == null ? new() : new(timeout.Value);

        this.InitializeComponent();
        Caption = Resources.Info;
        CreateButtons([DialogResult.Cancel], (buttons) =>
        {
            buttons[DialogResult.Cancel].Text = Misazo.MeldeVan.Controls.Properties.Resources.Close;
            // ReSharper disable once AccessToDisposedClosure
            buttons[DialogResult.Cancel].Click += (_, _) =>
            {
                // Resets the result and requests cancellation. The final result is set by
                // ViewReadyAsync once the operation stops.
                DialogResult = DialogResult.None;
                _cancellationTokenSource.Cancel();
            };
        });
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
    }

    protected override async Task ViewReadyAsync()
    {
        DialogResult = DialogResult.None;
        try
        {
            // Here DialogResult is already None and the operation gets this source's token.
            await WithProgressBarAsync(() => _progress(_cancellationTokenSource.Token));
            DialogResult = DialogResult.OK;
        }
        catch (OperationCanceledException exception) when (exception.CancellationToken == _cancellationTokenSource.Token)
        {
            if (!_cancellationTokenSource.WasManuallyCancelled)
            {
                // A null TimeoutMessage falls back to the shared resource text.
                var message = TimeoutMessage ?? Misazo.MeldeVan.Controls.Properties.Resources.OperationTimeout;
                ShowInfo(message);
            }
            DialogResult = DialogResult.Cancel;
        }
        finally
        {
            _cancellationTokenSource.Dispose();
        }
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ProgressDialog));
        layoutControl1 = new LayoutControl();
        Root = new LayoutControlGroup();
        simpleLabelItem1 = new SimpleLabelItem();
        ((ISupportInitialize)layoutControl1).BeginInit();
        ((ISupportInitialize)Root).BeginInit();
        ((ISupportInitialize)simpleLabelItem1).BeginInit();
        SuspendLayout();
        //
        // layoutControl1
        //
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = Root;
        //
        // Root
        //
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new BaseLayoutItem[] { simpleLabelItem1 });
        Root.Name = "Root";
        Root.Size = new System.Drawing.Size(285, 67);
        Root.TextVisible = false;
        //
        // simpleLabelItem1
        //
        simpleLabelItem1.AllowHotTrack = false;
        simpleLabelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
        simpleLabelItem1.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        simpleLabelItem1.AutoSizeMode = SimpleLabelAutoSizeMode.Vertical;
        simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
        simpleLabelItem1.Name = "simpleLabelItem1";
        simpleLabelItem1.Size = new System.Drawing.Size(265, 47);
        simpleLabelItem1.TextAlignMode = TextAlignModeItem.AutoSize;
        simpleLabelItem1.TextSize = new System.Drawing.Size(107, 13);
        //
        // ProgressDialog
        //
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "ProgressDialog";
        ((ISupportInitialize)layoutControl1).EndInit();
        ((ISupportInitialize)Root).EndInit();
        ((ISupportInitialize)simpleLabelItem1).EndInit();
        ResumeLayout(false);
    }
}
