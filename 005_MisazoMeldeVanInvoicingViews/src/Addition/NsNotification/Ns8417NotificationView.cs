/*
 * Shows a notification text built from an Addition's number and warning date, above a rich-text
 * editor for a reason text. The Addition and the reason Text each live as the DataSource of a
 * BindingSource, and the editor's RtfText is bound to the Text's Rtf. SetAdditionAsync lets the
 * command load data first, then fills both sources and the label. Once the view is ready, an edit
 * to the reason text copies the plain text from the editor, saves it through the command and links
 * the Text's id to the Addition's AdditionNs. A change to WarningDate or Number rebuilds the
 * label.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification;

using Entities = Misazo.MeldeVan.Domain.Entities;

[Localization("5f8bf317-08eb-4655-9312-0cc1b8537ae2")]
public class Ns8417NotificationView : UserControlWithProgressBar, INsNotificationView, IViewWithCommand<INsNotificationViewCommand>, IAddition
{
    #region interface implementation

    /// <summary>
    /// Replaces the command given to the constructor; later saves and loads go through the new one.
    /// </summary>
    public void WithCommand(INsNotificationViewCommand command)
    {
        _command = command;
    }

    #endregion interface implementation

    #region private properties

    /// <summary>
    /// The designer sets this DataSource to the type itself, so the `as` cast gives null until
    /// SetAdditionAsync assigns a real Addition.
    /// </summary>
    private Entities.Addition Addition
    {
        get => bindSrcAddition.DataSource as Entities.Addition;
        set => bindSrcAddition.DataSource = value;
    }

    /// <summary>
    /// Like Addition, this reads null while the DataSource is still the design-time type.
    /// </summary>
    private Entities.Text ReasonText
    {
        get => bindSrcReasonText.DataSource as Entities.Text;
        set => bindSrcReasonText.DataSource = value;
    }

    #endregion private properties

    public Ns8417NotificationView(INsNotificationViewCommand command)
    {
        _command = command;

        InitializeComponent();

        // This runs after InitializeComponent, so it overrides any font applied from resources.
        richEditReason.Appearance.Text.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular);
        
        // Pairs with the subscription in ViewReadyAsync, so the handler is not left attached after
        // disposal.
        DisposeWith(() =>
        {
            RaiseListChangedEvents(false);
            bindSrcAddition.ListChanged -= BindSrcAdditionOnListChanged;
        });
    }

    #region overrides

    /// <summary>
    /// The handlers are attached only here, so data bound during construction is not saved or
    /// relabelled.
    /// </summary>
    protected override Task ViewReadyAsync()
    {
        bindSrcReasonText.OnAsyncListChanged(BindSrcReasonTextListChangedAsync);
        bindSrcAddition.ListChanged += BindSrcAdditionOnListChanged;
        // The title is read after resources have filled labelControl1, so it shows the localized
        // caption.
        richEditReason.Title = labelControl1.Text;

        return Task.CompletedTask;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion overrides

    #region private methods

    private async Task BindSrcReasonTextListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // A hidden view ignores edits; nothing is saved or linked.
        if (!Visible)
        {
            return;
        }

        if (e.ListChangedType is ListChangedType.ItemChanged)
        {
            // Turning events off keeps the write to Plain, and the save, from raising another
            // ItemChanged that would run this handler again.
            RaiseListChangedEvents(false);
            try
            {
                ReasonText.Plain = richEditReason.Text;
                await WithProgressBarAsync(() => _command.SaveTextAsync(ReasonText));
            }
            finally
            {
                // The finally block turns events back on even if the save throws.
                RaiseListChangedEvents(true);
            }
            // Links only when an Addition with a loaded AdditionNs is set.
            var nonNullAdditionNs = Addition?.AdditionNs;
            if (nonNullAdditionNs != null)
            {
                // `??=` links the Text only when AdditionNs has no reason text yet; an existing
                // link is kept.
                nonNullAdditionNs.ReasonTextId ??= ReasonText.Id;
            }
        }
    }

    private void BindSrcAdditionOnListChanged(object sender, ListChangedEventArgs e)
    {
        // A change to any other property, or one with no PropertyDescriptor, is false and leaves
        // the label alone.
        var shouldSetTexts =
            e.ListChangedType == ListChangedType.ItemChanged &&
            e.PropertyDescriptor?.Name is nameof(Entities.Addition.WarningDate) or nameof(Entities.Addition.Number);

        if (shouldSetTexts)
        {
            SetTexts();
        }
    }

    public async Task SetAdditionAsync(Entities.Addition addition)
    {
        await _command.AdditionChangedAsync(addition);
        Addition = addition;
        // The new Text gets its id at once, so ReasonText.Id is set when it is linked after the
        // first save.
        ReasonText = addition?.AdditionNs?.ReasonText ?? new Entities.Text { Id = Guid.CreateVersion7() };
        SetTexts();
    }

    /// <summary>
    /// Only the reason-text source is toggled; the Addition source keeps raising its events.
    /// </summary>
    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcReasonText.RaiseListChangedEvents = raise;
    }

    private void SetTexts()
    {
        if (Addition != null)
        {
            // With no warning date an empty string fills the date slot. For example, Number 42 and
            // no date pass 42 and "" to the format.
            var date = Addition.WarningDate.HasValue
                ? Addition.WarningDate.Value.ToShortDateString()
                : string.Empty;

            labelControl5.Text = string.Format(Resources.NS8417Notification, Addition.Number, date);
        }
    }

    #endregion private methods

    #region designer

    /// <summary>
    /// Both BindingSources get a type as DataSource here, so the editor binding has a schema before
    /// any real Text exists.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Ns8417NotificationView));
        richEditReason = new RichEditControlEx();
        bindSrcReasonText = new System.Windows.Forms.BindingSource(components);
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
        bindSrcAddition = new System.Windows.Forms.BindingSource(components);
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
        richEditReason.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        resources.ApplyResources(richEditReason, "richEditReason");
        richEditReason.DataBindings.Add(new System.Windows.Forms.Binding("RtfText", bindSrcReasonText, "Rtf", true));
        richEditReason.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        richEditReason.Modified = true;
        richEditReason.Name = "richEditReason";
        richEditReason.Options.Export.Rtf.ExportTheme = false;
        richEditReason.Title = null;
        // 
        // bindSrcReasonText
        // 
        bindSrcReasonText.DataSource = typeof(Entities.Text);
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
        labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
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
        labelControl4.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl4.Appearance.Font");
        labelControl4.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl4, "labelControl4");
        labelControl4.Name = "labelControl4";
        labelControl4.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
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
        layoutControlGroup1.Size = new System.Drawing.Size(713, 686);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = labelControl4;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(705, 17);
        layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = labelControl5;
        layoutControlItem2.Location = new System.Drawing.Point(0, 27);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new System.Drawing.Size(705, 30);
        layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem2.TextVisible = false;
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = labelControl6;
        layoutControlItem3.Location = new System.Drawing.Point(0, 67);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new System.Drawing.Size(705, 17);
        layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem3.TextVisible = false;
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = labelControl1;
        layoutControlItem4.Location = new System.Drawing.Point(0, 94);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new System.Drawing.Size(705, 17);
        layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem4.TextVisible = false;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = richEditReason;
        layoutControlItem5.Location = new System.Drawing.Point(0, 121);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new System.Drawing.Size(705, 557);
        layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem5.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new System.Drawing.Point(0, 17);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new System.Drawing.Size(705, 10);
        emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new System.Drawing.Point(0, 57);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new System.Drawing.Size(705, 10);
        emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
        // 
        // emptySpaceItem3
        // 
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.Location = new System.Drawing.Point(0, 84);
        emptySpaceItem3.Name = "emptySpaceItem3";
        emptySpaceItem3.Size = new System.Drawing.Size(705, 10);
        emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
        // 
        // emptySpaceItem4
        // 
        emptySpaceItem4.AllowHotTrack = false;
        emptySpaceItem4.Location = new System.Drawing.Point(0, 111);
        emptySpaceItem4.Name = "emptySpaceItem4";
        emptySpaceItem4.Size = new System.Drawing.Size(705, 10);
        emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
        // 
        // bindSrcAddition
        // 
        bindSrcAddition.DataSource = typeof(Entities.Addition);
        // 
        // Ns8417NotificationView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "Ns8417NotificationView";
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

    #endregion designer

    #region private fields

    private INsNotificationViewCommand _command;

    private System.ComponentModel.IContainer components;
    private RichEditControlEx richEditReason;
    private System.Windows.Forms.BindingSource bindSrcReasonText;
    private LabelControl labelControl6;
    private LabelControl labelControl5;
    private LabelControl labelControl4;
    private LabelControl labelControl1;
    private System.Windows.Forms.BindingSource bindSrcAddition;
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

    #endregion private fields
}
