/*
 * Hosts this user control as the body of a DevExpress XtraDialogForm, shown as a message-box style
 * dialog through XtraDialogArgs. The constructor wires the form and the args together.
 * CreateButtons stores the button list and an optional callback, and both are applied when the
 * args raise Showing: buttons are anchored, configured and sized to their text, and the form flags
 * are copied over. After that, two handlers keep the form height and the content height in step,
 * and each one detaches the other while it runs so they do not trigger each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Localization;
using NotNullAttribute = System.Diagnostics.CodeAnalysis.NotNullAttribute;

#pragma warning disable IDE0079
namespace Misazo.MeldeVan.Controls;

[Localization("785de4b8-c8ed-4497-a93a-0ef8946b48df")]
public class MeldeVanDialog : UserControlWithProgressBar, IDialog
{
    /// <summary>
    /// Height set aside for the caption bar and button row when Show limits the content height to
    /// the primary screen's working area.
    /// </summary>
    private const int FormHeaderAndButtons = 80;
    /// <summary>
    /// Twelve pixels scaled by the DPI factor, so 15 at 125%. The height math adds it twice, once
    /// above and once below the button row.
    /// </summary>
    private static int Spacing => (int)(12 * DevExpress.Skins.DpiProvider.Default.DpiScaleFactor);

    private IContainer? components;

    /// <summary>
    /// Stays null until the Showing handler assigns the collection that the args actually
    /// displayed.
    /// </summary>
    public MessageButtonCollection Buttons { get; private set; } = null!;
    public bool CloseBox { get; set; } = true;
    public bool MaximizeBox { get; set; }
    public bool MinimizeBox { get; set; }
    /// <summary>
    /// Reads and writes go straight to the inner form, so the value set here is the one the shown
    /// dialog returns.
    /// </summary>
    public DialogResult DialogResult { get => _form.DialogResult; set => _form.DialogResult = value; }

    [Bindable(true)]
    [Localizable(true)]
    [Category("Appearance")]
    public string Caption { get => _args.Caption; set => _args.Caption = value; }
    public IWin32Window? Owner { get => _args.Owner; set => _args.Owner = value; }
    public FormBorderStyle FormBorderStyle { get; set; } = FormBorderStyle.FixedDialog;
    public System.Drawing.Icon? Icon { get => _form.Icon; set => _form.Icon = value; }

    /// <summary>
    /// These events are forwarded, so subscribers attach directly to the inner form.
    /// </summary>
    public event EventHandler? Shown { add => _form.Shown += value; remove => _form.Shown -= value; }
    public event FormClosingEventHandler? FormClosing { add => _form.FormClosing += value; remove => _form.FormClosing -= value; }
    public event FormClosedEventHandler? FormClosed { add => _form.FormClosed += value; remove => _form.FormClosed -= value; }

    public MeldeVanDialog()
    {
        _form = new()
        {
            Icon = Images.Properties.Resources.meldevan
        };
        // FormSizeChanged is attached only once the form is shown, so sizing done during setup
        // does not shrink the content.
        _form.Shown += (_, _) =>
        {
            _form.SizeChanged += FormSizeChanged;
            _form.Activate();
        };

        _args = new(null, null, null)
        {
            Content = this
        };

        // Runs when the dialog is about to appear, after the form has created its buttons.
        _args.Showing += (_, showingArgs) =>
        {
            // Takes the buttons that are direct children of the form and anchors them
            // bottom-right, so they stay in the corner when the form resizes.
            var buttons = _form.Controls.OfType<SimpleButton>().ToArray();
            foreach (var button in buttons)
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            ClientSizeChanged += ContentClientSizeChanged;

            Buttons = showingArgs.Buttons;
            _configureButtons?.Invoke(showingArgs.Buttons);

            // Sizing runs after the callback, so any text the callback sets is what gets measured.
            AdjustButtonsSize(buttons);
            // The flags are copied at show time, so values set at any point before Show still take
            // effect.
            _form.MaximizeBox = MaximizeBox;
            _form.MinimizeBox = MinimizeBox;
            _form.CloseBox = CloseBox;
            _form.FormBorderStyle = FormBorderStyle;
        };
    }

    /// <summary>
    /// Width is the measured text width plus 20 pixels of padding, so text measuring 47.6 gives a
    /// width of 67. Height is left unchanged.
    /// </summary>
    private void AdjustButtonsSize(SimpleButton[] buttons)
    {
        foreach (var button in buttons!)
        {
            using var graphics = button.CreateGraphics();
            var stringSize = graphics.MeasureString(button.Text, button.Font);
            button.Width = (int)stringSize.Width + 20;
        }
    }

    /// <summary>
    /// Content height is the form client height minus the button height minus two spacings: with
    /// client 300, button 23 and spacing 12, that gives 253. Yes is tried first, then OK, Cancel
    /// and No, and 0 is used if none exist.
    /// </summary>
    private void FormSizeChanged(object? sender, EventArgs e)
    {
        ClientSizeChanged -= ContentClientSizeChanged;
        var btn = Buttons[DialogResult.Yes] ?? Buttons[DialogResult.OK] ?? Buttons[DialogResult.Cancel] ?? Buttons[DialogResult.No];
        Size size = _form.ClientSize;
        size.Height = _form.ClientSize.Height - (btn?.Height ?? 0) - Spacing - Spacing;
        Size = size;
        ClientSizeChanged += ContentClientSizeChanged;
    }

    /// <summary>
    /// Does the inverse of FormSizeChanged: the form client height becomes the content bottom plus
    /// the button height plus two spacings. It detaches FormSizeChanged first so the resize does
    /// not feed back.
    /// </summary>
    private void ContentClientSizeChanged(object? sender, EventArgs e)
    {
        _form.SizeChanged -= FormSizeChanged;
        var btn = Buttons[DialogResult.OK] ?? Buttons[DialogResult.Cancel] ?? Buttons[DialogResult.Yes] ?? Buttons[DialogResult.No];
        _form.ClientSize = _form.ClientSize with { Height = _form.ContentRectangle.Bottom + (btn?.Height ?? 0) + Spacing + Spacing };
        _form.SizeChanged += FormSizeChanged;
    }

    /// <summary>
    /// Trims the content so that it plus 80 fits the primary screen: a working area of 1040 with a
    /// height of 1100 gives 960. With no primary screen, no trim happens. It then shows the form
    /// and returns its result.
    /// </summary>
    public DialogResult Show()
    {
        if (Screen.PrimaryScreen != null)
        {
            var screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            if (Height + FormHeaderAndButtons > screenHeight)
                Height = screenHeight - FormHeaderAndButtons;
        }

        return _form.ShowMessageBoxDialog(_args);
    }

    [NotNull]
    private readonly XtraDialogArgs _args;
    [NotNull]
    private readonly XtraDialogForm _form;
    private Action<MessageButtonCollection>? _configureButtons;

    public void Close()
    {
        _form.Close();
    }

    public void Hide()
    {
        _form.Hide();
    }

    /// <summary>
    /// Only stores the values; they are applied when Showing fires during Show.
    /// </summary>
    public void CreateButtons(DialogResult[] buttons, Action<MessageButtonCollection>? configureButtons = null)
    {
        _args.Buttons = buttons;
        _configureButtons = configureButtons;
    }

    public override void Refresh()
    {
        _form.Refresh();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        AutoScaleMode = AutoScaleMode.Font;
    }
}
