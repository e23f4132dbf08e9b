/*
 * Shows budget posts in a grid filtered by a chapter tree, with the focused post's description,
 * notes and calculation lines in tabs below. On view ready or reload, the command fetches all
 * posts and then the chapter tree; assigning the tree binds it, expands it and focuses its first
 * node. Each change of focused chapter rebuilds the grid's list from AllPosts, and each change of
 * focused post asks the command to load that post's details before the tabs are filled.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using Misazo.MeldeVan.Application.MasterProject.Models;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using DevExpress.Data;
using DevExpress.Utils;

namespace Misazo.MeldeVan.MasterProject.Views.Budget;

[Localization("51448e6b-5f2a-4c58-b9d2-efb88a6df45a")]
public partial class BudgetView : UserControlWithProgressBar, IBudgetView
{

    #region Fields

    private IBudgetViewCommand _command;
    private PostnrChapterTree  _chapterTree;

    #endregion


    #region Constructors

    /// <summary>
    /// Replaces the command used by every later load and focus change.
    /// </summary>
    public void WithCommand(IBudgetViewCommand command)
        => _command = command;

    public BudgetView(IBudgetViewCommand command)
    {
        _command = command;

        InitializeComponent();

        treeChapter.FocusedNodeChanged += (_, _) => FilterPosts();
        grdvBudgetPost.CustomDrawCell += GrdvBudgetPost_CustomDrawCell;
        grdvBudgetPost.CustomSummaryCalculate += GrdvBudgetPost_CustomSummaryCalculate;

        grdvBudgetPost.OnAsyncFocusedRowObjectChanged(GrdvBudgetPost_FocusedRowObjectChangedAsync);
    }

    #endregion
    #region Events
    protected override Task ViewReadyAsync()
        => WithProgressBarAsync(LoadDataAsync);

    public override Task ReloadAsync()
        => WithProgressBarAsync(LoadDataAsync);

    private async Task GrdvBudgetPost_FocusedRowObjectChangedAsync(object sender, FocusedRowObjectChangedEventArgs e)
    {
        if (e.Row is BudgetPost post)
        {
            // Details are loaded onto the post object itself, so the tabs below read it only after
            // this await completes.
            await WithProgressBarAsync(() => _command.LoadInfoAsync(post));

            richDescription.RtfText = post.DescriptionRtf;
            richExtNotes.RtfText = post.ExtNotesRtf;
            textIntNotes.Text = post.Notes;

            bindSrcCalculation.DataSource = post.Calculations;
        }
    }


    private void GrdvBudgetPost_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
    {
        // Markup % cannot be summed, so it is computed once in the Finalize step from the bound
        // list, which is the filtered list FilterPosts built. It is total margin over total cost
        // times 100: a margin of 150 on a cost of 1000 gives 15. A zero total cost shows 0 instead
        // of dividing by zero.
        if (e.SummaryProcess == CustomSummaryProcess.Finalize)
        {
            if (e.Item is GridSummaryItem gridSummaryItem)
            {
                if (bindSrcBudgetPost.DataSource is List<BudgetPost> srcData)
                {
                    if (gridSummaryItem.FieldName == colMarkupPercent.FieldName)
                    {
                        var postCost =  srcData.Sum(p => p.PostCost);
                        e.TotalValue = postCost != 0
                                     ? srcData.Sum(p => p.ContributionMargin) / srcData.Sum(p => p.PostCost) * 100
                                     : 0;
                    }
                }
            }
        }
    }

    private void GrdvBudgetPost_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (grdvBudgetPost.GetRow(e.RowHandle) is BudgetPost p)
        {
            // Later checks override earlier ones: an optional post gets a light background but
            // keeps white text if it is also alternative, and the focused row overrides both.
            if (p.IsAlternative)
            {
                e.Appearance.BackColor = Color.DarkBlue;
                e.Appearance.ForeColor = Color.White;
            }

            if (p.IsOptional)
            {
                e.Appearance.BackColor = Color.LightBlue;
            }
            
            if (e.RowHandle == grdvBudgetPost.FocusedRowHandle)
            {
                e.Appearance.BackColor = Color.CornflowerBlue;
                e.Appearance.ForeColor = Color.White;
            }
        }
    }

    #endregion
    #region Private methods

    /// <summary>
    /// With no chapter focused, all posts are shown. Otherwise posts are limited to the chapter's
    /// project. The special without-chapter node keeps posts with no chapter, a project node keeps
    /// the whole project, and any other chapter keeps posts whose chapter is among the ids returned
    /// by GetAllChildren for it.
    /// </summary>
    private void FilterPosts()
    {
        var data   = AllPosts.AsEnumerable();
        var focus  = treeChapter.GetFocusedRow();
        if (focus is PostnrChapter chapter)
        {
            data = data.Where(p => p.ProjectId == chapter.ProjectId);

            if (chapter.Id == PostnrChapter.WithoutChapterId)
            {
                data = data.Where(p => !p.PostnrChapterId.HasValue);
            }
            else if (!chapter.IsProject)
            {
                var children = _chapterTree.GetAllChildren(chapter.Id).Select(p => p.Id);
                data = data.Where(p => p.PostnrChapterId.HasValue && children.Contains(p.PostnrChapterId.Value));
            }
        }

        bindSrcBudgetPost.DataSource = data.ToList();
    }

    private async Task LoadDataAsync()
    {
        // AllPosts is set first because assigning ChapterTree can move the tree's focus, and
        // FilterPosts reads AllPosts.
        AllPosts    = await _command.GetBudgetPostsAsync();
        ChapterTree = await _command.GetChapterTreeAsync();
    }

    #endregion
    #region Properties

    private PostnrChapterTree ChapterTree
    {
        set
        {
            _chapterTree = value;
            // Only top-level chapters are bound here; the tree reaches deeper levels through each
            // node's Children list.
            treeChapter.DataSource = _chapterTree.GetChildren(null);
            if  (treeChapter.Nodes.Count > 0)
            {
                treeChapter.ExpandAll();
                treeChapter.MoveFirst();
            }
        }
    }

    private List<BudgetPost> AllPosts { get; set; }

    #endregion
}
