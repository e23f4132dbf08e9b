/*
 * A DevExpress user control for editing the cost-basis part of an addition's AdditionNs record.
 * There are two radio-style check edits, Order and Deviation. Order number and order date are
 * editable only under Order. There are also two rich-text consequence texts and an answer deadline
 * date. SetAdditionAsync first notifies the command and then points three binding sources at the
 * addition's objects. ViewReadyAsync wires the check edits and the text list-changed handlers.
 * Each edit to a consequence text is saved through the command behind a progress bar, and the
 * text's Id is then linked back into the addition.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsCostSpec {
    using Text = Misazo.MeldeVan.Domain.Entities.Text;
    using Addition = Misazo.MeldeVan.Domain.Entities.Addition;
    [Localization("4b509435-d1a4-47d9-8fe5-c418378f7156")]
    public class Ns8406CostSpecView : UserControlWithProgressBar, INsCostSpecView {
        /// <summary>
        /// Receives the save and addition-change calls; the constructor sets it, and WithCommand
        /// can replace it.
        /// </summary>
        private INsCostSpecViewCommand _command;
        private IContainer components;
        private DateEdit OrderDate;
        private TextEdit txtOrdrnr;
        /// <summary>
        /// The designer starts its DataSource as typeof(AdditionNs), so AdditionNs8406 reads null
        /// until SetAdditionAsync assigns a real object.
        /// </summary>
        private BindingSource bindSrcAdditionNs8406;
        private RichEditControlEx richProgrConsText;
        private RichEditControlEx richCompensConsText;
        private DevExpress.XtraRichEdit.UI.FontBar fontBar2;
        private BindingSource bindSrcTextProgr;
        private BindingSource bindSrcTextComps;
        private DateEdit dateEdit1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private CheckEdit chkOrder;
        private CheckEdit chkDeviation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private LabelControl labelControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

        public void WithCommand(INsCostSpecViewCommand command) {
            _command = command;
        }

        private AdditionNs AdditionNs8406 {
            get => bindSrcAdditionNs8406.DataSource as AdditionNs;
            set => bindSrcAdditionNs8406.DataSource = value;
        }

        /// <summary>
        /// As with AdditionNs8406, the as-cast yields null while the source still holds the
        /// designer's typeof(Text).
        /// </summary>
        private Text ProgressConsequenceText {
            get => bindSrcTextProgr.DataSource as Text;
            set => bindSrcTextProgr.DataSource = value;
        }
        private Text CompensationConsequenceText {
            get => bindSrcTextComps.DataSource as Text;
            set => bindSrcTextComps.DataSource = value;
        }

        public Ns8406CostSpecView(INsCostSpecViewCommand command) {
            _command = command;
            InitializeComponent();

            // Runs after InitializeComponent, so this fixed Arial 12 font replaces the font that
            // step loaded from resources.
            richProgrConsText.Appearance.Text.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            richCompensConsText.Appearance.Text.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);

            // Registers a callback with DisposeWith that switches list-changed events off on both
            // text binding sources.
            DisposeWith(() => RaiseListChangedEvents(false));
        }

        protected override Task ViewReadyAsync() {
            // The check edits take their initial Checked state from whatever addition is bound
            // when this runs.
            SetCostSpec();

            bindSrcTextComps.OnAsyncListChanged(bindSrcTextComps_ListChangedAsync);
            bindSrcTextProgr.OnAsyncListChanged(bindSrcTextProgr_ListChangedAsync);
            // Editor titles copy the label texts, which InitializeComponent loaded from localized
            // resources.
            richProgrConsText.Title = labelControl1.Text;
            richCompensConsText.Title = labelControl2.Text;
            return Task.CompletedTask;
        }

        private async Task bindSrcTextProgr_ListChangedAsync(object sender, ListChangedEventArgs e) {
            if (!Visible) return; // do not process events when the control is not visible

            // Only edits to the bound Text item trigger a save; resets and other list changes are
            // ignored.
            if (e.ListChangedType == ListChangedType.ItemChanged) {
                // Events stay off while Plain is written and the save runs, so updating the bound
                // Text does not raise ItemChanged again and re-enter this handler; finally turns
                // them back on even when the save throws.
                RaiseListChangedEvents(false);
                try {
                    // Plain receives the editor's unformatted text, while the data binding keeps
                    // the Rtf property in step.
                    ProgressConsequenceText.Plain = richProgrConsText.Text;
                    await WithProgressBarAsync(() => _command.SaveTextAsync(ProgressConsequenceText));
                } finally {
                    RaiseListChangedEvents(true);
                }

                // The text Id is only written to the addition when it is still null, so an Id that
                // is already linked is never replaced. If the save throws, this line is not reached.
                AdditionNs8406.ProgressConsequenceTextId ??= ProgressConsequenceText.Id;
            }
        }

        private async Task bindSrcTextComps_ListChangedAsync(object sender, ListChangedEventArgs e) {
            if (!Visible) return; // do not process events when the control is not visible

            if (e.ListChangedType == ListChangedType.ItemChanged) {
                RaiseListChangedEvents(false);
                try {
                    CompensationConsequenceText.Plain = richCompensConsText.Text;
                    await WithProgressBarAsync(() => _command.SaveTextAsync(CompensationConsequenceText));
                } finally {
                    RaiseListChangedEvents(true);
                }

                // Links the compensation text under the same rule as the progress text above.
                AdditionNs8406.CompensationConsequenceTextId ??= CompensationConsequenceText.Id;
            }
        }

        public async Task SetAdditionAsync(Addition addition) {
            // The command is told first; the bindings switch to the new objects only after it
            // completes.
            await _command.AdditionChangedAsync(addition);
            AdditionNs8406 = addition?.AdditionNs;
            // A null addition or a missing text gets a fresh Text with a time-ordered version 7
            // Guid. The list-changed handler links that Guid into the addition after its first
            // save.
            ProgressConsequenceText = addition?.AdditionNs?.ProgressConsequenceText ?? new Text {Id = Guid.CreateVersion7()};
            CompensationConsequenceText = addition?.AdditionNs?.CompensationConsequenceText ?? new Text { Id = Guid.CreateVersion7() };
        }

        private void RaiseListChangedEvents(bool raise) {
            bindSrcTextComps.RaiseListChangedEvents = raise;
            bindSrcTextProgr.RaiseListChangedEvents = raise;
        }

        private void SetCostSpec() {

            // Shared by both check edits, which sit in radio group 1, so checking Deviation while
            // Order is checked also fires this for Order with Checked false. Example: checking
            // Deviation sets AdditionCostBasis to Deviation, nulls the order number and date, and
            // disables their two editors.
            void OnChkOrderOnCheckedChanged(object sender, EventArgs args) {
                var chk = (CheckEdit)sender;
                if (chk.Checked && chk.Tag != null)
                    AdditionNs8406.AdditionCostBasis = (AdditionCostBasis)chk.Tag;
                if (!chkOrder.Checked) {
                    AdditionNs8406.AdditionalOrderNr = null;
                    AdditionNs8406.AdditionalOrderDate = null;
                }

                txtOrdrnr.Enabled = chkOrder.Checked;
                OrderDate.Enabled = chkOrder.Checked;
            }

            chkOrder.Text = AdditionCostBasis.Order.GetName();
            chkOrder.Tag = AdditionCostBasis.Order;
            chkOrder.CheckedChanged += OnChkOrderOnCheckedChanged;
            // Assigned after the handler is attached, so a change to true runs it and sets the
            // cost basis and the editors' enabled state.
            chkOrder.Checked = AdditionNs8406?.AdditionCostBasis == AdditionCostBasis.Order;
            chkDeviation.Text = AdditionCostBasis.Deviation.GetName();
            chkDeviation.Tag = AdditionCostBasis.Deviation;
            chkDeviation.CheckedChanged += OnChkOrderOnCheckedChanged;
            chkDeviation.Checked = AdditionNs8406?.AdditionCostBasis == AdditionCostBasis.Deviation;
        }

        protected override void Dispose(bool disposing) {
            // components owns the three binding sources, which are disposed here.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout in three groups: the cost-basis radios with the order number and date
        /// indented 20 pixels, the two labelled rich editors bound RtfText to Rtf, and the deadline
        /// date bound to AnswerDeadlineDate. The font bar is attached only to the progress editor.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Ns8406CostSpecView));
            richProgrConsText = new RichEditControlEx();
            bindSrcTextProgr = new BindingSource(components);
            OrderDate = new DateEdit();
            bindSrcAdditionNs8406 = new BindingSource(components);
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl6 = new LabelControl();
            dateEdit1 = new DateEdit();
            richCompensConsText = new RichEditControlEx();
            bindSrcTextComps = new BindingSource(components);
            labelControl2 = new LabelControl();
            labelControl1 = new LabelControl();
            txtOrdrnr = new TextEdit();
            chkOrder = new CheckEdit();
            chkDeviation = new CheckEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            fontBar2 = new DevExpress.XtraRichEdit.UI.FontBar();
            ((ISupportInitialize)bindSrcTextProgr).BeginInit();
            ((ISupportInitialize)OrderDate.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)OrderDate.Properties).BeginInit();
            ((ISupportInitialize)bindSrcAdditionNs8406).BeginInit();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEdit1.Properties).BeginInit();
            ((ISupportInitialize)bindSrcTextComps).BeginInit();
            ((ISupportInitialize)txtOrdrnr.Properties).BeginInit();
            ((ISupportInitialize)chkOrder.Properties).BeginInit();
            ((ISupportInitialize)chkDeviation.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlGroup3).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem10).BeginInit();
            ((ISupportInitialize)layoutControlGroup4).BeginInit();
            ((ISupportInitialize)layoutControlItem11).BeginInit();
            ((ISupportInitialize)layoutControlItem12).BeginInit();
            SuspendLayout();
            // 
            // richProgrConsText
            // 
            richProgrConsText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            resources.ApplyResources(richProgrConsText, "richProgrConsText");
            richProgrConsText.Appearance.Text.Font = (System.Drawing.Font)resources.GetObject("richProgrConsText.Appearance.Text.Font");
            richProgrConsText.Appearance.Text.ForeColor = (System.Drawing.Color)resources.GetObject("richProgrConsText.Appearance.Text.ForeColor");
            richProgrConsText.Appearance.Text.Options.UseFont = true;
            richProgrConsText.Appearance.Text.Options.UseForeColor = true;
            richProgrConsText.DataBindings.Add(new Binding("RtfText", bindSrcTextProgr, "Rtf", true));
            richProgrConsText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            richProgrConsText.Modified = true;
            richProgrConsText.Name = "richProgrConsText";
            richProgrConsText.Options.Export.Rtf.ExportTheme = false;
            richProgrConsText.Title = null;
            // 
            // bindSrcTextProgr
            // 
            bindSrcTextProgr.DataSource = typeof(Text);
            // 
            // OrderDate
            // 
            OrderDate.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8406, "AdditionalOrderDate", true));
            resources.ApplyResources(OrderDate, "OrderDate");
            OrderDate.Name = "OrderDate";
            OrderDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("OrderDate.Properties.Buttons"))});
            OrderDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            OrderDate.StyleController = layoutControl1;
            // 
            // bindSrcAdditionNs8406
            // 
            bindSrcAdditionNs8406.DataSource = typeof(AdditionNs);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl6);
            layoutControl1.Controls.Add(dateEdit1);
            layoutControl1.Controls.Add(richCompensConsText);
            layoutControl1.Controls.Add(labelControl2);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(richProgrConsText);
            layoutControl1.Controls.Add(OrderDate);
            layoutControl1.Controls.Add(txtOrdrnr);
            layoutControl1.Controls.Add(chkOrder);
            layoutControl1.Controls.Add(chkDeviation);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(552, 226, 650, 400);
            layoutControl1.Root = layoutControlGroup1;
            // 
            // labelControl6
            // 
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            labelControl6.StyleController = layoutControl1;
            // 
            // dateEdit1
            // 
            resources.ApplyResources(dateEdit1, "dateEdit1");
            dateEdit1.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8406, "AnswerDeadlineDate", true));
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateEdit1.Properties.Buttons"))});
            dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            dateEdit1.StyleController = layoutControl1;
            // 
            // richCompensConsText
            // 
            richCompensConsText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            resources.ApplyResources(richCompensConsText, "richCompensConsText");
            richCompensConsText.Appearance.Text.Font = (System.Drawing.Font)resources.GetObject("richCompensConsText.Appearance.Text.Font");
            richCompensConsText.Appearance.Text.ForeColor = (System.Drawing.Color)resources.GetObject("richCompensConsText.Appearance.Text.ForeColor");
            richCompensConsText.Appearance.Text.Options.UseFont = true;
            richCompensConsText.Appearance.Text.Options.UseForeColor = true;
            richCompensConsText.DataBindings.Add(new Binding("RtfText", bindSrcTextComps, "Rtf", true));
            richCompensConsText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            richCompensConsText.Modified = true;
            richCompensConsText.Name = "richCompensConsText";
            richCompensConsText.Options.Export.Rtf.ExportTheme = false;
            richCompensConsText.Title = null;
            // 
            // bindSrcTextComps
            // 
            bindSrcTextComps.DataSource = typeof(Text);
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            labelControl2.StyleController = layoutControl1;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            labelControl1.StyleController = layoutControl1;
            // 
            // txtOrdrnr
            // 
            txtOrdrnr.DataBindings.Add(new Binding("EditValue", bindSrcAdditionNs8406, "AdditionalOrderNr", true));
            resources.ApplyResources(txtOrdrnr, "txtOrdrnr");
            txtOrdrnr.Name = "txtOrdrnr";
            txtOrdrnr.StyleController = layoutControl1;
            // 
            // chkOrder
            // 
            resources.ApplyResources(chkOrder, "chkOrder");
            chkOrder.Name = "chkOrder";
            chkOrder.Properties.Caption = resources.GetString("chkOrder.Properties.Caption");
            chkOrder.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            chkOrder.Properties.RadioGroupIndex = 1;
            chkOrder.StyleController = layoutControl1;
            chkOrder.TabStop = false;
            // 
            // chkDeviation
            // 
            resources.ApplyResources(chkDeviation, "chkDeviation");
            chkDeviation.Name = "chkDeviation";
            chkDeviation.Properties.Caption = resources.GetString("chkDeviation.Properties.Caption");
            chkDeviation.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            chkDeviation.Properties.RadioGroupIndex = 1;
            chkDeviation.StyleController = layoutControl1;
            chkDeviation.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlGroup2,
                layoutControlGroup3,
                layoutControlGroup4});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlGroup1.Size = new System.Drawing.Size(766, 871);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem4});
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(758, 136);
            resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = chkOrder;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(734, 23);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = chkDeviation;
            layoutControlItem2.Location = new System.Drawing.Point(0, 71);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(734, 23);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = txtOrdrnr;
            layoutControlItem3.Location = new System.Drawing.Point(0, 23);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            layoutControlItem3.Size = new System.Drawing.Size(734, 24);
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.TextSize = new System.Drawing.Size(37, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = OrderDate;
            layoutControlItem4.Location = new System.Drawing.Point(0, 47);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            layoutControlItem4.Size = new System.Drawing.Size(734, 24);
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.TextSize = new System.Drawing.Size(37, 13);
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem6,
                layoutControlItem7,
                layoutControlItem8,
                layoutControlItem10});
            layoutControlGroup3.Location = new System.Drawing.Point(0, 136);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new System.Drawing.Size(758, 644);
            resources.ApplyResources(layoutControlGroup3, "layoutControlGroup3");
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = richProgrConsText;
            layoutControlItem6.Location = new System.Drawing.Point(0, 17);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(734, 284);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = labelControl1;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(734, 17);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = labelControl2;
            layoutControlItem8.Location = new System.Drawing.Point(0, 301);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(734, 17);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = richCompensConsText;
            layoutControlItem10.Location = new System.Drawing.Point(0, 318);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(734, 284);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem11,
                layoutControlItem12});
            layoutControlGroup4.Location = new System.Drawing.Point(0, 780);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(758, 83);
            resources.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = dateEdit1;
            layoutControlItem11.Location = new System.Drawing.Point(0, 17);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(734, 24);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = labelControl6;
            layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(734, 17);
            resources.ApplyResources(layoutControlItem12, "layoutControlItem12");
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // fontBar2
            // 
            fontBar2.BarName = "";
            fontBar2.Control = richProgrConsText;
            fontBar2.DockCol = 0;
            fontBar2.DockRow = 1;
            fontBar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            fontBar2.OptionsBar.DrawDragBorder = false;
            fontBar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(fontBar2, "fontBar2");
            // 
            // Ns8406CostSpecView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "Ns8406CostSpecView";
            ((ISupportInitialize)bindSrcTextProgr).EndInit();
            ((ISupportInitialize)OrderDate.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)OrderDate.Properties).EndInit();
            ((ISupportInitialize)bindSrcAdditionNs8406).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit1.Properties).EndInit();
            ((ISupportInitialize)bindSrcTextComps).EndInit();
            ((ISupportInitialize)txtOrdrnr.Properties).EndInit();
            ((ISupportInitialize)chkOrder.Properties).EndInit();
            ((ISupportInitialize)chkDeviation.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlGroup3).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem10).EndInit();
            ((ISupportInitialize)layoutControlGroup4).EndInit();
            ((ISupportInitialize)layoutControlItem11).EndInit();
            ((ISupportInitialize)layoutControlItem12).EndInit();
            ResumeLayout(false);
        }
    }
}
