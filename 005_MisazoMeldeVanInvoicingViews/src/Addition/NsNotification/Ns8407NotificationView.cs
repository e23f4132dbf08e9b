/*
 * A DevExpress user control that shows a notification heading for an Addition and lets the user
 * edit a reason text in a rich editor. SetAdditionAsync tells the command about the new addition,
 * then binds it and its reason text and fills the heading label. After ViewReadyAsync wires the
 * handlers, each edit to the reason text is saved through the command under a progress bar, and
 * the text's id is linked to the addition. Edits to the addition's number or warning date refresh
 * the heading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraRichEdit;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

[Localization("aad3d57e-e3b7-4e7e-bf65-5ee7d31a4802")]
public class Ns8407NotificationView
    : UserControlWithProgressBar, INsNotificationView, IViewWithCommand<INsNotificationViewCommand>, IAddition
{
    private INsNotificationViewCommand _command;

    private IContainer components;
    private RichEditControlEx richEditReason;
    private BindingSource bindSrcReasonText;
    private LabelControl labelControl6;
    private LabelControl labelControl5;
    private LabelControl labelControl4;
    private LabelControl labelControl1;
    private BindingSource bindSrcAddition;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItem5;
    private EmptySpaceItem emptySpaceItem1;
    private EmptySpaceItem emptySpaceItem2;
    private EmptySpaceItem emptySpaceItem3;
    private EmptySpaceItem emptySpaceItem4;

    public void WithCommand(INsNotificationViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Reads as null until SetAdditionAsync runs, because InitializeComponent sets the data source
    /// to a type, not an instance.
    /// </summary>
    private Domain.Entities.Addition Addition
    {
        get { return bindSrcAddition.DataSource as Domain.Entities.Addition; }
        set { bindSrcAddition.DataSource = value; }
    }

    private Text ReasonText
    {
        get { return bindSrcReasonText.DataSource as Text; }
        set { bindSrcReasonText.DataSource = value; }
    }

    public Ns8407NotificationView(INsNotificationViewCommand command)
    {
        _command = command;

        InitializeComponent();

        richEditReason.Appearance.Text.Font = new Font("Arial", 12);

        // Stops reason-text events and removes the handler that ViewReadyAsync attached.
        this.DisposeWith(() =>
        {
            RaiseListChangedEvents(false);
            bindSrcAddition.ListChanged -= BindSrcAdditionOnListChanged;
        });
    }

    protected override Task ViewReadyAsync()
    {
        bindSrcReasonText.OnAsyncListChanged(BindSrcReasonTextListChangedAsync);
        bindSrcAddition.ListChanged += BindSrcAdditionOnListChanged;
        richEditReason.Title = labelControl1.Text;

        return Task.CompletedTask;
    }

    private async Task BindSrcReasonTextListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // While the view is hidden, edits are not saved.
        if (!Visible)
        {
            return;
        }

        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            // Events stay off during the write-back and save so they cannot re-enter this handler;
            // finally turns them back on even if the save throws.
            RaiseListChangedEvents(false);

            try
            {
                // Plain holds a plain-text copy next to the Rtf bound to the editor.
                ReasonText.Plain = richEditReason.Text;

                await WithProgressBarAsync(() => _command.SaveTextAsync(ReasonText), false);
            }
            finally
            {
                RaiseListChangedEvents(true);
            }

            // Needs Addition and AdditionNs to be set. An existing ReasonTextId is kept; otherwise
            // the saved text's id is stored. Example: a null ReasonTextId with text id G becomes
            // G, while an existing X stays X.
            var additionNs = Addition.AdditionNs;
            var id = additionNs.ReasonTextId ?? ReasonText.Id;
            additionNs.ReasonTextId ??= id;
        }
    }

    private void BindSrcAdditionOnListChanged(object sender, ListChangedEventArgs e)
    {
        // Only changes to these two properties refresh the heading; a null descriptor refreshes
        // nothing.
        if (e.ListChangedType == ListChangedType.ItemChanged
            && e.PropertyDescriptor?.Name
                is nameof(Addition.WarningDate)
                or nameof(Addition.Number))
        {
            SetTexts();
        }
    }

    public async Task SetAdditionAsync(Domain.Entities.Addition addition)
    {
        // The command is notified before the bindings switch to the new addition.
        await _command.AdditionChangedAsync(addition);

        Addition = addition;
        // With no addition or no stored text, a new Text gets a fresh version-7 Guid, which the
        // first save links to the addition.
        ReasonText = addition?.AdditionNs?.ReasonText ?? new Text { Id = Guid.CreateVersion7() };

        SetTexts();
    }

    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcReasonText.RaiseListChangedEvents = raise;
    }

    private void SetTexts()
    {
        if (Addition != null)
        {
            // A missing warning date becomes an empty string; a present one uses the current
            // culture's short date format.
            var warningDate = Addition.WarningDate.HasValue
            ? Addition.WarningDate.Value.ToShortDateString()
            : string.Empty;
            labelControl5.Text = string.Format(Properties.Resources.NS8407Notification, Addition.Number, warningDate);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: four labels stacked with 10-pixel spacers, and the editor filling the area
    /// below them. The editor's RtfText is bound to Text.Rtf.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Ns8407NotificationView));
        richEditReason = new RichEditControlEx();
        bindSrcReasonText = new BindingSource(components);
        labelControl6 = new LabelControl();
        layoutControl1 = new LayoutControl();
        labelControl1 = new LabelControl();
        labelControl5 = new LabelControl();
        labelControl4 = new LabelControl();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlItem1 = new LayoutControlItem();
        layoutControlItem2 = new LayoutControlItem();
        layoutControlItem3 = new LayoutControlItem();
        layoutControlItem4 = new LayoutControlItem();
        layoutControlItem5 = new LayoutControlItem();
        emptySpaceItem1 = new EmptySpaceItem();
        emptySpaceItem2 = new EmptySpaceItem();
        emptySpaceItem3 = new EmptySpaceItem();
        emptySpaceItem4 = new EmptySpaceItem();
        bindSrcAddition = new BindingSource(components);
        ((ISupportInitialize)bindSrcReasonText).BeginInit();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)layoutControlItem5).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        ((ISupportInitialize)emptySpaceItem2).BeginInit();
        ((ISupportInitialize)emptySpaceItem3).BeginInit();
        ((ISupportInitialize)emptySpaceItem4).BeginInit();
        ((ISupportInitialize)bindSrcAddition).BeginInit();
        SuspendLayout();
        //
        // richEditReason
        //
        richEditReason.ActiveViewType = RichEditViewType.Simple;
        resources.ApplyResources(richEditReason, "richEditReason");
        richEditReason.DataBindings.Add(new Binding("RtfText", bindSrcReasonText, "Rtf", true));
        richEditReason.LayoutUnit = DocumentLayoutUnit.Pixel;
        richEditReason.Modified = true;
        richEditReason.Name = "richEditReason";
        richEditReason.Options.Export.Rtf.ExportTheme = false;
        richEditReason.Title = null;
        //
        // bindSrcReasonText
        //
        bindSrcReasonText.DataSource = typeof(Text);
        //
        // labelControl6
        //
        resources.ApplyResources(labelControl6, "labelControl6");
        labelControl6.Name = "labelControl6";
        labelControl6.StyleController = layoutControl1;
        //
        // layoutControl1
        //
        layoutControl1.Controls.Add(richEditReason);
        layoutControl1.Controls.Add(labelControl1);
        layoutControl1.Controls.Add(labelControl6);
        layoutControl1.Controls.Add(labelControl5);
        layoutControl1.Controls.Add(labelControl4);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        //
        // labelControl1
        //
        labelControl1.Appearance.Font = (Font)resources.GetObject("labelControl1.Appearance.Font");
        labelControl1.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Name = "labelControl1";
        labelControl1.StyleController = layoutControl1;
        //
        // labelControl5
        //
        resources.ApplyResources(labelControl5, "labelControl5");
        labelControl5.Name = "labelControl5";
        labelControl5.StyleController = layoutControl1;
        //
        // labelControl4
        //
        labelControl4.Appearance.Font = (Font)resources.GetObject("labelControl4.Appearance.Font");
        labelControl4.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl4, "labelControl4");
        labelControl4.Name = "labelControl4";
        labelControl4.StyleController = layoutControl1;
        //
        // layoutControlGroup1
        //
        layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
        {
            layoutControlItem1,
            layoutControlItem2,
            layoutControlItem3,
            layoutControlItem4,
            layoutControlItem5,
            emptySpaceItem1,
            emptySpaceItem2,
            emptySpaceItem3,
            emptySpaceItem4
        });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
        layoutControlGroup1.Size = new Size(713, 686);
        layoutControlGroup1.TextVisible = false;
        //
        // layoutControlItem1
        //
        layoutControlItem1.Control = labelControl4;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(705, 17);
        layoutControlItem1.TextSize = new Size(0, 0);
        layoutControlItem1.TextVisible = false;
        //
        // layoutControlItem2
        //
        layoutControlItem2.Control = labelControl5;
        layoutControlItem2.Location = new Point(0, 27);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new Size(705, 30);
        layoutControlItem2.TextSize = new Size(0, 0);
        layoutControlItem2.TextVisible = false;
        //
        // layoutControlItem3
        //
        layoutControlItem3.Control = labelControl6;
        layoutControlItem3.Location = new Point(0, 67);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new Size(705, 17);
        layoutControlItem3.TextSize = new Size(0, 0);
        layoutControlItem3.TextVisible = false;
        //
        // layoutControlItem4
        //
        layoutControlItem4.Control = labelControl1;
        layoutControlItem4.Location = new Point(0, 94);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new Size(705, 17);
        layoutControlItem4.TextSize = new Size(0, 0);
        layoutControlItem4.TextVisible = false;
        //
        // layoutControlItem5
        //
        layoutControlItem5.Control = richEditReason;
        layoutControlItem5.Location = new Point(0, 121);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new Size(705, 557);
        layoutControlItem5.TextSize = new Size(0, 0);
        layoutControlItem5.TextVisible = false;
        //
        // emptySpaceItem1
        //
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(0, 17);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(705, 10);
        emptySpaceItem1.TextSize = new Size(0, 0);
        //
        // emptySpaceItem2
        //
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new Point(0, 57);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new Size(705, 10);
        emptySpaceItem2.TextSize = new Size(0, 0);
        //
        // emptySpaceItem3
        //
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.Location = new Point(0, 84);
        emptySpaceItem3.Name = "emptySpaceItem3";
        emptySpaceItem3.Size = new Size(705, 10);
        emptySpaceItem3.TextSize = new Size(0, 0);
        //
        // emptySpaceItem4
        //
        emptySpaceItem4.AllowHotTrack = false;
        emptySpaceItem4.Location = new Point(0, 111);
        emptySpaceItem4.Name = "emptySpaceItem4";
        emptySpaceItem4.Size = new Size(705, 10);
        emptySpaceItem4.TextSize = new Size(0, 0);
        //
        // bindSrcAddition
        //
        bindSrcAddition.DataSource = typeof(Domain.Entities.Addition);
        //
        // Ns8407NotificationView
        //
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "Ns8407NotificationView";
        ((ISupportInitialize)bindSrcReasonText).EndInit();
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)layoutControlItem5).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ((ISupportInitialize)emptySpaceItem2).EndInit();
        ((ISupportInitialize)emptySpaceItem3).EndInit();
        ((ISupportInitialize)emptySpaceItem4).EndInit();
        ((ISupportInitialize)bindSrcAddition).EndInit();
        ResumeLayout(false);
    }
}
