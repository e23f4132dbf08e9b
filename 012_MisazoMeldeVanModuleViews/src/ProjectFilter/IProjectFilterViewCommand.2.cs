namespace Misazo.MeldeVan.Module.Views.ProjectFilter;
[DelegatingContractImplementation]
public partial interface IProjectFilterViewCommand;
