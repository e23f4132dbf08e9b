/*
 * Declares what the work code screen asks of its command: it loads, saves and deletes standards
 * and work codes, moves child paths, and supplies document streams and description text and
 * editors. The view calls these members, and an implementing class overrides only the ones its
 * screen uses.
 */
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

/// <summary>
/// Every member has a default body, so an implementation supplies only what it uses; the defaults
/// do nothing or return an empty value.
/// </summary>
[DelegatingContractImplementation]
public interface IWorkCodeViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public Task WorkCodeStandardChangedAsync(Standard standard) => Task.CompletedTask;

    public Task SaveWorkCodeStandardAsync(Standard standard) => Task.CompletedTask;

    public Task SaveWorkCodeAsync(WorkCode workCode) => Task.CompletedTask;

    /// <summary>
    /// By default this gives 0, so a caller cannot tell a missing implementation from a real
    /// revision of 0.
    /// </summary>
    public Task<int> GetNextCustomRevisionAsync() => Task.FromResult<int>(default!);

    /// <summary>
    /// Both delete members answer false by default, so a caller treats a delete that is not
    /// implemented as not done.
    /// </summary>
    public Task<bool> DeleteWorkCodeStandardAsync(Standard standard) => Task.FromResult<bool>(false);

    public Task UpdateChildrenPathAsync(WorkCode workCode, string previousPath) => Task.CompletedTask;

    public Task<bool> DeleteWorkCodeAsync(List<WorkCode> workCodes) => Task.FromResult<bool>(false);

    /// <summary>
    /// default! yields null for these reference results; the ! only silences the nullable warning,
    /// so callers relying on the default must expect null.
    /// </summary>
    public Task<Stream> GetDocumentStreamAsync(Guid documentId) => Task.FromResult<Stream>(default!);

    public Task<DescriptionTemplate> GetBudgetDescriptionAsync(Budget budget, WorkCode workCode) => Task.FromResult<DescriptionTemplate>(default!);

    public Task LoadWorkCodeAsync(WorkCode workCode) => Task.CompletedTask;

    public Task FillMissingDescriptionsAsync(List<WorkCode> workCodes) => Task.CompletedTask;

    public string GenerateDescription(DescriptionTemplate workCodeText) => string.Empty;

    public DescriptionEditor GetDescriptionEditor() => default!;
}
