/*
 * Builds the price-request settings screen in code. A table of caption, editor, bound property and
 * settings member drives the layout: each entry adds a label and an editor, bound to
 * `bindSrcPriceRequest`. The presenter loads the settings object through the PriceRequest setter.
 * Save sends the object back through the command, but only when the user has the write right.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using Misazo.MeldeVan.Domain.Enums;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.PriceRequest;

/// <summary>
/// The screen for IPriceRequestView: one editor for each value of the settings that the e-mails
/// read (the price-request signature, the order signature and the reply-to address), bound through
/// a BindingSource; Save goes to the command the presenter passes in WithCommand.
/// </summary>
public class PriceRequestView : UserControlWithProgressBar, IPriceRequestView
{
    private ISettingsPriceRequestViewCommand _command;
    /// <summary>
    /// Starting with a Type as DataSource lets the bindings resolve member names before any
    /// settings object exists.
    /// </summary>
    private readonly BindingSource bindSrcPriceRequest = new() { DataSource = typeof(PriceRequestSettings) };

    public PriceRequestView(ISettingsPriceRequestViewCommand command)
    {
        _command = command;
        var panel = new PanelControl { Dock = DockStyle.Fill };
        // Holds the top of the next row. Starting at 8, the two 120-pixel rich editors put the
        // rows at 8, 134 and 260.
        var y = 8;
        foreach (var (caption, editor, property, member) in new (string, Control, string, string)[]
                 {
                     (Resources.EmailSignature, new RichEditControlEx { Height = 120 }, "HtmlText", nameof(PriceRequestSettings.EmailSignature)),
                     (Resources.EmailSignature2, new RichEditControlEx { Height = 120 }, "HtmlText", nameof(PriceRequestSettings.EmailSignature2)),
                     (Resources.ReplyTo, new TextEdit(), "EditValue", nameof(PriceRequestSettings.ReplyTo)),
                 })
        {
            // The label sits 3 pixels lower than its editor and 168 pixels to its left.
            panel.Controls.Add(new LabelControl { Text = caption, Location = new System.Drawing.Point(8, y + 3), Width = 160 });
            editor.Location = new System.Drawing.Point(176, y);
            editor.Width = 400;
            // The rich editors bind their HtmlText property and the text box binds EditValue, so
            // each value travels in its editor's own format.
            editor.DataBindings.Add(new System.Windows.Forms.Binding(property, bindSrcPriceRequest, member, true));
            panel.Controls.Add(editor);
            y += editor.Height + 6;
        }

        var save = new SimpleButton { Dock = DockStyle.Bottom, Text = Resources.Save };
        save.Click += async (_, _) =>
        {
            // Without the write right the click does nothing and shows no message.
            if (_command.HasWriteRight(Domain.Enums.Right.SettingsPriceRequest))
                await WithProgressBarAsync(() => _command.SaveAsync(PriceRequest));
        };
        Controls.Add(panel);
        // The save button is added last, so WinForms docks it first at the bottom. The panel then
        // fills the space that is left.
        Controls.Add(save);
    }

    public void WithCommand(ISettingsPriceRequestViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public PriceRequestSettings PriceRequest
    {
        // Returns null while DataSource is still the initial Type, that is, until the presenter
        // assigns a settings object.
        get => bindSrcPriceRequest.DataSource as PriceRequestSettings;
        set => bindSrcPriceRequest.DataSource = value;
    }
}
