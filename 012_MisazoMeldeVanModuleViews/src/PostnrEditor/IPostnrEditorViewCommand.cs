namespace Misazo.MeldeVan.Module.Views.PostnrEditor
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Misazo.MeldeVan.Application.Budget.Command;
    using Misazo.MeldeVan.CompositeUI.Presentation;
    using Misazo.MeldeVan.Domain.Entities;
    using Misazo.MeldeVan.Domain.Enums;
    using Misazo.MeldeVan.Generator;
    using Misazo.MeldeVan.Infrastructure.Constants;

    /// <summary>
    /// Every member has a default body, so an implementation overrides only what it needs. The
    /// defaults are inert: no lock, no duplicates, no addition, no write right, and a delete that
    /// reports Deleted without doing anything.
    /// </summary>
    [DelegatingContractImplementation]
    public interface IPostnrEditorViewCommand : ICommand
    {
        /// <summary>
        /// Shows help.
        /// </summary>
        /// <param name="chapter">The help chapter.</param>
        void ShowHelp(HelpChapters chapter) { }

        /// <summary>
        /// Loads the tree.
        /// </summary>
        /// <returns>Task.</returns>
        Task LoadTreeAsync() => Task.CompletedTask;

        /// <summary>
        /// Deletes the chapter and all its children items.
        /// </summary>
        /// <param name="chapter">The Chapter to delete.</param>
        /// <returns>Yes if success, No if there is a chapter or post connected to item.</returns>
        Task<DeleteChapterResult> DeleteChapterAsync(PostnrChapter chapter) => Task.FromResult(DeleteChapterResult.Success);

        /// <summary>
        /// Gets the post nr schema.
        /// </summary>
        /// <returns>PostNr schema.</returns>
        PostNrSchema GetPostNrSchema() => new();

        /// <summary>
        /// Gets a value indicating whether budget code is duplicated.
        /// </summary>
        /// <param name="chapterCode">The chapterCode.</param>
        /// <param name="nodeType">The node type to check.</param>
        /// <param name="chapter">The chapter to save.</param>
        /// <returns>True if the code is duplicated.</returns>
        bool IsCodeDuplicated(string chapterCode, NodeType nodeType, PostnrChapter chapter) => false;

        /// <summary>
        /// Saves the chapter.
        /// </summary>
        /// <param name="chapter">The chapter to save.</param>
        /// <returns>Task.</returns>
        Task SaveChapterAsync(PostnrChapter chapter) => Task.CompletedTask;

        /// <summary>
        /// Additions the changed method.
        /// </summary>
        /// <param name="addition">The new addition.</param>
        /// <returns>Task.</returns>
        Task AdditionChangedAsync(Addition addition) => Task.CompletedTask;

        /// <summary>
        /// Has addition.
        /// </summary>
        /// <returns>True if an addition is selected.</returns>
        bool HasAddition() => false;

        /// <summary>
        /// Is budget locked.
        /// </summary>
        /// <returns>True if locked.</returns>
        bool IsBudgetLocked() => false;

        /// <summary>
        /// Gets the default chapter.
        /// </summary>
        /// <returns>The default chapter.</returns>
        PostnrChapter GetDefaultChapter() => new();

        /// <summary>
        /// Adds Budgets to chapter
        /// </summary>
        /// <param name="chapter">The chapter.</param>
        /// <param name="budgets">The budgets.</param>
        /// <returns>Task.</returns>
        Task PastePostsToChapterAsync(PostnrChapter chapter, List<Budget> budgets) => Task.CompletedTask;

        /// <summary>
        /// Gets the chapter tree.
        /// </summary>
        /// <returns>The chapter tree.</returns>
        Domain.Custom.PostnrChapterTree GetChapterTree() => new();

        /// <summary>
        /// Handles a project change.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>Task.</returns>
        Task ProjectChangedAsync(Guid projectId) => Task.CompletedTask;

        /// <summary>
        /// Is chapter Adding Allowed.
        /// </summary>
        /// <param name="chapter">The chapter.</param>
        /// <param name="nodeType">The node type.</param>
        /// <returns>The validation result.</returns>
        Domain.Custom.ChapterAddingValidationResult IsChapterAddingAllowed(Domain.Entities.PostnrChapter chapter, Domain.Enums.NodeType nodeType) => new();

        /// <summary>
        /// Adds the new chapter.
        /// </summary>
        /// <param name="chapter">The chapter to add new chapter to.</param>
        /// <param name="nodeType">The node type .</param>
        /// <param name="code">The input chapter code.</param>
        /// <param name="name">The input chapter name.</param>
        /// <returns>New added chapter.</returns>
        Task<AddNewChapterResult> AddNewChapterAsync(PostnrChapter chapter, Domain.Enums.NodeType nodeType, string code, string name) => Task.FromResult(new AddNewChapterResult());

        /// <summary>
        /// Has user the write right or not
        /// </summary>
        /// <param name="right">The right to check.</param>
        /// <returns>True if the user has the write right.</returns>
        Task<bool> HasWriteRightAsync(Right right) => Task.FromResult(false);
    }
}
