/*
 * Links the fee-code view to its command. Every command member has a default body that does
 * nothing, denies the write right and reports no deleted Ids.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.FeeCode;

public partial interface IFeeCodeView : IViewWithCommand<IFeeCodeViewCommand>
{
}

[DelegatingContractImplementation]
public interface IFeeCodeViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    /// <summary>
    /// Denying by default keeps the grid read-only unless an implementation overrides this.
    /// </summary>
    Task<bool> HasWriteRightAsync(Right right) => Task.FromResult(false);

    Task SaveAsync(Domain.Entities.FeeCode feeCode) => Task.CompletedTask;
    
    Task DeleteAsync(List<Domain.Entities.FeeCode> codes) => Task.CompletedTask;

    Task<HashSet<Guid>> DeleteUnusedFeeCodesAsync() => Task.FromResult(new HashSet<Guid>());
}
