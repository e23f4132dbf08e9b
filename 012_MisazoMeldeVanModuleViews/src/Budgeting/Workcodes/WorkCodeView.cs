/*
 * Shows the work codes of the chosen standard as a tree, with the selected code's description, its
 * full text and the standard's provisions on separate tabs. Picking a standard in the lookup
 * reloads the tree through the command object, and focusing a node loads that code's description
 * template and PDF document buttons. For custom standards the toolbar can add, edit and delete
 * codes; list-changed events on the two binding sources save each edit, and they are suspended
 * while the view itself changes the lists. ShowWorkCodeAsync is called from a budget, and it
 * stores itself in _showWorkCodeAction to run again once standards or the new standard have
 * loaded.
 */
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Xml.Description.Models;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

[Localization("ed0cb125-238b-4b62-96bc-1f650a429a2d")]
public partial class WorkCodeView
    : UserControlWithProgressBar, IWorkCodeView
{
    /// <summary>
    /// Replaceable through WithCommand; every load, save and delete goes through this object.
    /// </summary>
    private IWorkCodeViewCommand _command;
    /// <summary>
    /// Set only by SetReadOnly; EnableControls, WorkCodeSelectedAsync and ApplyWorkCodeToBudget
    /// check it to block editing and applying.
    /// </summary>
    private bool _readOnly;
    /// <summary>
    /// Built the first time the Text tab is opened and left null until then, so SetTextAsync does
    /// nothing while it is missing.
    /// </summary>
    private RichEditControl _editText;
    /// <summary>
    /// Built the first time the Provisions tab is opened; SetProvisionAsync and the provision
    /// hyperlinks need it to exist.
    /// </summary>
    private RichEditControl _editProvisions;
    /// <summary>
    /// A pending ShowWorkCodeAsync call, run after ViewReadyAsync or after a standard change has
    /// loaded the tree. While it is set, focus changes in the tree do not load work codes.
    /// </summary>
    private Func<Task> _showWorkCodeAction;
    /// <summary>
    /// Budget passed in by ShowWorkCodeAsync; WorkCodeSelectedAsync uses it for one selection only
    /// and then clears it.
    /// </summary>
    private Domain.Entities.Budget _budget;

    /// <summary>
    /// Swaps the command object after construction; nothing already loaded is reloaded.
    /// </summary>
    public void WithCommand(IWorkCodeViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Template of the focused code's description: filled on selection, replaced by the editor's
    /// save and sent out when applying to the budget.
    /// </summary>
    private DescriptionTemplate _descriptionTemplate;
    /// <summary>
    /// Created lazily by SetDescriptionState on the first switch to edit mode.
    /// </summary>
    private DescriptionEditor _descriptionEditor;

    /// <summary>
    /// Raised by ApplyWorkCodeToBudget with the validated template and the current description in
    /// RTF and plain form.
    /// </summary>
    public event EventHandler<WorkCodeTextEditArgs> OnApplyWorkCodeToBudget = (_, _) => { };
    /// <summary>
    /// With no handler this returns false, which keeps the APPLY header button disabled.
    /// </summary>
    public event Func<bool> HasSelectedBudget = () => false;
    /// <summary>
    /// Raised by the Add Posts button with the ids of all selected nodes.
    /// </summary>
    public event EventHandler<AddWorkCodePostsArgs> AddWorkCodePosts = (_, _) => { };

    /// <summary>
    /// Handlers that depend on loaded standards are attached later, in ViewReadyAsync.
    /// </summary>
    public WorkCodeView(IWorkCodeViewCommand command)
    {
        _command = command;

        InitializeComponent();

        DisposeWith(() =>
        {
            _descriptionEditor?.Dispose();
        });

        // The two header buttons are addressed by position here, but elsewhere by their "EDIT" and
        // "APPLY" tags.
        groupDescription.CustomHeaderButtons[0].Properties.Caption = Properties.Resources.Edit;
        groupDescription.CustomHeaderButtons[1].Properties.Caption = Properties.Resources.AddToBudget;

        tabsControl.OnAsyncSelectedPageChanged(tabsControl_SelectedPageChangedAsync);
        treeWorkCode.OnAsyncBeforeFocusNode(treeWorkCode_BeforeFocusNodeAsync);
        repositoryItemLookUpEdit1.OnAsyncButtonClick(repositoryItemLookUpEdit1_ButtonClickAsync);
        btnDeleteNode.OnAsyncItemClick(btnDeleteNode_ItemClickAsync);
        btnAddPosts.ItemClick += btnAddPosts_ItemClick;
    }

    /// <summary>
    /// Read by ShowWorkCodeAsync: for Nordic, the newest AMA standard is picked rather than the
    /// budget's own standard.
    /// </summary>
    public ProductMarket Market { get; set; }

    /// <summary>
    /// Stays null until the command fills the binding source, and ShowWorkCodeAsync uses that null
    /// to tell whether the view has loaded.
    /// </summary>
    public List<Domain.Entities.Standard> Standards
    {
        get { return bindSrcWorkCodeStandard.DataSource as List<Domain.Entities.Standard>; }
        set { bindSrcWorkCodeStandard.DataSource = value; }
    }

    /// <summary>
    /// Found by matching the lookup's EditValue, as a Guid, against Standards; null when nothing is
    /// chosen or no standards are loaded.
    /// </summary>
    public Domain.Entities.Standard CurrentStandard => Standards?.FirstOrDefault(p => p.Id == editWorkCodeStandard.EditValue as Guid?);

    /// <summary>
    /// The record at the binding source's position, which the list-changed handler moves to a newly
    /// added item.
    /// </summary>
    private Domain.Entities.WorkCode CurrentWorkCode => bindSrcWorkCode.Current as Domain.Entities.WorkCode;

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);

        // after ViewReadyAsync so Standards are not empty
        treeWorkCode.ColumnFilterChanged += treeWorkCode_ColumnFilterChanged;
        bindSrcWorkCodeStandard.OnAsyncListChanged(bindSrcWorkCodeStandard_ListChangedAsyncAsync);
        bindSrcWorkCode.OnAsyncListChanged(bindSrcWorkCode_ListChangedAsync);
        editWorkCodeStandard.OnAsyncEditValueChanged(editWorkCodeStandard_EditValueChangedAsync);
        btnAddParent.OnAsyncItemClick(btnAddParent_ItemClickAsync);
        btnEditNode.OnAsyncItemClick(btnEditNode_ItemClickAsync);

        // Sets toolbar and tab states for the standard chosen during loading, before any node is
        // focused.
        EnableControls();

        // Runs a ShowWorkCodeAsync call that arrived while Standards was still null.
        if (_showWorkCodeAction is not null)
        {
            await _showWorkCodeAction.Invoke();
        }
    }

    // methods

    private async Task tabsControl_SelectedPageChangedAsync(object sender, TabPageChangedEventArgs e)
    {
        // Each tab's editor is created only on first visit, so opening the tab again does not
        // reload or duplicate it.
        if (e.Page == tabText && _editText is null)
        {
            _editText = new RichEditControl
            {
                ReadOnly = true,
                ActiveViewType = RichEditViewType.Simple,
                Dock = DockStyle.Fill
            };

            // The Text editor is registered for disposal with the view; the Provisions editor is
            // only added to its tab page.
            DisposeWith(_editText);

            _editText.OnAsyncHyperlinkClick(_editText_HyperlinkClickAsync);

            tabText.Controls.Add(_editText);

            // Fills the new editor for the node that is already focused, because no focus change
            // will happen to do it.
            await SetTextAsync(treeWorkCode.FocusedNode);
        }

        if (e.Page == tabProvisions && _editProvisions is null)
        {
            _editProvisions = new RichEditControl
            {
                ReadOnly = true,
                ActiveViewType = RichEditViewType.Simple,
                Dock = DockStyle.Fill
            };

            tabProvisions.Controls.Add(_editProvisions);

            // Provisions belong to the standard, not the node, so they load from CurrentStandard.
            await SetProvisionAsync(CurrentStandard);
        }
    }

    /// <summary>
    /// Anchors are "target" or "workCodeId/bookmark". For "3f2.../b7", list is ["3f2...", "b7"] and
    /// id is "b7"; for "app-&lt;guid&gt;" with no slash, id is the whole anchor. Anchors with no
    /// slash and no "app-" prefix are left to the control.
    /// </summary>
    private Task _editText_HyperlinkClickAsync(object sender, HyperlinkClickEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Hyperlink.Anchor))
        {
            return Task.CompletedTask;
        }

        var list = e.Hyperlink.Anchor.Split('/');
        var id = list.Length > 1 ? list[1] : list[0];

        // An "app-" id names an attachment: the prefix is stripped, the rest is parsed as a Guid
        // and the document opens as a PDF.
        if (id.StartsWith("app-"))
        {
            e.Handled = true;
            var attachmentId = new Guid(id.Replace("app-", ""));

            return OpenWorkCodeDocumentAsync(attachmentId, attachmentId.ToString());
        }

        if (list.Length > 1)
        {
            e.Handled = true;
            var workCodeId = new Guid(list[0]);

            // A zero work code id points into the provisions, so the view switches tabs and looks
            // for the bookmark in the provisions editor.
            if (workCodeId == Guid.Empty)
            {
                tabsControl.SelectedTabPage = tabProvisions;

                var mark = _editProvisions.Document.Bookmarks.FirstOrDefault(p => p.Name == id);

                if (mark is not null)
                {
                    _editProvisions.Document.Bookmarks.Select(mark);
                    _editProvisions.ScrollToCaret();
                }
            }
            else
            {
                // A link to another code focuses that node first, which loads its text through the
                // focus handler before the bookmark is searched.
                if (workCodeId != CurrentWorkCode.Id)
                {
                    var node = treeWorkCode.FindNodeByFieldValue("Id", workCodeId);

                    treeWorkCode.SetFocusedNode(node);
                }

                // A missing bookmark is ignored; the link is still marked handled.
                var mark = _editText.Document.Bookmarks.FirstOrDefault(p => p.Name == id);

                if (mark is not null)
                {
                    _editText.Document.Bookmarks.Select(mark);
                    _editText.ScrollToCaret();
                }
            }
        }

        return Task.CompletedTask;
    }

    private void treeWorkCode_ColumnFilterChanged(object sender, EventArgs e)
    {
        // Expands every node after a filter change so matches deep in the tree are shown.
        treeWorkCode.ExpandAll();
    }

    private Task treeWorkCode_BeforeFocusNodeAsync(object sender, BeforeFocusNodeEventArgs e)
    {
        // While a deferred show is pending, focus changes made during reloading are not treated as
        // user selections.
        if (_showWorkCodeAction is not null)
        {
            return Task.CompletedTask;
        }

        return WorkCodeSelectedAsync(e.Node);
    }

    private void btnAddPosts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Uses the tree selection, which allows several nodes only when EnableControls turned on
        // multi-select for process or AMA standards.
        var workCodeIds = treeWorkCode.Selection.Select(p => ((Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(p)).Id).ToArray();

        // The flag is false when no standard is chosen.
        AddWorkCodePosts.Invoke(this, new AddWorkCodePostsArgs(workCodeIds, CurrentStandard?.IsAma ?? false));
    }

    private void treeWorkCode_DoubleClick(object sender, EventArgs e)
    {
        ApplyWorkCodeToBudget();
    }

    private void treeWorkCode_FilterNode(object sender, FilterNodeEventArgs e)
    {
        // Under a standard whose Type starts with "NS" (case-sensitive here), codes made only of
        // digits are hidden: "123" is hidden, "12A" stays subject to the normal filter.
        var code = (string)e.Node[colCode];
        if ((CurrentStandard != null) && Regex.IsMatch(code, "^\\d+$") && !string.IsNullOrEmpty(CurrentStandard.Type) && CurrentStandard.Type.StartsWith("NS"))
        {
            e.Node.Visible = false;
            e.Handled = true;
        }
    }

    private void treeWorkCode_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
    {
        // The Unit column is unbound, so its text comes from each record's UnitName.
        if (e.Column == colUnit)
        {
            var workCode = (Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(e.Node);

            if (workCode != null)
            {
                e.Value = workCode.UnitName;
            }
        }
    }

    private async Task editWorkCodeStandard_EditValueChangedAsync(object sender, EventArgs e)
    {
        // Taken before the reset so the whole reload works on one standard.
        var standard = CurrentStandard;

        ResetToDefaultState();

        ShowProgressBar(false);

        // The command loads the standard's work codes before LoadWorkCodes binds them.
        await _command.WorkCodeStandardChangedAsync(standard);

        // Moves the tree to its first node before the data source changes.
        treeWorkCode.MoveFirst();

        LoadWorkCodes(standard);

        await SetProvisionAsync(standard);

        EnableControls();

        // Completes a ShowWorkCodeAsync that changed the standard and deferred selecting its code
        // until this reload.
        if (_showWorkCodeAction is not null)
        {
            await _showWorkCodeAction.Invoke();
        }

        // Reached only if every step above finishes.
        HideProgressBar();
    }

    /// <summary>
    /// Each document button carries its WorkCodeDocument in Tag; the button caption is used as the
    /// PDF file name.
    /// </summary>
    private Task DocumentButton_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var item = (DevExpress.XtraBars.BarButtonItem)e.Item;

        if (item.Tag is not Domain.Entities.WorkCodeDocument document)
        {
            return Task.CompletedTask;
        }

        return OpenWorkCodeDocumentAsync(document.Id, item.Caption);
    }

    private void groupDescription_CustomButtonClick(object sender, BaseButtonEventArgs e)
    {
        // Tags come from the designer resources; "APPLY" is the Add to Budget button.
        if ((string)e.Button.Properties.Tag == "APPLY")
        {
            ApplyWorkCodeToBudget();
        }
    }

    private void groupDescription_CustomButtonChecked(object sender, BaseButtonEventArgs e)
    {
        // Checking EDIT shows the template editor in place of the description and loads the
        // current template into it.
        if ((string)e.Button.Properties.Tag == "EDIT")
        {
            SetDescriptionState(2);

            _descriptionEditor.Load(_descriptionTemplate);
        }
    }

    private void groupDescription_CustomButtonUnchecked(object sender, BaseButtonEventArgs e)
    {
        if ((string)e.Button.Properties.Tag == "EDIT")
        {
            // A null result keeps the old template and text, but the view still returns to read
            // mode.
            var result = _descriptionEditor.Save();

            if (result is not null)
            {
                _descriptionTemplate = result;

                editDescription.RtfText = _command.GenerateDescription(_descriptionTemplate);
                // The group caption shows the template's formatted code, so it is updated along
                // with the description.
                groupDescription.Text = _descriptionTemplate.GetFormattedCode();
            }

            SetDescriptionState(1);
        }
    }

    /// <summary>
    /// Saves a custom standard when one of its properties changes, then refreshes the lookup so a
    /// new name is shown.
    /// </summary>
    private Task bindSrcWorkCodeStandard_ListChangedAsyncAsync(object sender, ListChangedEventArgs e)
    {
        var source = (BindingSource)sender;

        // Events are off during the save so changes it makes to the list do not run this handler
        // again.
        return SuspendListChangedEventsAsync(async () =>
        {
            if (source.Current is Domain.Entities.Standard standard && standard.IsCustom && e.ListChangedType == ListChangedType.ItemChanged)
            {
                await _command.SaveWorkCodeStandardAsync(standard);

                editWorkCodeStandard.Refresh();
            }
        });
    }

    /// <summary>
    /// Only custom standards are saved from here; lists of other standards change without saving.
    /// </summary>
    private Task bindSrcWorkCode_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        if (CurrentStandard.IsCustom)
        {
            var source = (BindingSource)sender;

            return SuspendListChangedEventsAsync(async () =>
            {
                // Moves the position to the new row so source.Current, saved just below, is the
                // added item.
                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    source.Position = e.NewIndex;
                }

                if (e.ListChangedType is ListChangedType.ItemAdded or ListChangedType.ItemChanged)
                {
                    await _command.SaveWorkCodeAsync((Domain.Entities.WorkCode)source.Current);

                    // Rebuilds the tree so a changed Code, Name or parent shows at once.
                    treeWorkCode.RefreshDataSource();
                }
            });
        }

        return Task.CompletedTask;
    }

    private async Task repositoryItemLookUpEdit1_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        // Plus adds a custom standard and Delete removes the current one; the Delete button is
        // visible only for custom standards.
        if (e.Button.Kind == ButtonPredefines.Plus)
        {
            using var dlg = new InputDialog();

            dlg.Caption = Properties.Resources.AddWorkCodeStandard;

            if (dlg.Show() == DialogResult.OK)
            {
                // The new standard gets a version 7 Guid and the next custom revision from the
                // command, and is saved before it enters the list.
                var standard = new Domain.Entities.Standard()
                {
                    Id = Guid.CreateVersion7(),
                    Name = dlg.InputValue,
                    Type = Domain.Entities.Standard.Custom,
                    Revision = await _command.GetNextCustomRevisionAsync()
                };

                await _command.SaveWorkCodeStandardAsync(standard);

                bindSrcWorkCodeStandard.Add(standard);

                // Choosing the new standard runs the EditValueChanged handler, which loads its
                // empty tree.
                editWorkCodeStandard.EditValue = standard.Id;
            }
        }
        else if (e.Button.Kind == ButtonPredefines.Delete)
        {
            if (!ShowOkCancelWarning(Properties.Resources.SelectedStandardWillBeDeleted))
            {
                return;
            }

            // The command returns false when the standard is still in use; then nothing is
            // removed.
            if (await _command.DeleteWorkCodeStandardAsync(CurrentStandard))
            {
                // The in-memory removal runs with list events off so clearing work codes and
                // removing the standard saves nothing.
                SuspendListChangedEvents(() =>
                {
                    CurrentStandard.WorkCode.Clear();

                    Standards.Remove(CurrentStandard);

                    LoadWorkCodes(null);

                    treeWorkCode.RefreshDataSource();

                    ResetToDefaultState();

                    // Setting the lookup's DataSource to null and back makes it rebuild its rows
                    // without the removed standard.
                    var source = repositoryItemLookUpEdit1.DataSource;

                    repositoryItemLookUpEdit1.DataSource = null;
                    repositoryItemLookUpEdit1.DataSource = source;
                });

                EnableControls();
            }
            else
            {
                this.ShowError(Properties.Resources.WorkCodeStandardInUse);
            }
        }
    }

    /// <summary>
    /// A new node copies the focused node's Path and ParentId, so it lands beside it; with no
    /// focused node, or a root node focused, it is added at root level.
    /// </summary>
    private void btnAddSibling_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var workCode = CreateNode();

        if (workCode is not null)
        {
            if (treeWorkCode.FocusedNode?.ParentNode is not null)
            {
                var parent = (Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(treeWorkCode.FocusedNode);

                workCode.Path = parent.Path;
                workCode.ParentId = parent.ParentId;
            }

            bindSrcWorkCode.Add(workCode);

            // Focuses the new row by its key, which runs the focus handler and loads its details.
            treeWorkCode.FocusedNode = treeWorkCode.FindNodeByKeyID(workCode.Id);
        }
    }

    /// <summary>
    /// The new code takes the current code's place: it inherits its Path, and the current code's
    /// Path becomes the new code's path plus its code.
    /// </summary>
    private async Task btnAddParent_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var workCode = CreateNode();

        if (workCode is not null)
        {
            if (CurrentWorkCode is not null)
            {
                workCode.Path = CurrentWorkCode.Path;

                var oldPath = CurrentWorkCode.PathWithCode;

                CurrentWorkCode.Path = workCode.PathWithCode;

                // The command rewrites the descendants' paths using the current code's path from
                // before the change.
                await _command.UpdateChildrenPathAsync(CurrentWorkCode, oldPath);

                bindSrcWorkCode.Add(workCode);

                // Reloads the standard from the command and rebinds it so the tree reflects the
                // rewritten paths.
                await _command.WorkCodeStandardChangedAsync(CurrentStandard);

                LoadWorkCodes(CurrentStandard);
            }
            else
            {
                // With nothing current, the new code is added at root level.
                bindSrcWorkCode.Add(workCode);
            }

            treeWorkCode.FocusedNode = treeWorkCode.FindNodeByKeyID(workCode.Id);
        }
    }

    private void btnAddChild_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var workCode = CreateNode();

        if (workCode is not null)
        {
            // The focused node becomes the parent: the child gets its PathWithCode and its Id.
            if (treeWorkCode.FocusedNode is not null)
            {
                var parent = (Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(treeWorkCode.FocusedNode);

                workCode.Path = parent.PathWithCode;
                workCode.ParentId = parent.Id;
            }

            bindSrcWorkCode.Add(workCode);

            treeWorkCode.FocusedNode = treeWorkCode.FindNodeByKeyID(workCode.Id);
        }
    }

    private async Task btnEditNode_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (treeWorkCode.FocusedNode is not null)
        {
            var workCode = (Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(treeWorkCode.FocusedNode);

            if (workCode is not null)
            {
                using var dlg = new WorkCodeDialog();

                dlg.Code = workCode.Code;
                dlg.Caption = workCode.Name;
                dlg.UnitName = workCode.UnitName;

                if (dlg.Show() == DialogResult.OK)
                {
                    // Events are off so field changes do not trigger a second save through the
                    // list handler.
                    await SuspendListChangedEventsAsync(async () =>
                    {
                        var oldCode = workCode.Code;

                        workCode.Code = dlg.Code;
                        workCode.Name = dlg.Caption;

                        // The description is rebuilt from the new name, replacing the earlier
                        // description text with plain RTF of the name.
                        editDescription.Text = workCode.Name;
                        workCode.Description = editDescription.RtfText;
                        workCode.UnitName = dlg.UnitName ?? string.Empty;

                        await _command.SaveWorkCodeAsync(workCode);

                        // A new code changes every descendant's path, so children are updated
                        // using the path built from the old code, and the standard is reloaded.
                        if (oldCode != workCode.Code)
                        {
                            await _command.UpdateChildrenPathAsync(workCode, workCode.GetPathWithCode(oldCode));

                            await _command.WorkCodeStandardChangedAsync(CurrentStandard);

                            LoadWorkCodes(CurrentStandard);
                        }
                    });

                    // Refreshes the group caption from the template after the code may have
                    // changed.
                    SetFormattedCode();

                    treeWorkCode.Refresh();
                }
            }
        }
    }

    private async Task btnDeleteNode_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (treeWorkCode.FocusedNode is not null)
        {
            // Collects the focused node and all of its descendants with a stack; a node without a
            // record is skipped along with its children.
            List<Domain.Entities.WorkCode> delList = [];

            Stack<DevExpress.XtraTreeList.Nodes.TreeListNode> stack = new();

            stack.Push(treeWorkCode.FocusedNode);

            while (stack.Count > 0)
            {
                var node = stack.Pop();
                var workCode = (Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(node);

                if (workCode is not null)
                {
                    delList.Add(workCode);

                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in node.Nodes)
                    {
                        stack.Push(child);
                    }
                }
            }

            if (delList.Count > 0)
            {
                await SuspendListChangedEventsAsync(async () =>
                {
                    // The command decides for the whole list: either all collected codes are
                    // removed from the standard and the binding source, or none are and an in-use
                    // error is shown.
                    if (await _command.DeleteWorkCodeAsync(delList))
                    {
                        delList.ForEach(c =>
                        {
                            CurrentStandard.WorkCode.Remove(c);
                            bindSrcWorkCode.Remove(c);
                        });
                    }
                    else
                    {
                        this.ShowError(Properties.Resources.WorkCodeInUse);
                    }
                });

                treeWorkCode.RefreshDataSource();
            }
        }

        // Runs even when nothing was focused, to refresh the button states.
        EnableControls();
    }

    private void editDescription_Leave(object sender, EventArgs e)
    {
        // Only custom standards keep the edited text, copied as RTF into the current code when the
        // editor loses focus.
        if (CurrentStandard?.IsCustom == true && CurrentWorkCode is not null)
        {
            CurrentWorkCode.Description = editDescription.RtfText;
        }
    }

    // private methods

    private async Task OpenWorkCodeDocumentAsync(Guid documentId, string name)
    {
        try
        {
            // The stream is disposed when this method returns, after the viewer has loaded it.
            await using var stream = await _command.GetDocumentStreamAsync(documentId);

            // The name plus ".pdf" is given to the viewer's dialog as its FileName.
            var fileName = name + ".pdf";
            var viewer = new PdfViewer(dlg =>
            {
                dlg.FileName = fileName;
            });

            viewer.Show();
            viewer.LoadFromStream(stream);
        }
        catch (Exception ex)
        {
            // Any failure while fetching or showing the document ends in an error message rather
            // than an exception.
            this.ShowError(string.Format(Properties.Resources.CannotOpenFileX, ex.Message), Properties.Resources.OpenAdditionPdf);
        }
    }

    private async Task WorkCodeSelectedAsync(DevExpress.XtraTreeList.Nodes.TreeListNode node)
    {
        // Leaves edit mode when the selection changes; read-only views have no header buttons to
        // find.
        if (!_readOnly)
        {
            groupDescription.CustomHeaderButtons.First(c => (string)c.Properties.Tag == "EDIT").Properties.Checked = false;
        }

        var workCode = (Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(node);

        if (workCode is not null)
        {
            await _command.LoadWorkCodeAsync(workCode);

            // The template is built for the passed budget when ShowWorkCodeAsync set one,
            // otherwise with a null budget.
            _descriptionTemplate = await _command.GetBudgetDescriptionAsync(_budget, workCode);

            SetFormattedCode(node);

            // For custom standards the text is the budget's saved RTF if given, else the code's
            // own description; other standards generate it from the template.
            editDescription.RtfText = CurrentStandard.IsCustom ? (_budget?.DescriptionText?.Rtf ?? workCode.Description) : _command.GenerateDescription(_descriptionTemplate);
            _budget = null;

            // AMA standards show the focused code's own documents, captioned with its code; other
            // standards show documents of the node's root code.
            if (CurrentStandard.IsAma)
            {
                RemoveDocumentButtons();

                foreach (var doc in workCode.WorkCodeDocument.Where(c => c.SequenceNr > 0).OrderBy(c => c.SequenceNr))
                {
                    var documentButton = new DevExpress.XtraBars.BarButtonItem(barManager1, workCode.Code ?? "")
                    {
                        Tag = doc,
                    };

                    documentButton.OnAsyncItemClick(DocumentButton_ItemClickAsync, true);

                    barManager1.Items.Add(documentButton);
                    bar2.ItemLinks.Add(documentButton).BeginGroup = true;
                }

                // The bar of document buttons is hidden when the code has none.
                bar2.Visible = bar2.ItemLinks.Count > 0;
            }
            else
            {
                var rootWorkCode = (Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(node.RootNode);

                if (rootWorkCode is not null)
                {
                    await _command.LoadWorkCodeAsync(rootWorkCode);

                    CreateDocumentButtons(rootWorkCode);
                }
            }

            await SetTextAsync(node);
        }
        else
        {
            // A node without a record clears description, text and document buttons.
            ResetToDefaultState();
        }

        EnableControls(node);
    }

    private void ApplyWorkCodeToBudget()
    {
        if (_readOnly)
        {
            return;
        }

        // Turns the EDIT toggle off before validating; if validation fails it is turned back on so
        // the error can be fixed in the editor.
        groupDescription.CustomHeaderButtons.First(c => (string)c.Properties.Tag == "EDIT").Properties.Checked = false;

        if (_descriptionTemplate is not null)
        {
            if (_descriptionTemplate.Validate())
            {
                // A missing unit stops the apply unless the user answers yes to the warning.
                if (!string.IsNullOrEmpty(_descriptionTemplate.UnitName) || ShowYesNoWarning(Properties.Resources.WorkcodeMissingUnitContinue))
                {
                    OnApplyWorkCodeToBudget.Invoke(this, new WorkCodeTextEditArgs(_descriptionTemplate, new Xml.Description.Models.Text
                    {
                        Rtf = editDescription.RtfText,
                        Plain = editDescription.Text,
                    }));
                }
            }
            else
            {
                groupDescription.CustomHeaderButtons.First(c => (string)c.Properties.Tag == "EDIT").Properties.Checked = true;

                this.ShowError(_descriptionTemplate.Error);
            }
        }
    }

    private void LoadWorkCodes(Domain.Entities.Standard standard)
    {
        if (standard is not null)
        {
            var type = standard.Type ?? string.Empty;

            // For standards whose Type starts with "NS" (any case), codes "0" and "1" are left out
            // of the tree; SetProvisionAsync shows them on the Provisions tab instead.
            bindSrcWorkCode.DataSource = type.StartsWith("NS", StringComparison.OrdinalIgnoreCase) ?
                standard.WorkCode.Where(p => p.Code != "0" && p.Code != "1").ToList() : standard.WorkCode.ToList();
        }
        else
        {
            // No standard binds an empty list, so the tree is cleared rather than left on the old
            // codes.
            bindSrcWorkCode.DataSource = new List<Domain.Entities.WorkCode>();
        }
    }

    private void SetFormattedCode(DevExpress.XtraTreeList.Nodes.TreeListNode node = null)
    {
        // Custom standards build the source code from the tree: codes are gathered from node to
        // root and reversed, so root "1", child "2" and grandchild "3" give "1.2.3".
        if (CurrentStandard.IsCustom)
        {
            List<string> codes = [];

            node ??= treeWorkCode.FocusedNode;

            while (node is not null)
            {
                var parent = (Domain.Entities.WorkCode)treeWorkCode.GetDataRecordByNode(node);

                if (parent is not null)
                {
                    codes.Add(parent.Code);
                }

                node = node.ParentNode;
            }

            codes.Reverse();

            _descriptionTemplate.SourceCode = string.Join(".", codes);
        }

        // Other standards keep the code already in the template.
        groupDescription.Text = _descriptionTemplate.GetFormattedCode();
    }

    private Domain.Entities.WorkCode CreateNode()
    {
        Domain.Entities.WorkCode workCode = null;

        using var dlg = new WorkCodeDialog();

        // Cancelling the dialog returns null, and callers then add nothing.
        if (dlg.Show() == DialogResult.OK)
        {
            workCode = new Domain.Entities.WorkCode
            {
                Id = Guid.CreateVersion7(),
                Code = dlg.Code,
                Name = dlg.Caption,
                UnitName = dlg.UnitName,
                StandardId = CurrentStandard.Id,
                Standard = CurrentStandard
            };
        }

        if (workCode is not null)
        {
            // Writes the name into the description editor and reads back its RTF as the new code's
            // first description, which also shows the name there.
            editDescription.Text = workCode.Name;
            workCode.Description = editDescription.RtfText;
        }

        return workCode;
    }

    private async Task SetTextAsync(DevExpress.XtraTreeList.Nodes.TreeListNode node)
    {
        // Fills the Text tab only after it exists and only for non-custom standards.
        if (_editText != null && !CurrentStandard.IsCustom)
        {
            var doc = _editText.Document;
            List<Domain.Entities.WorkCode> workCodes = [];

            // Gathers the node and then its ancestors, so the text starts with the selected code
            // and ends with its root.
            while (node is not null)
            {
                if (treeWorkCode.GetDataRecordByNode(node) is Domain.Entities.WorkCode workCode)
                {
                    workCodes.Add(workCode);
                }

                node = node.ParentNode;
            }

            // Descriptions not loaded yet are fetched before the document is built.
            await _command.FillMissingDescriptionsAsync(workCodes);

            for (var i = 0; i < workCodes.Count; i++)
            {
                if (i == 0)
                {
                    // The first description replaces the document; the rest are appended after it.
                    doc.RtfText = workCodes[i].Description;
                }
                else
                {
                    doc.AppendRtfText(workCodes[i].Description);
                }
            }
        }
    }

    private async Task SetProvisionAsync(Domain.Entities.Standard standard)
    {
        if (standard is not null && !standard.IsCustom && _editProvisions is not null)
        {
            // Cleared first, so a standard without code "0" or "1" shows an empty page.
            _editProvisions.Document.RtfText = string.Empty;

            // Of codes "0" and "1", the smaller string wins: "0" when present, otherwise "1".
            var workCode = standard.WorkCode
                .Where(c => c.Code is "0" or "1")
                .MinBy(c => c.Code);

            if (workCode is not null)
            {
                await _command.LoadWorkCodeAsync(workCode);

                _editProvisions.Document.RtfText = workCode.Description;
            }
        }
    }

    private void CreateDocumentButtons(Domain.Entities.WorkCode workCode)
    {
        RemoveDocumentButtons();

        // Buttons are captioned code plus a letter per SequenceNr: for code "12", numbers 1 and 2
        // give "12-A" and "12-B". Entries with SequenceNr 0 or less get no button.
        if (workCode is not null && !CurrentStandard.IsCustom)
        {
            var letters = new List<string> { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

            foreach (var doc in workCode.WorkCodeDocument.Where(c => c.SequenceNr > 0).OrderBy(c => c.SequenceNr))
            {
                var documentButton = new DevExpress.XtraBars.BarButtonItem(barManager1, workCode.Code + "-" + letters[doc.SequenceNr - 1])
                {
                    Tag = doc,
                };

                documentButton.OnAsyncItemClick(DocumentButton_ItemClickAsync, true);

                barManager1.Items.Add(documentButton);
                bar2.ItemLinks.Add(documentButton).BeginGroup = true;
            }
        }

        // The bar is shown only when at least one button was added.
        bar2.Visible = bar2.ItemLinks.Count > 0;
    }

    private void RemoveDocumentButtons()
    {
        bar2.ItemLinks.Clear();

        // Document buttons are recognised by their WorkCodeDocument tag, so other bar items
        // remain.
        var buttons = barManager1.Items.Where(btn => btn.Tag is Domain.Entities.WorkCodeDocument).ToList();

        buttons.ForEach(btn =>
        {
            btn.Tag = null;
            barManager1.Items.Remove(btn);
            btn.Dispose();
        });

        buttons.Clear();
    }

    /// <summary>
    /// Clears document buttons, both description editors and the caption without changing the
    /// selected standard.
    /// </summary>
    private void ResetToDefaultState()
    {
        RemoveDocumentButtons();

        editDescription.Text = string.Empty;

        if (_editText is not null)
        {
            _editText.Text = string.Empty;
        }

        groupDescription.Text = string.Empty;
    }

    /// <summary>
    /// Switches both binding sources together, so neither list's save handler runs while the view
    /// changes the data itself.
    /// </summary>
    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcWorkCodeStandard.RaiseListChangedEvents = raise;
        bindSrcWorkCode.RaiseListChangedEvents = raise;
    }

    /// <summary>
    /// Wraps synchronous changes in the same on/off switch as the async version.
    /// </summary>
    private void SuspendListChangedEvents(Action action)
    {
        RaiseListChangedEvents(false);

        action.Invoke();

        RaiseListChangedEvents(true);
    }

    /// <summary>
    /// The finally block turns events back on even when the action throws, so saving keeps working
    /// afterwards.
    /// </summary>
    private async Task SuspendListChangedEventsAsync(Func<Task> action)
    {
        RaiseListChangedEvents(false);

        try
        {
            await action.Invoke();
        }
        finally
        {
            RaiseListChangedEvents(true);
        }
    }

    private void EnableControls(DevExpress.XtraTreeList.Nodes.TreeListNode node = null)
    {
        // Editing rights need a custom standard in a view that is not read-only; the Text and
        // Provisions tabs need a non-custom one.
        var custom = CurrentStandard is not null && CurrentStandard.IsCustom && !_readOnly;
        var isNonCustom = CurrentStandard is not null && !CurrentStandard.IsCustom;
        var isMarket = CurrentStandard is not null && CurrentStandard.IsProcess && !_readOnly;
        var isAma = CurrentStandard is not null && CurrentStandard.IsAma && !_readOnly;
        // Compares exact types, so no focused node, or a node of a derived type, counts as not
        // focused.
        var focused = (node ?? treeWorkCode.FocusedNode)?.GetType() == typeof(DevExpress.XtraTreeList.Nodes.TreeListNode);

        // Multi-select only matters for Add Posts, which sends every selected node.
        treeWorkCode.OptionsSelection.MultiSelect = isMarket || isAma;

        tabText.PageEnabled = isNonCustom;
        tabProvisions.PageEnabled = isNonCustom;

        editDescription.ReadOnly = !custom;

        // Both header buttons are hidden for AMA standards; EDIT needs a non-custom standard and
        // APPLY needs a selected budget.
        groupDescription.CustomHeaderButtons.ForEach(p =>
        {
            if ((string)p.Properties.Tag == "EDIT")
            {
                p.Properties.Enabled = isNonCustom && focused;
                p.Properties.Visible = !isAma;
            }
            if ((string)p.Properties.Tag == "APPLY")
            {
                p.Properties.Enabled = focused && HasSelectedBudget.Invoke();
                p.Properties.Visible = !isAma;
            }
        });

        // The add, edit and delete node bar and the standard's Delete button show only for
        // editable custom standards.
        bar3.Visible = custom;
        repositoryItemLookUpEdit1.Buttons.First(p => p.Kind == ButtonPredefines.Delete).Visible = custom;

        btnAddPosts.Visibility = isMarket || isAma ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        btnAddPosts.Enabled = focused;

        btnAddParent.Enabled = focused;
        btnAddChild.Enabled = focused;
        btnEditNode.Enabled = focused;
        btnDeleteNode.Enabled = focused;
    }

    /// <summary>
    /// State 2 is edit mode; any other value shows the read-only description.
    /// </summary>
    private void SetDescriptionState(int state)
    {
        // create editor when needed
        if (_descriptionEditor is null && state == 2)
        {
            _descriptionEditor = _command.GetDescriptionEditor();

            groupDescription.Controls.Add(_descriptionEditor.Control);

            DisposeWith(_descriptionEditor);
        }

        // Exactly one of the description editor and the template editor is visible.
        editDescription.Visible = state is not 2 /* edit */;

        if (_descriptionEditor is not null)
        {
            _descriptionEditor.Control.Visible = state is 2 /* edit */ ;
        }
    }

    // public methods

    public void SetReadOnly()
    {
        // Set before EnableControls so it turns off every editing control.
        _readOnly = true;

        // Removing the header buttons takes away Edit and Add to Budget for good.
        groupDescription.CustomHeaderButtons.Clear();

        // Hides the Plus button so no new standard can be added.
        repositoryItemLookUpEdit1.Buttons.First(p => p.Kind == ButtonPredefines.Plus).Visible = false;

        EnableControls();
    }

    public async Task ShowWorkCodeAsync(Domain.Entities.Budget budget, bool selectCode)
    {
        // True when this call is itself the deferred rerun, which then may fall back to the first
        // root node.
        var hasCallback = _showWorkCodeAction is not null;

        // Cleared first so a stored call runs only once, and so the focus change below is handled
        // as a normal selection.
        _showWorkCodeAction = null;

        // Called before ViewReadyAsync loaded standards: the call is stored and repeated there.
        if (Standards is null)
        {
            _showWorkCodeAction = () => ShowWorkCodeAsync(budget, selectCode);
        }
        else
        {
            if (budget is not null)
            {
                // Nordic picks the AMA standard with the highest Revision; other markets match the
                // budget's Standard value.
                var newStandard = Market == ProductMarket.Nordic ? Standards.Where(p => p.IsAma).OrderBy(p => p.Revision).LastOrDefault() :
                    Standards.FirstOrDefault(p => p.Value == budget.Standard);

                if (newStandard is not null)
                {
                    if (CurrentStandard?.Id != newStandard?.Id)
                    {
                        // Setting EditValue runs the change handler, which reloads the tree and
                        // then runs this stored call to select the code.
                        if (selectCode)
                        {
                            // defer node select until standard changed
                            _showWorkCodeAction = () => ShowWorkCodeAsync(budget, true);
                        }

                        editWorkCodeStandard.EditValue = newStandard.Id;
                    }
                    else if (selectCode)
                    {
                        var standard = CurrentStandard;
                        Domain.Entities.WorkCode wc = null;

                        if (standard is not null)
                        {
                            // AMA codes are matched on the budget's AMA code, others on its source
                            // work code.
                            if (standard.IsAma)
                            {
                                wc = standard.WorkCode.FirstOrDefault(c => c.Code == budget.GetAmaCode());
                            }
                            else
                            {
                                wc = standard.WorkCode.FirstOrDefault(c => c.Code == budget.SourceWorkCode);
                            }
                        }

                        if (wc is not null)
                        {
                            await _command.LoadWorkCodeAsync(wc);

                            // wc selected in budget detail view
                            _budget = budget;

                            var node = treeWorkCode.FindNodeByFieldValue("Id", wc.Id);

                            // An already selected node is loaded directly; otherwise it is marked
                            // selected, and focusing it below goes through the BeforeFocusNode
                            // handler.
                            if (node.Selected)
                            {
                                await WorkCodeSelectedAsync(node);
                            }
                            else
                            {
                                // moves focus from budget detail view
                                node.Selected = true;
                            }

                            treeWorkCode.SetFocusedNode(node);
                        }
                        else if (hasCallback && treeWorkCode.Nodes.Count > 0)
                        {
                            await WorkCodeSelectedAsync(treeWorkCode.Nodes[0]);
                        }
                    }
                }
            }
        }
    }
}
