using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Resources = Misazo.MeldeVan.Module.Properties.Resources;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;

/// <summary>
/// Without a project chosen, the posts found are those similar to the budget screen's focused post;
/// with one, the selected posts' work codes are looked up in that project, within the chapter chosen
/// in its post number editor. Apply hands the calculations of the found posts to the budget screen.
/// </summary>
public partial class ExpAutoSearchView : UserControlWithProgressBar, IExpAutoSearchView
{
    private readonly ILayoutManager _layoutManager;
    private IExpAutoSearchViewCommand _command;
    private IPostnrEditorView _postnrEditor;

    public ExpAutoSearchView(ILayoutManager layoutManager, IExpAutoSearchViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        InitializeComponent();

        // Clearing the project goes back to the similarity search.
        repositoryItemProjects.AddClearButton();
        barEditProject.OnAsyncEditValueChanged(barEditProject_EditValueChangedAsync);
        gridViewBudgets.OnAsyncFocusedRowObjectChanged(gridViewBudgets_FocusedRowObjectChangedAsync);
        btnApply.OnAsyncItemClick(btnApply_ItemClickAsync);
    }

    public void WithCommand(IExpAutoSearchViewCommand command) => _command = command;

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(async () =>
        {
            bindSrcProjects.DataSource = await _command.GetProjectsAsync();
            await _command.ViewReadyAsync();
        });

        _layoutManager.ApplyLayout(gridViewBudgets);
        _layoutManager.ApplyLayout(gridViewCalculations);
    }

    public List<BudgetExperience> Budgets
    {
        get => bindSrcBudgets.DataSource as List<BudgetExperience>;
        set => bindSrcBudgets.DataSource = value;
    }

    public Guid? ProjectId => barEditProject.EditValue as Guid?;

    /// <summary>
    /// A chosen project makes the search and the apply go by project: the budget screen gives each
    /// selected post the calculations found for its work code.
    /// </summary>
    public bool ByProject => ProjectId.HasValue;

    /// <summary>
    /// Null until a chapter of the chosen project is picked, which means all its posts.
    /// </summary>
    public SelectedChapterArgs SelectedChapter { get; private set; }

    public event EventHandler<ApplyExpToPostArgs> ApplyExpToPost = delegate { };

    public void SetMenu(bool stat) => btnApply.Enabled = stat;

    public Task SetBudgetAsync(Budget focused, List<Budget> selected) => _command.BudgetChangedAsync(focused, selected);

    private async Task barEditProject_EditValueChangedAsync(object sender, EventArgs e)
    {
        // Another project's chapters mean nothing here, so the search starts over at all posts.
        SelectedChapter = null;
        await ShowChaptersAsync();
        await WithProgressBarAsync(_command.SearchAsync);
    }

    /// <summary>
    /// The chosen project's post number editor, read-only, replaces the one shown before; without
    /// a project the chapter panel is hidden.
    /// </summary>
    private async Task ShowChaptersAsync()
    {
        if (_postnrEditor != null)
        {
            splitChapters.Panel1.Controls.Remove((Control)_postnrEditor);
            _postnrEditor.Dispose();
            _postnrEditor = null;
        }

        if (ProjectId is Guid projectId)
        {
            _postnrEditor = await _command.GetPostnrEditorAsync(projectId);
            _postnrEditor.Dock = DockStyle.Fill;
            _postnrEditor.ReadOnly = true;
            _postnrEditor.OnAsyncChapterSelected(PostnrEditor_ChapterSelectedAsync);
            splitChapters.Panel1.Controls.Add((Control)_postnrEditor);
        }

        splitChapters.PanelVisibility = _postnrEditor == null ? SplitPanelVisibility.Panel2 : SplitPanelVisibility.Both;
    }

    private Task PostnrEditor_ChapterSelectedAsync(object sender, ChapterSelectedArgs e)
    {
        SelectedChapter = new SelectedChapterArgs(e.ChapterId, e.Children);
        return WithProgressBarAsync(_command.SearchAsync);
    }

    private async Task gridViewBudgets_FocusedRowObjectChangedAsync(object sender, FocusedRowObjectChangedEventArgs e)
    {
        // A found post's calculations are loaded the first time it is focused.
        if (e.Row is BudgetExperience { Calculations: null } experience)
        {
            await WithProgressBarAsync(() => _command.SetBudgetDataAsync(experience));
        }

        // The focus may have moved on while loading, so the details follow the row focused now.
        bindSrcCalculations.DataSource = (gridViewBudgets.GetFocusedRow() as BudgetExperience)?.Calculations;
    }

    private async Task btnApply_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // By project the selected found posts go together, each matched by work code on the budget
        // screen; otherwise the focused found post's calculations go to the focused post.
        List<BudgetExperience> experiences = ByProject
            ? gridViewBudgets.GetSelectedRows().Select(gridViewBudgets.GetRow).OfType<BudgetExperience>().ToList()
            : gridViewBudgets.GetFocusedRow() is BudgetExperience focused ? [focused] : [];

        List<ExperienceCalculation> calculations = await WithProgressBarAsync(async () =>
        {
            foreach (BudgetExperience experience in experiences.Where(p => p.Calculations == null))
            {
                await _command.SetBudgetDataAsync(experience);
            }

            return experiences.SelectMany(p => p.Calculations ?? []).ToList();
        });

        if (calculations.Count == 0)
        {
            return;
        }

        // Resources copied from another project stay inactive; the user confirms before applying.
        List<Resource> resources = await _command.GetPotentialDisabledProjectResourcesAsync(calculations);
        if (resources is { Count: > 0 })
        {
            using var dialog = new YesNoWarningMemo
            {
                Warning = Resources.CopiedResourcesNotActive,
                Memo = string.Join(Environment.NewLine, resources.Select(p => p.Name))
            };

            if (dialog.Show() == DialogResult.No)
            {
                return;
            }
        }

        ApplyExpToPost(this, new ApplyExpToPostArgs(calculations, ByProject));
    }
}
