/*
 * Defines a tenant switching dialog: it holds a read-write tenant list, reports the current
 * tenant, selects a tenant by id and returns a dialog result from Show.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.SwitchDirectory.Models;

namespace Misazo.MeldeVan.Module.Views.SwitchDirectory;

public delegate IPresenter<ISwitchDirectoryView> SwitchDirectoryFactory();

public interface ISwitchDirectoryView : IViewWithCommand<ISwitchDirectoryViewCommand>
{
	List<Tenant> Tenants { get; set; }
	Tenant CurrentTenant { get; }
	DialogResult Show();
	void SelectTenant(Guid tenantId);
}
