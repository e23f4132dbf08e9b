/*
 * Defines a database optimization view that receives database details and per-index fragmentation
 * statistics through two setter methods, and reports how it was closed through the dialog result
 * of Show.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;

public delegate IPresenter<IDatabaseOptimizationView> DatabaseOptimizationFactory();

public interface IDatabaseOptimizationView : IViewWithCommand<IDatabaseOptimizationViewCommand>
{
	void SetDatabaseInfo(DatabaseInfo info);
	void SetFragmentationInfo(IList<IndexStats> stats);
	DialogResult Show();
}
