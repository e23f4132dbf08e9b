/*
 * The dialog lets the user pick a report layout, adjust its options and layout-specific rich text,
 * check chapters in a tree and choose one grouping level, then open a print preview through the
 * command object. Data comes in through setters such as PostnrChapters, Reports and ReportTexts,
 * and goes back out through read-only properties that the command reads. Selecting a layout
 * re-evaluates which check boxes, the level group and the header buttons are enabled, and loads or
 * creates that layout's ReportText. ReportTexts has to be assigned before any layout becomes
 * current, because the selection handler searches it and appends to it.
 */
using System.ComponentModel;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Reports.Extensions;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Reports.Views.BudgetReport
{
    [Localization.Localization("79979c73-c0bc-4b27-bdbf-4aea4247ed18")]
    public partial class BudgetReportView : MeldeVanDialog, IBudgetReportView
    {
        private IBudgetReportViewCommand _command;
        private List<ReportLayout> _reports;
        private SmallProjectTexts _smallProjectTexts;

        #region Ctor
        public BudgetReportView(IBudgetReportViewCommand command)
        {
            _command = command;

            // This call is required by the designer.
            InitializeComponent();

            CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
            {
                buttons[DialogResult.OK].Text = Resources.View;
                buttons[DialogResult.OK].OnAsyncClick(async (_, _) =>
                {
                    // Clearing DialogResult keeps the dialog open after OK, so the preview can be
                    // shown repeatedly without closing the form.
                    DialogResult = DialogResult.None;
                    await WithProgressBarAsync(_command.ShowPrintPreviewAsync);
                }).DisposeWhen(this);
            });
            Caption = Resources.BudgetReport;
            MaximizeBox = true;
            FormBorderStyle = FormBorderStyle.Sizable;

            // Asynchronous event listeners
            chkSmallProject.OnAsyncCheckedChanged(chkSmallProject_CheckedChangedAsync);
            richEditText.OnAsyncValidated(richEditText_ValidatedAsync);
            groupProperties.OnAsyncCustomButtonClick(GroupProperties_CustomButtonClickAsync);

            bindSrcReportLayout.ListChanged += BindSrcReportLayout_ListChanged;
            chkLevel1.CheckedChanged += ChkLevel_CheckedChanged;
            chkLevel2.CheckedChanged += ChkLevel_CheckedChanged;
            chkLevel3.CheckedChanged += ChkLevel_CheckedChanged;
            chkLevel4.CheckedChanged += ChkLevel_CheckedChanged;
            chkLevel5.CheckedChanged += ChkLevel_CheckedChanged;
            chkLevel6.CheckedChanged += ChkLevel_CheckedChanged;

            // Set button tooltips
            groupProperties.CustomHeaderButtons[0].Properties.ToolTip = Resources.AddNewLayout;
            groupProperties.CustomHeaderButtons[1].Properties.ToolTip = Resources.CopySelectedLayout;
            groupProperties.CustomHeaderButtons[2].Properties.ToolTip = Resources.SaveCurrentLayout;
            groupProperties.CustomHeaderButtons[3].Properties.ToolTip = Resources.DeleteCurrentLayout;
        }
        #endregion //Ctor

        #region Protected methods
        protected override async Task ViewReadyAsync()
        {
            await WithProgressBarAsync(_command.ViewReadyAsync);

            // Recursive node checking is enabled in the designer, so checking the level-0 root
            // also checks every chapter beneath it. By default every chapter is selected.
            treeList1.ExpandAll();

            // Check first node - this is in fact always a hidden root
            var rootNode = treeList1.FindNode(p => p.Level == 0);

            if (rootNode != null)
            {
                rootNode.Checked = true;
            }

            colCode.BestFit();
            richEditText.Title = groupControl1.Text;

            // This is attached here rather than in the constructor, so a double-click can only
            // start a preview after ViewReadyAsync has loaded the data.
            listBoxControl1.OnAsyncDoubleClick(async (_, _) =>
            {
                await WithProgressBarAsync(_command.ShowPrintPreviewAsync);
            }).DisposeWhen(this);
        }
        #endregion //Protected methods

        #region IBudgetReportView members implementation
        public void WithCommand(IBudgetReportViewCommand command)
        {
            _command = command;
        }
        #endregion //IBudgetReportView members implementation

        #region Properties
        /// <summary>
        /// The list of chapters
        /// </summary>
        public List<PostnrChapter> PostnrChapters
        {
            set => bindSrcPostnrChapter.DataSource = value;
        }
        public List<ReportLayout> Reports
        {
            set
            {
                // Layouts with Type 6 sort first, because false orders before true. The rest
                // follow by Type and then by Name. For example, (0,"B"), (6,"A"), (1,"C"), (0,"A")
                // become 6A, 0A, 0B, 1C. Each assignment builds a new sorted list and rebinds it.
                _reports = [.. value
                    .OrderBy(p => p.Type != 6)
                    .ThenBy(p => p.Type)
                    .ThenBy(p => p.Name)];
                bindSrcReportLayout.DataSource = _reports;
            }
        }
        public ReportLayout CurrentReport => bindSrcReportLayout.Current as ReportLayout;
        public List<ReportText> ReportTexts { get; set; }
        public bool FirstLevelOnly
        {
            // Only level 1 stays usable when this is true.
            set => chkLevel2.Enabled = chkLevel3.Enabled = chkLevel4.Enabled = chkLevel5.Enabled = chkLevel6.Enabled = !value;
        }
        public int MaxLevel
        {
            set
            {
                LayoutControlItem[] items = [itemLevel1, itemLevel2, itemLevel3, itemLevel4, itemLevel5, itemLevel6];

                // This walks the items downward from index 5 and stops at index 1 or at value,
                // whichever is higher. It only hides items and never shows them again. With value
                // 3, levels 6, 5 and 4 are hidden. With value 0, levels 2–6 are hidden. With value
                // 6 or more, nothing is hidden.
                for (int level = items.Length - 1; level > 0 && level >= value; level--)
                {
                    items[level].ContentVisible = false;
                }
            }
        }

        public bool CurrentSorting => chkCurrentSorting.Checked;
        public bool PrintDate => chkPrintDate.Checked;
        public bool PrintSelected => chkPrintSelected.Checked;
        public bool OnlyOptional => chkOnlyOptional.Checked;
        /// <summary>
        /// Returns the number of the first checked level box, or 0 if none is checked.
        /// ChkLevel_CheckedChanged keeps at most one box checked.
        /// </summary>
        public int GroupBy => chkLevel1.Checked
            ? 1
            : chkLevel2.Checked
            ? 2
            : chkLevel3.Checked
            ? 3
            : chkLevel4.Checked
            ? 4
            : chkLevel5.Checked
            ? 5
            : chkLevel6.Checked
            ? 6
            : 0;
        public List<Guid> PostnrChapterIds
        {
            get
            {
                // The tree's nodes are walked on every read, so the result always reflects the
                // check marks as they are now.
                PostnrChapterNodesIterator operation = new();

                treeList1.NodesIterator.DoOperation(operation);

                return operation.CheckedKeys;
            }
        }

        /// <summary>
        /// The layout-specific report text.
        /// </summary>
        private ReportText CurrentReportText { get; set; }

        public string ReportText => richEditText.RtfText;
        public SmallProject SmallProject => _smallProjectTexts?.SmallProject;
        public Guid[] SmallProjectSelectedDocumentKeys => _smallProjectTexts?.SelectedDocumentKeys;
        #endregion //Properties

        #region Event handlers
        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs first so the save button reflects the newly current layout.
            CheckCurrentModified();

            // The int? cast turns a missing CurrentReport into null, which matches neither 0 nor
            // 6, so every option ends up disabled.
            bool isTotal = (int?)CurrentReport?.Type == 0;
            bool hasOptions = isTotal || (int?)CurrentReport?.Type == 6;

            chkSmallProject.Enabled =
            chkColUnit.Enabled =
            chkColQuantity.Enabled =
            chkColUnitPrice.Enabled =
            chkColPostPrice.Enabled =
            chkColPostPriceMva.Enabled =
            chkCompactDescription.Enabled =
            chkWithIntNotes.Enabled =
            chkExtNotes.Enabled =
            chkSubquantities.Enabled =
            chkAddSpace.Enabled =
            chkTotals.Enabled =
            chkMva.Enabled =
            chkOptionalTotal.Enabled =
            chkWithAccLetter.Enabled = hasOptions;
            // Type 1 layouts get only the level group, not the option check boxes.
            groupLevels.Enabled = hasOptions || (int?)CurrentReport?.Type == 1;
            groupOptions.Enabled = CurrentReport != null;

            // Enable or disable custom header buttons
            groupProperties.CustomHeaderButtons.First(p => (string)p.Properties.Tag == "DEL").Properties.Enabled = isTotal;
            groupProperties.CustomHeaderButtons.First(p => (string)p.Properties.Tag == "COPY").Properties.Enabled = hasOptions;

            if (!groupLevels.Enabled)
            {
                // Clearing the levels whenever the group is disabled makes GroupBy return 0 for
                // those layouts.
                chkLevel6.Checked = chkLevel5.Checked = chkLevel4.Checked = chkLevel3.Checked = chkLevel2.Checked = chkLevel1.Checked = false;
            }

            if (CurrentReport != null)
            {
                CurrentReportText = ReportTexts.FirstOrDefault(p => p.ReportLayoutId == CurrentReport.Id);

                if (CurrentReportText == null)
                {
                    // When no text exists yet, an empty one is created and appended to ReportTexts
                    // so that later edits have an object to save into.
                    CurrentReportText = new ReportText { Id = Guid.CreateVersion7(), ReportLayoutId = CurrentReport.Id, Text = string.Empty };
                    ReportTexts.Add(CurrentReportText);
                }

                richEditText.RtfText = CurrentReportText.Text;
            }
        }
        /// <summary>
        /// Custom header button click event handler.
        /// </summary>
        private async Task GroupProperties_CustomButtonClickAsync(object sender, BaseButtonEventArgs e)
        {
            string action = (string)e.Button.Properties.Tag;

            // When no layout is current, every header button does nothing.
            if (CurrentReport != null)
            {
                if (action == "ADD" || action == "COPY")
                {
                    string basename = action == "ADD" ? "Anbud" : CurrentReport.Name;
                    int index = 1;

                    // This finds the first free numeric suffix. With "Anbud 1" and "Anbud 2"
                    // already present, the loop ends at index 3.
                    while (_reports.Exists(p => p.Name == $"{basename} {index}"))
                    {
                        index++;
                    }

                    string title = $"{basename} {index}";

                    // A copy keeps its cloned Title and other settings. Both a new layout and a
                    // copy receive a fresh Id, Type 0 and the generated Name.
                    ReportLayout reportLayout = action == "ADD" ? new ReportLayout { Title = title } : CurrentReport.Clone();

                    reportLayout.MarkAsAdded();
                    reportLayout.Id = Guid.CreateVersion7();
                    reportLayout.Type = 0;
                    reportLayout.Name = title;

                    _reports.Add(reportLayout);
                    // Reassigning re-sorts and rebinds the list, which moves positions around. The
                    // new layout is therefore reselected by Id, and only after that is the save
                    // awaited.
                    Reports = _reports;
                    listBoxControl1.SelectedValue = reportLayout.Id;

                    await _command.SaveCurrentReportAsync();
                }
                else if (action == "SAVE")
                {
                    await _command.SaveCurrentReportAsync();
                    CheckCurrentModified();
                }
                else if (action == "DEL" && ShowYesNoWarning(string.Format(Resources.DeleteReportLayout, CurrentReport.Name)))
                {
                    // The layout is flagged and saved while it is still current. Removing it and
                    // rebinding changes which layout is current.
                    CurrentReport.IsDeleted = true;

                    await _command.SaveCurrentReportAsync();
                    _reports.Remove(CurrentReport);
                    Reports = _reports;
                }
            }
        }
        private void BindSrcReportLayout_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The check-box bindings update on every property change, so a single toggle marks the
            // layout modified and refreshes the save button immediately.
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                CheckCurrentModified();
            }
        }
        /// <summary>
        /// Allow only one level to be selected.
        /// </summary>
        private void ChkLevel_CheckedChanged(object sender, EventArgs e)
        {
            // Only a box becoming checked triggers anything. Unchecking the other boxes fires this
            // handler again with Checked false, which is ignored. ToArray fixes the set of boxes
            // before any of them change.
            if (sender is CheckEdit chk && chk.Checked)
            {
                foreach (CheckEdit control in new CheckEdit[] { chkLevel1, chkLevel2, chkLevel3, chkLevel4, chkLevel5, chkLevel6 }.Where(p => p != chk && p.Checked).ToArray())
                {
                    control.Checked = false;
                }
            }
        }
        private async Task chkSmallProject_CheckedChangedAsync(object sender, EventArgs e)
        {
            // The small-project panel is built and loaded only once, on the first toggle. Later
            // toggles just swap its visibility with groupControl1.
            if (_smallProjectTexts == null)
            {
                SmallProject smallProject = await _command.GetSmallProjectAsync();
                List<ListItemExt> documents = await _command.GetSmallProjectDocumentsAsync();

                _smallProjectTexts = new SmallProjectTexts(smallProject, documents) { Dock = DockStyle.Fill };
                _smallProjectTexts.OnAsyncSave((_, args) => _command.SaveSmallProjectAsync(args.SmallProject)).DisposeWhen(this);
                Controls.Add(_smallProjectTexts);
                _smallProjectTexts.BringToFront();
            }

            groupControl1.Visible = !chkSmallProject.Checked;
            _smallProjectTexts.Visible = chkSmallProject.Checked;
        }
        private Task richEditText_ValidatedAsync(object sender, EventArgs e)
        {
            // Copies the editor's RTF into the current layout's text and saves it. When no layout
            // has been selected yet, nothing happens.
            if (CurrentReportText != null)
            {
                CurrentReportText.Text = ReportText;

                return _command.SaveReportTextAsync(CurrentReportText);
            }
            else
            {
                return Task.CompletedTask;
            }
        }
        #endregion // Event handlers

        private void CheckCurrentModified()
        {
            IButtonProperties saveButton = groupProperties.CustomHeaderButtons.First(p => (string)p.Properties.Tag == "SAVE").Properties;

            // Both conditions are required, so the button is disabled when there is no layout or
            // no change tracker, or when the layout's Type is not 0.
            saveButton.Enabled = CurrentReport?.ChangeTracker?.State == ObjectState.Modified && (int?)CurrentReport?.Type == 0;
        }
    }
}
