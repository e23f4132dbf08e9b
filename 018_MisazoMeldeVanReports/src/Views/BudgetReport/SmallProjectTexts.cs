/*
 * Shows a small project's header, footer, report date and documents in a control filled once from
 * its constructor arguments. The save button writes the edited texts and date back into that same
 * SmallProject instance and then raises Save with it. The document ticks are not written back;
 * they are read separately through SelectedDocumentKeys.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Reports.Views.BudgetReport
{
    /// <summary>
    /// Header and footer texts, report date and the attached documents of a small project report.
    /// Save is raised when the user saves the texts.
    /// </summary>
    public class SmallProjectTexts : XtraUserControl
    {
        private readonly MemoEdit memoHeader = new() { Dock = DockStyle.Top, Height = 120 };
        private readonly MemoEdit memoFooter = new() { Dock = DockStyle.Top, Height = 120 };
        private readonly DateEdit dateReport = new() { Dock = DockStyle.Top };
        private readonly CheckedListBoxControl lstDocuments = new() { Dock = DockStyle.Fill };
        private readonly SimpleButton btnSave = new() { Dock = DockStyle.Bottom, Text = Properties.Resources.Save };

        public event EventHandler<SmallProjectTextsArgs> Save;

        public SmallProjectTexts(SmallProject smallProject, List<ListItemExt> documents)
        {
            SmallProject = smallProject;

            // A null project leaves both texts empty.
            memoHeader.Text = smallProject?.HeaderText;
            memoFooter.Text = smallProject?.FooterText;
            // The date falls back to now when there is no project or the project has no report
            // date.
            dateReport.EditValue = smallProject?.ReportDate ?? DateTime.Now;
            foreach (ListItemExt document in documents ?? [])
            {
                lstDocuments.Items.Add(new CheckedListBoxItem(document.Value, document.Text, document.IsActive ? CheckState.Checked : CheckState.Unchecked));
            }

            // The top-docked controls are added in reverse, so memoHeader is outermost at the top,
            // followed by memoFooter and then dateReport. lstDocuments fills the rest above the
            // bottom-docked save button.
            Controls.AddRange([lstDocuments, dateReport, memoFooter, memoHeader, btnSave]);

            btnSave.Click += (_, _) =>
            {
                // Without a project nothing is written, but the event still fires and carries
                // null.
                if (SmallProject != null)
                {
                    SmallProject.HeaderText = memoHeader.Text;
                    SmallProject.FooterText = memoFooter.Text;
                    // A cleared date edit stores null here, not the now fallback used when the
                    // control is filled.
                    SmallProject.ReportDate = dateReport.EditValue as DateTime?;
                }

                Save?.Invoke(this, new SmallProjectTextsArgs(SmallProject));
            };
        }

        public SmallProject SmallProject { get; }

        /// <summary>
        /// Keys of the documents checked in the list, to be appended to the report.
        /// </summary>
        public Guid[] SelectedDocumentKeys => [.. lstDocuments.CheckedItems.OfType<Guid>()];
    }

    public class SmallProjectTextsArgs(SmallProject smallProject) : EventArgs
    {
        public SmallProject SmallProject { get; } = smallProject;
    }
}
