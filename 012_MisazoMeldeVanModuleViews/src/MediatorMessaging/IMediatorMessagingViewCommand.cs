using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.MediatorMessaging;

/// <summary>
/// The messaging view asks nothing of its presenter: the contract has no members.
/// </summary>
[DelegatingContractImplementation]
public interface IMediatorMessagingViewCommand : ICommand
{
}

public partial class MediatorMessagingViewCommand : IMediatorMessagingViewCommand;
