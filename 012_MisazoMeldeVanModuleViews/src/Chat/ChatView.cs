/*
 * Shows a budget's notes as a chat-style list where the user can add notes, hide or show them and
 * choose recipients. SetBudgetAsync parses the budget's Notes text into NoteEntry objects through
 * the command's converter and attaches stored recipients. Filter then binds the grid to the subset
 * chosen in the Active / Not active / All menu. Adding or toggling a note writes the whole list
 * back to _budget.Notes as JSON and saves the budget only when DoSaveBudget is set, while
 * recipient changes are saved per note at once. ViewReadyAsync loads users, leader and rights, and
 * SetBudgetAsync reads those rights, which stay false until it has run.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Html;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Items;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Chat;

[Localization("0197e998-c6b3-7876-b829-eea3da4a9f07")]
public partial class ChatView : UserControlEx, IChatView
{
    /// <summary>
    /// Implements view builder interface
    /// </summary>
    /// <param name="command">The view command</param>
    public void WithCommand(IChatViewCommand command)
    {
        _command = command;
    }

    private IChatViewCommand? _command;
    /// <summary>
    /// Every note of the current budget; Filter binds a new list holding these same objects, so
    /// edits made through grid rows change the entries here.
    /// </summary>
    private List<NoteEntry> _notes = [];
    private List<User> _users = [];
    private Budget? _budget;
    private Boolean _canWriteBudget { get; set; }
    private Boolean _canWriteAddition { get; set; }
    public Boolean DoSaveBudget { get; set; }
    /// <summary>
    /// Note waiting to be scrolled to and highlighted; it stays set while the note is not found, so
    /// a later SetBudgetAsync can finish the job.
    /// </summary>
    private Guid? _highlightNoteId;
    private Guid? _leaderId;

    /// <summary>
    /// Set up view
    /// </summary>
    /// <param name="command">Command for composing view</param>
    public ChatView(IChatViewCommand command)
    {
        _command = command;

        InitializeComponent();

        memoEdit1.TextChanged += MemoEdit1_TextChanged;
        btnAdd.OnAsyncClick(BtnAdd_ClickAsync);
        btnClear.Click += BtnClear_Click;
        repositoryItemCheckedComboBoxEdit1.OnAsyncEditValueChanged(RepositoryItemCheckedComboBoxEdit1_EditValueChangedAsync);
        repositoryItemCheckedComboBoxEdit1.GetItemEnabled += RepositoryItemCheckedComboBoxEdit1_GetItemEnabled;
        itemsView1.QueryItemTemplate += ItemsView1_QueryItemTemplate;
        itemsView1.OnAsyncElementMouseClick(ItemsView1_ElementMouseClickAsync);
        toolTipController1.GetActiveObjectInfo += ToolTipController1_GetActiveObjectInfo;
        menuActive.Caption = chkActive.Caption;
        chkActive.ItemClick += ChkActive_ItemClick;
        chkNotActive.ItemClick += ChkActive_ItemClick;
        chkAll.ItemClick += ChkActive_ItemClick;
    }

    protected override async Task ViewReadyAsync()
    {
        _users = await _command!.GetBudgetUsersAsync();
        // Null when no user is project leader, in which case GetItemEnabled disables only the
        // current user.
        _leaderId = _users.FirstOrDefault(p => p.IsProjectLeader)?.Id;
        repositoryItemCheckedComboBoxEdit1.DataSource = _users;
        _canWriteBudget = await _command.HasWriteRightAsync(Domain.Enums.Right.ProjectBudgetDescription);
        _canWriteAddition = await _command.HasWriteRightAsync(Domain.Enums.Right.ProjectAdditions);
    }

    private void ToolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        // A tooltip is built only when the mouse is over a note's recipients element in this items
        // view.
        if (e.SelectedControl is GridControl control
            && control.FocusedView == itemsView1
            && itemsView1.CalcHitInfo(e.ControlMousePosition) is ItemsViewHitInfo hitInfo
            && itemsView1.GetRow(hitInfo.RowHandle) is NoteEntry item)
        {
            if (hitInfo.HtmlHitInfo.Element?.Id == "inputRecipients"
                && !String.IsNullOrEmpty(item.Recipients))
            {
                // Recipients holds ids joined by the combo's separator; each id is matched to a
                // user's full name, and ids with no matching user are skipped.
                var ids = item.Recipients.Split(repositoryItemCheckedComboBoxEdit1.SeparatorChar);
                e.Info = new ToolTipControlInfo(hitInfo.HtmlHitInfo.Element,
                                                    String.Join(", ", _users.Where(p => ids.Contains(p.Id.ToString())).Select(p => p.FullName)));
            }
        }
    }

    private void ChkActive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The three check items share group 1, so exactly one is checked and Filter reads that
        // state.
        menuActive.Caption = e.Item.Caption;
        Filter();
    }

    private async Task ItemsView1_ElementMouseClickAsync(object sender, ItemsViewHtmlElementMouseEventArgs e)
    {
        if (e.ElementId == "aToggle")
        {
            // Acts on the focused row, so the click is expected to have focused the note it came
            // from.
            if (itemsView1.GetRow(itemsView1.FocusedRowHandle) is NoteEntry item
            && _budget != null)
            {
                item.IsActive = !item.IsActive;
                item.ToggleCaption = item.IsActive ? Properties.Resources.Hide : Properties.Resources.Show;
                // The full list is serialized again, so the flag change is written to the budget
                // text; Filter then drops the note if it no longer fits the chosen view.
                _budget.Notes = _command!.GetNotesConverter().ToJson(_notes);
                Filter();
                if (DoSaveBudget)
                {
                    await _command.SaveBudgetAsync(_budget);
                }
            }
        }
    }

    private void RepositoryItemCheckedComboBoxEdit1_GetItemEnabled(object sender, GetCheckedComboBoxItemEnabledEventArgs e)
    {
        var row = e.ListBox.GetItemValue(e.Index);
        if (row is Guid guid)
        {
            // The project leader and the current user are disabled, so their check state cannot be
            // changed by the user.
            e.Enabled = _leaderId != guid && guid != _command!.GetUserId();
        }
    }

    private void ItemsView1_QueryItemTemplate(object sender, QueryItemTemplateEventArgs e)
    {
        if (e.Row is NoteEntry item)
        {
            if (item.Id == _highlightNoteId)
            {
                // Swaps in the highlight styles for the one note matching _highlightNoteId; the
                // other notes keep the default template.
                e.Template.Styles = highlightTemplate.Styles;
            }
        }
    }

    private void MemoEdit1_TextChanged(object? sender, EventArgs e)
    {
        // Any text enables both buttons, but BtnAdd ignores whitespace-only text.
        btnAdd.Enabled = btnClear.Enabled = !String.IsNullOrEmpty(memoEdit1.Text);
    }

    private async Task BtnAdd_ClickAsync(object sender, EventArgs e)
    {
        if (!String.IsNullOrWhiteSpace(memoEdit1.Text))
        {
            // Created is stored as text from the local date and time in the current culture's
            // short formats.
            var dt = DateTime.Now;
            _notes.Add(new NoteEntry()
            {
                Id = Guid.NewGuid(),
                Created = String.Concat(dt.ToShortDateString(), " ", dt.ToShortTimeString()),
                Username = _command!.GetUsername(),
                Note = memoEdit1.Text,
                UserId = _command!.GetUserId(),
                ToggleCaption = Properties.Resources.Hide
            });
            // Clearing the text raises TextChanged, which disables both buttons again.
            memoEdit1.Text = String.Empty;
            Filter();
            itemsView1.ScrollToEnd();
            // With no budget loaded the note stays only in memory and is lost on the next
            // SetBudgetAsync.
            if (_budget != null)
            {
                _budget.Notes = _command!.GetNotesConverter().ToJson(_notes);
                if (DoSaveBudget)
                {
                    await _command.SaveBudgetAsync(_budget);
                }
            }
        }
    }

    private void BtnClear_Click(object? sender, EventArgs e)
    {
        memoEdit1.Text = String.Empty;
    }

    private async Task RepositoryItemCheckedComboBoxEdit1_EditValueChangedAsync(object? sender, EventArgs e)
    {
        if (sender is CheckedComboBoxEdit control)
        {
            if (itemsView1.GetRow(itemsView1.FocusedRowHandle) is NoteEntry item
                && _budget != null)
            {
                // Guid.Empty among the checked values stands for the project leader, so it is
                // split off as a flag and the other ids are sent as user recipients.
                var ids = control.Properties.Items.Where(p => p.CheckState == System.Windows.Forms.CheckState.Checked).Select(p => (Guid)p.Value).ToArray();
                await _command!.SaveBudgetNoteRecipientAsync(item.Id, _budget.Id, ids.Where(p => p != Guid.Empty).ToArray(), ids.Contains(Guid.Empty));
            }
        }
    }

    private void Filter()
    {
        var query = _notes.AsEnumerable();
        // With All checked neither branch runs and every note is shown.
        if (chkActive.Checked)
        {
            query = query.Where(p => p.IsActive);
        }
        else if (chkNotActive.Checked)
        {
            query = query.Where(p => !p.IsActive);
        }
        gridControl1.DataSource = query.ToList();
    }

    /// <summary>
    /// Finds and highlights note in control
    /// </summary>
    /// <param name="id">Note identifier</param>
    public void HighlightNote(Guid id)
    {
        _highlightNoteId = id;
        //force repaint
        itemsView1.RefreshData();
        var rh = itemsView1.LocateByValue("Id", _highlightNoteId!);
        // A negative handle means the note is not among the shown rows (filtered out or not loaded
        // yet), so the id is kept for SetBudgetAsync.
        if (rh >= 0)
        {
            itemsView1.MakeRowVisible(rh);
            _highlightNoteId = null;
        }
    }

    public async Task SetBudgetAsync(Budget? budget)
    {
        var currentUserId = _command!.GetUserId();
        // Editing needs a budget with no ExpiredRevNr plus either budget write right or, when the
        // budget has an AdditionId, the addition right.
        Enabled = (budget != null
            && budget.ExpiredRevNr == null
            && (_canWriteBudget || (budget.AdditionId != null && _canWriteAddition)));
        _budget = budget;
        memoEdit1.Text = String.Empty;
        memoEdit1.Enabled = _budget != null;
        _notes = _command.GetNotesConverter()
                    .ToList(_budget?.Notes, false);
        if (_notes.Count > 0)
        {
            var recipients = await _command.GetBudgetNoteRecipientAsync(_budget!.Id);
            foreach (var note in _notes)
            {
                // A recipient row with ToProjectLeader becomes Guid.Empty, matching the marker
                // used in the recipient handler. For example, a leader row and a row for user X
                // give the text "Guid.Empty,X" joined by the separator.
                var ids = recipients.Where(p => p.NoteId == note.Id).Select(p => p.ToProjectLeader ? (Guid?)Guid.Empty : p.UserId).ToArray();
                if (ids.Length > 0)
                {
                    note.Recipients = String.Join(repositoryItemCheckedComboBoxEdit1.SeparatorChar, ids);
                }
                // Notes written by other users are marked read-only.
                note.ReadOnly = note.UserId != currentUserId;
                note.ToggleCaption = note.IsActive ? Properties.Resources.Hide : Properties.Resources.Show;
            }
        }
        Filter();
        // A highlight asked for before the notes were loaded is carried out here; otherwise the
        // view scrolls to the newest note.
        if (_highlightNoteId != null)
        {
            itemsView1.MakeRowVisible(itemsView1.LocateByValue("Id", _highlightNoteId!));
            _highlightNoteId = null;
        }
        else
        {
            itemsView1.ScrollToEnd();
        }
    }
}
