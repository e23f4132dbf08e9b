/*
 * Declares the two actions a project statistics view asks of its owner, loading statistics and
 * opening a project, with default bodies that return empty statistics and do nothing.
 */
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

[MethodGenerationOptions(isVirtual: true)]
[DelegatingContractImplementation(hasDefaultImplementation: true)]
public partial interface IProjectStatisticsViewCommand : ICommand
{
	Task<Application.Common.Models.ProjectStatistics> GetProjectStatisticsAsync() =>
		Task.FromResult(new Application.Common.Models.ProjectStatistics());

	void OpenProject(Guid projectId) { }
}
