/*
 * Describes a project linker view: a dialog bound to its command type that exposes its master
 * project read-only.
 */
namespace Misazo.MeldeVan.MasterProject.Views.ProjectLinker;

using Misazo.MeldeVan.Domain.Entities;

public interface IProjectLinkerView
	: Misazo.MeldeVan.CompositeUI.Presentation.IViewWithCommand<IProjectLinkerViewCommand>, Controls.IDialog
{
	Project MasterProject { get; }
}
