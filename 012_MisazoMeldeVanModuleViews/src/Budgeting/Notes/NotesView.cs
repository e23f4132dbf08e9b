/*
 * Shows budget notes in a read-only grid, filtered by a date range and an All/My/Unread radio
 * group, and lets the user mark their own notes as read. SetOrderedFilteredBudgets flattens the
 * budgets' notes into rows, matching each against the user's recipient records loaded in
 * ViewReadyAsync. Filter then reapplies the date and radio filters and rebinds the grid. If the
 * recipient records are not loaded before SetOrderedFilteredBudgets runs, every row gets My and
 * Unread false. Clicking a row raises NoteSelected with the note and budget ids.
 */
using Misazo.MeldeVan.Common.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Notes;

[Localization("01980cc3-9179-7e83-aecf-cbfa5637d1d5")]
public partial class NotesView : UserControlEx, INotesView {

    private INotesViewCommand _command;

    public void WithCommand(INotesViewCommand command) {
        _command = command;
    }

    /// <summary>
    /// Starts with an empty handler, so it can be raised without a null check.
    /// </summary>
    public event Action<Guid, Guid> NoteSelected = (_, _) => { };

    private List<BudgetNote> _notes = [];
    private List<BudgetNoteRecipient> _myNotes = [];

    public NotesView(INotesViewCommand command) {
        _command = command;

        InitializeComponent();

        gridView1.RowClick += GridView1_RowClick;
        gridView1.CustomRowCellEdit += GridView1_CustomRowCellEdit;
        gridView1.ShowingEditor += GridView1_ShowingEditor;

        repositoryItemCheckEdit1.OnAsyncCheckedChanged(RepositoryItemCheckEdit1_CheckedChangedAsync);
        editDate1.EditValueChanged += (_, _) => {
            Filter();
        };
        editDate2.EditValueChanged += (_, _) => {
            Filter();
        };
        radioAll.ItemClick += (_, _) => {
            Filter();
        };
        radioMy.ItemClick += (_, _) => {
            Filter();
        };
        radioUnread.ItemClick += (_, _) => {
            Filter();
        };
    }

    protected override async Task ViewReadyAsync() {
        _myNotes = await _command.GetMyNotesAsync();
    }

    private void GridView1_ShowingEditor(object sender, CancelEventArgs e) {
        // Blocks editing the Unread cell on read rows, which fits CustomRowCellEdit showing no
        // checkbox there.
        e.Cancel = gridView1.FocusedColumn == colUnread && gridView1.GetRow(gridView1.FocusedRowHandle) is BudgetNote { Unread: false };
    }

    private void GridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
        if (e.Column == colUnread) {
            // False cells get the button edit with its text editor disabled, so read notes show no
            // checkbox.
            if (e.CellValue is bool b and false) {
                e.RepositoryItem = emptyRepositoryItem;
            }
        }
    }

    private async Task RepositoryItemCheckEdit1_CheckedChangedAsync(object sender, EventArgs e) {
        // Only unchecking marks a note read. Each matching recipient record that is still unread
        // is flagged and saved in turn. Filter then reruns, so the row leaves the Unread view, and
        // the Unread column and radio hide once none remain.
        if (sender is CheckEdit ce and { Checked: false } && gridView1.GetRow(gridView1.FocusedRowHandle) is BudgetNote n) {
            foreach (var bn in _myNotes.Where(p => p.NoteId == n.Id)) {
                if (!bn.IsRead) {
                    bn.IsRead = true;
                    n.Unread = false;
                    await _command.MarkReadAsync(bn);
                }
            }
            Filter();
        }
    }

    private void GridView1_RowClick(object sender, RowClickEventArgs e) {
        if (gridView1.GetRow(e.RowHandle) is BudgetNote gv) {
            NoteSelected(gv.Id, gv.BudgetId);
        }
    }

    private void Filter() {
        var q = _notes.AsEnumerable();

        if (editDate1.EditValue is DateTime d1) {
            // Only the date parts are compared, so both bounds include whole days. For example, a
            // lower bound of 5 March 14:00 still keeps a note dated 5 March 09:00.
            q = q.Where(p => p.Date.Date >= d1.Date);
        }

        if (editDate2.EditValue is DateTime d2) {
            q = q.Where(p => p.Date.Date <= d2.Date);
        }

        // These are computed after the date filter but before the radio filter, so the available
        // options follow the chosen date range.
        var hasUnread = q.Any(p => p.Unread);
        var hasMy = q.Any(p => p.My);

        colUnread.Visible = hasUnread;
        radioAll.Visibility = hasMy ? BarItemVisibility.Always : BarItemVisibility.Never;
        radioMy.Visibility = hasMy ? BarItemVisibility.Always : BarItemVisibility.Never;
        radioUnread.Visibility = hasUnread ? BarItemVisibility.Always : BarItemVisibility.Never;

        // If the checked radio has just been hidden, this falls back to All, so the grid does not
        // empty with no visible option to switch back.
        if ((radioUnread.Checked && !hasUnread) || (radioMy.Checked && !hasMy)) {
            radioAll.Checked = true;
        }

        if (radioUnread.Checked) {
            q = q.Where(p => p.Unread);
        } else if (radioMy.Checked) {
            q = q.Where(p => p.My);
        }

        // OrderNr restores the budget order built in SetOrderedFilteredBudgets.
        gridControl1.DataSource = q.OrderBy(p => p.OrderNr).ToList();
        gridView1.BestFitColumns();
    }

    public void ShowUnreadNotes() {
        // Clears both dates so that every unread note shows, whatever its date.
        editDate1.EditValue = null;
        editDate2.EditValue = null;
        radioUnread.Checked = true;
        Filter();
    }

    public void SetOrderedFilteredBudgets(List<Budget> budgets) {

        _notes = [];
        // The count runs across all budgets. Budgets with 2 and 3 notes give OrderNr values 1 to
        // 5.
        var n = 0;
        foreach (var budget in budgets) {
            foreach (var currentNote in _command.GetNotesConverter().ToList(budget.Notes, true)) {
                n++;
                var mn = _myNotes.FirstOrDefault(p => p.NoteId == currentNote.Id && p.BudgetId == budget.Id);
                // Unread is true only when a recipient record exists and IsRead is false, and a
                // missing record gives false.
                _notes.Add(new BudgetNote { Id = currentNote.Id, Date = currentNote.Date, Note = currentNote.Plain, BudgetId = budget.Id, PostNr = budget.PostNr, OrderNr = n, My = mn != null, Unread = mn?.IsRead == false });
            }
        }

        Filter();
    }

    /// <summary>
    /// Row model for the grid, whose columns bind to PostNr, Note and Unread by field name.
    /// </summary>
    private class BudgetNote {
        public Guid Id { get; set; }
        public DateTime Date { get; set; }
        public string Note { get; set; } = null!;
        public bool My { get; set; }
        public bool Unread { get; set; }
        public Guid BudgetId { get; set; }
        public string PostNr { get; set; } = null!;
        public int OrderNr { get; set; }
    }

}
