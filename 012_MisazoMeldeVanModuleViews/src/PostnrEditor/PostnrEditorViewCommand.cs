/*
 * Supports the chapter editor view with three pieces: a holder for a selected chapter's id and its
 * children's ids, a tree-list operation that finds the node bound to a given chapter, and a
 * command object the view calls into. The command stores one delegate per operation, and each
 * public method simply invokes its delegate. Each delegate comes from the constructor or, where
 * that argument is null, from an internal default object. Callers therefore wire only the
 * operations they handle, and the rest fall back to the interface's default behaviour.
 */
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.PostnrEditor;

/// <summary>
/// Pairs a chapter id with the ids of its children. Both are fixed at construction, and the array
/// is kept exactly as passed in.
/// </summary>
public class SelectedChapterArgs(Guid chapterId, Guid[] children)
{
    public Guid ChapterId { get; } = chapterId;
    public Guid[] Children { get; } = children;
}

/// <summary>
/// Acts as a visitor over tree nodes. Execute runs once per visited node and remembers the node
/// whose bound record is a PostnrChapter with the same Id as the searched chapter, so matching is
/// by Id rather than by reference.
/// </summary>
public class TreeListNodeByChapter(PostnrChapter chapterToSearch, TreeList tree) : TreeListOperation
{
    readonly PostnrChapter chapter = chapterToSearch;
    readonly TreeList tree = tree;
    /// <summary>
    /// Stays null when no node matches. The search does not stop after a hit, so a later node with
    /// the same Id overwrites an earlier one.
    /// </summary>
    public TreeListNode Node;
    public override void Execute(TreeListNode node)
    {
        if (node is not null)
        {
            // Records that are not PostnrChapter instances fail the pattern and are skipped rather
            // than raising an error.
            if (tree.GetDataRecordByNode(node) is PostnrChapter item && item.Id == chapter.Id)
            {
                Node = node;
            }
        }
    }
}

public class PostnrEditorViewCommand : IPostnrEditorViewCommand, ICommand
{
    readonly Action<HelpChapters> _showHelp;
    readonly Func<Task> _loadTreeAsync;
    readonly Func<PostnrChapter, Task<DeleteChapterResult>> _deleteChapterAsync;
    readonly Func<PostNrSchema> _getPostNrSchema;
    readonly Func<string, NodeType, PostnrChapter, bool> _isCodeDuplicated;
    readonly Func<PostnrChapter, Task> _saveChapterAsync;
    readonly Func<Addition, Task> _additionChangedAsync;
    readonly Func<bool> _hasAddition;
    readonly Func<bool> _isBudgetLocked;
    readonly Func<PostnrChapter> _getDefaultChapter;
    readonly Func<PostnrChapter, List<Budget>, Task> _pastePostsToChapterAsync;
    readonly Func<PostnrChapterTree> _getChapterTree;
    readonly Func<Guid, Task> _projectChangedAsync;
    readonly Func<PostnrChapter, NodeType, ChapterAddingValidationResult> _isChapterAddingAllowed;
    readonly Func<PostnrChapter, NodeType, string, string, Task<AddNewChapterResult>> _addNewChapterAsync;
    readonly Func<Right, Task<bool>> _hasWriteRightAsync;
    /// <summary>
    /// Field initialisers run before the constructor body, so this object already exists when the
    /// constructor reads its members as fallbacks. The delegates it yields stay bound to this one
    /// instance.
    /// </summary>
    readonly IPostnrEditorViewCommand _impl = new DefaultImplementation();
    /// <summary>
    /// Each null argument is replaced by the matching default member, so no field ends up null. For
    /// example, passing only loadTreeAsync makes LoadTreeAsync call that function, while every
    /// other method runs the default behaviour.
    /// </summary>
    public PostnrEditorViewCommand(
        Action<HelpChapters> showHelp = null,
        Func<Task> loadTreeAsync = null,
        Func<PostnrChapter, Task<DeleteChapterResult>> deleteChapterAsync = null,
        Func<PostNrSchema> getPostNrSchema = null,
        Func<string, NodeType, PostnrChapter, bool> isCodeDuplicated = null,
        Func<PostnrChapter, Task> saveChapterAsync = null,
        Func<Addition, Task> additionChangedAsync = null, 
        Func<bool> hasAddition = null,
        Func<bool> isBudgetLocked = null,
        Func<PostnrChapter> getDefaultChapter = null,
        Func<PostnrChapter, List<Budget>, Task> pastePostsToChapterAsync = null,
        Func<PostnrChapterTree> getChapterTree = null,
        Func<Guid, Task> projectChangedAsync = null,
        Func<PostnrChapter, NodeType, ChapterAddingValidationResult> isChapterAddingAllowed = null,
        Func<PostnrChapter, NodeType, string, string, Task<AddNewChapterResult>> addNewChapterAsync = null,
        Func<Right, Task<bool>> hasWriteRightAsync = null)
        => (_showHelp, _loadTreeAsync, _deleteChapterAsync, _getPostNrSchema, _isCodeDuplicated, _saveChapterAsync, _additionChangedAsync, 
         _hasAddition, _isBudgetLocked, _getDefaultChapter, _pastePostsToChapterAsync, _getChapterTree, _projectChangedAsync, _isChapterAddingAllowed, _addNewChapterAsync, _hasWriteRightAsync) =
        (showHelp ?? _impl.ShowHelp, loadTreeAsync ?? _impl.LoadTreeAsync, deleteChapterAsync ?? _impl.DeleteChapterAsync, getPostNrSchema ?? _impl.GetPostNrSchema, isCodeDuplicated ?? _impl.IsCodeDuplicated,
         saveChapterAsync ?? _impl.SaveChapterAsync, additionChangedAsync ?? _impl.AdditionChangedAsync, 
         hasAddition ?? _impl.HasAddition, isBudgetLocked ?? _impl.IsBudgetLocked, getDefaultChapter ?? _impl.GetDefaultChapter, pastePostsToChapterAsync ?? _impl.PastePostsToChapterAsync,
         getChapterTree ?? _impl.GetChapterTree, projectChangedAsync ?? _impl.ProjectChangedAsync, isChapterAddingAllowed ?? _impl.IsChapterAddingAllowed, addNewChapterAsync ?? _impl.AddNewChapterAsync,
         hasWriteRightAsync ?? _impl.HasWriteRightAsync);
    /// <summary>
    /// Each public member passes its arguments unchanged to the stored delegate and returns its
    /// result, so the behaviour depends entirely on what the constructor received.
    /// </summary>
    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);
    public Task LoadTreeAsync() => _loadTreeAsync();
    public Task<DeleteChapterResult> DeleteChapterAsync(PostnrChapter chapter) => _deleteChapterAsync(chapter);
    public PostNrSchema GetPostNrSchema() => _getPostNrSchema();
    public bool IsCodeDuplicated(string chapterCode, NodeType nodeType, PostnrChapter chapter) => _isCodeDuplicated(chapterCode, nodeType, chapter);
    public Task SaveChapterAsync(PostnrChapter chapter) => _saveChapterAsync(chapter);
    public Task AdditionChangedAsync(Addition addition) => _additionChangedAsync(addition);
    public bool HasAddition() => _hasAddition();
    public bool IsBudgetLocked() => _isBudgetLocked();
    public PostnrChapter GetDefaultChapter() => _getDefaultChapter();
    public Task PastePostsToChapterAsync(PostnrChapter chapter, List<Budget> budgets) => _pastePostsToChapterAsync(chapter, budgets);
    public PostnrChapterTree GetChapterTree() => _getChapterTree();
    public Task ProjectChangedAsync(Guid projectId) => _projectChangedAsync(projectId);
    public ChapterAddingValidationResult IsChapterAddingAllowed(PostnrChapter chapter, NodeType nodeType) => _isChapterAddingAllowed(chapter, nodeType);
    public Task<AddNewChapterResult> AddNewChapterAsync(PostnrChapter chapter, NodeType nodeType, string code, string name) => _addNewChapterAsync(chapter, nodeType, code, name);
    public Task<bool> HasWriteRightAsync(Right right) => _hasWriteRightAsync(right);

    /// <summary>
    /// Has no members of its own, so every call made through it runs the default bodies declared on
    /// IPostnrEditorViewCommand.
    /// </summary>
    class DefaultImplementation : IPostnrEditorViewCommand, ICommand
    {
    }
}
