/*
 * Defines the contract the calculations view uses to reach its presenter. It has a partial
 * interface whose members all have default bodies, and a partial class whose primary constructor
 * takes one optional delegate per member. The defaults complete at once and return an empty new
 * object, false, or the argument they were given, so a caller never gets null back from them. A
 * presenter passes only the delegates it needs; every constructor parameter defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using ICommand = Misazo.MeldeVan.CompositeUI.Presentation.ICommand;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Calculations;

/// <summary>
/// CalculationsViewCommand implements ICalculationsViewCommand.
/// </summary>
[DelegatingContractImplementation]
public partial interface ICalculationsViewCommand : ICommand
{
    /// <summary>
    /// Returns an already completed task, so awaiting it never blocks.
    /// </summary>
    Task ViewReadyAsync() => Task.CompletedTask;

    /// <summary>
    /// Builds a new empty Budget on each call instead of returning null; GetProject does the same
    /// with a Project.
    /// </summary>
    Budget GetBudget() => new();

    Project GetProject() => new();

    Task BudgetChangedAsync(Budget budget) => Task.CompletedTask;

    void AdditionChanged(Addition addition) {}

    /// <summary>
    /// The default reports false, so by default no deletion is reported.
    /// </summary>
    Task<bool> DeleteCalculationGroupAsync(CalculationGroup group) => Task.FromResult(false);

    Task SaveCalculationGroupAsync(CalculationGroup group) => Task.CompletedTask;

    /// <summary>
    /// The default gives back the replaceable calculation unchanged, ignoring the resource ids.
    /// </summary>
    Task<Calculation> AddCalculationsAsync(Guid[] resourceIds, Calculation replaceable) => Task.FromResult(replaceable);

    Task SaveCalculationAsync(Calculation calculation) => Task.CompletedTask;

    /// <summary>
    /// As with group deletion, the default reports false.
    /// </summary>
    Task<bool> DeleteCalculationsAsync(List<Calculation> calculations) => Task.FromResult(false);

    Task PasteCalculationsAsync() => Task.CompletedTask;

    Task PasteCalculationsToAsync(List<Budget> budgets) => Task.CompletedTask;

    void CopySpecificCalculations(List<Calculation> calculations) {}

    void CopyCalculations() {}

    /// <summary>
    /// Returns a new empty list on each call, so callers can iterate without a null check.
    /// </summary>
    List<Calculation> GetClipboardCalculations() => new();

    Task LoadPeripheryAsync() => Task.CompletedTask;

    /// <summary>
    /// By default every write right is denied; the read check below does the same.
    /// </summary>
    bool HasWriteRight(Right right) => false;

    bool HasReadRight(Right right) => false;

    /// <summary>
    /// By default the budget counts as unlocked.
    /// </summary>
    bool IsBudgetLocked() => false;
}

public partial class CalculationsViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Budget>? getBudget = null,
        Func<Project>? getProject = null,
        Func<Budget, Task>? budgetChangedAsync = null,
        Action<Addition>? additionChanged = null,
        Func<CalculationGroup, Task<bool>>? deleteCalculationGroupAsync = null,
        Func<CalculationGroup, Task>? saveCalculationGroupAsync = null,
        Func<Guid[], Calculation, Task<Calculation>>? addCalculationsAsync = null,
        Func<Calculation, Task>? saveCalculationAsync = null,
        Func<List<Calculation>, Task<bool>>? deleteCalculationsAsync = null,
        Func<Task>? pasteCalculationsAsync = null,
        Func<List<Budget>, Task>? pasteCalculationsToAsync = null,
        Action<List<Calculation>>? copySpecificCalculations = null,
        Action? copyCalculations = null,
        Func<List<Calculation>>? getClipboardCalculations = null,
        Func<Task>? loadPeripheryAsync = null,
        Func<Right, bool>? hasWriteRight = null,
        Func<Right, bool>? hasReadRight = null,
        Func<bool>? isBudgetLocked = null)
    : ICalculationsViewCommand;
