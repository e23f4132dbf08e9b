namespace Misazo.MeldeVan.Module.Views.Settings.SmallProject;

/// <summary>
/// The contract has no members, so this implementation has nothing to delegate.
/// </summary>
public class SmallProjectViewCommand : ISmallProjectViewCommand;
