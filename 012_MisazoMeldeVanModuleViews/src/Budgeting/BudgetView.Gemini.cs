/*
 * Partial part of the budget view that forwards its IView and IBudgetView members to the inherited
 * control and runs the Gemini connect and sync-changes dialogs. Each dialog comes from the
 * command, and the project is reloaded only after an OK result. It also holds a cent-level check
 * of a post price against cached calculated prices, and a helper that groups post numbers under a
 * name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

public partial class BudgetView : UserControlWithProgressBar, IBudgetView
{
	bool IBudgetView.ShowYesNoWarning(string msg, string title = null)
	{
		return base.ShowYesNoWarning(msg, title);
	}

	Size IView.Size => base.Size;

	int IView.Width
	{
		get
		{
			return base.Width;
		}
		set
		{
			base.Width = value;
		}
	}

	int IView.Height
	{
		get
		{
			return base.Height;
		}
		set
		{
			base.Height = value;
		}
	}

	bool IView.IsViewReady => base.IsViewReady;

	void IView.CreateControl()
	{
		base.CreateControl();
	}

	void IView.DisposeWith(params IDisposable[] disposables)
	{
		base.DisposeWith(disposables);
	}

	private async Task ConnectGeminiProjectAsync()
	{
		bool reloadRequired = false;
		// A null view from the command counts as a cancel. The reload waits until the using block
		// has disposed the dialog.
		using (IProjectConnectorView projectConnectorView = await _command.GetGeminiConnectorViewAsync())
		{
			if (projectConnectorView != null && ((IDialog)projectConnectorView).Show() == System.Windows.Forms.DialogResult.OK)
			{
				reloadRequired = true;
			}
		}
		if (reloadRequired)
		{
			await _command.ReloadProjectAsync();
		}
	}

	private bool HasPriceDeviation(Guid id, decimal postPrice)
	{
		// A missing id leaves value at zero, so any post price of 0.01 or more in magnitude counts
		// as deviating. For example, 10.005 against 10.00 differs by 0.005 and returns false.
		_calculatedPrices.TryGetValue(id, out var value);
		return Math.Abs(postPrice - value) >= 0.01m;
	}

	private async Task SyncGeminiChangesAsync()
	{
		bool reloadRequired = false;
		using (ISyncChangesView syncChangesView = await _command.GetGeminiSyncChangesViewAsync())
		{
			if (syncChangesView != null && syncChangesView.Show() == System.Windows.Forms.DialogResult.OK)
			{
				reloadRequired = true;
			}
		}
		if (reloadRequired)
		{
			await _command.ReloadProjectAsync();
		}
	}

	private static void AddPostNr(string name, string postNr, Dictionary<string, List<string>> dic)
	{
		List<string> value;
		// The first post number for a name creates its list, and later ones append to it, so
		// duplicate numbers are kept.
		if (!dic.TryGetValue(name, out value))
		{
			dic.Add(name, new List<string> { postNr });
		}
		else
		{
			value.Add(postNr);
		}
	}
}
