/*
 * Builds the selection list of project statuses with display names, optionally headed by an empty
 * None entry.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Domain.Enums;

public static class ProjectStatusExtensions
{
	/// <summary>
	/// The receiver b is not read, and the list is rebuilt on each call, so a caller may change the
	/// result without affecting later calls.
	/// </summary>
	public static List<ListItem> ToProjectStatusList(this ProjectStatus b, bool skipEmpty = false)
	{
		var statusList = new List<ListItem>
		{
			new() { Value = ProjectStatus.Calculation, Text = ProjectStatus.Calculation.GetName() },
			new() { Value = ProjectStatus.BudgetSent, Text = ProjectStatus.BudgetSent.GetName() },
			new() { Value = ProjectStatus.Ordered, Text = ProjectStatus.Ordered.GetName() },
			new() { Value = ProjectStatus.Production, Text = ProjectStatus.Production.GetName() },
			new() { Value = ProjectStatus.Completed, Text = ProjectStatus.Completed.GetName() },
			new() { Value = ProjectStatus.BudgetLost, Text = ProjectStatus.BudgetLost.GetName() },
			new() { Value = ProjectStatus.Master, Text = ProjectStatus.Master.GetName() },
			new() { Value = ProjectStatus.Deleted, Text = ProjectStatus.Deleted.GetName() },
		};

		// By default a None item with empty text goes first, so nothing needs to be chosen. With
		// skipEmpty true, only the eight named statuses are returned.
		if (!skipEmpty)
		{
			statusList.Insert(0, new() { Value = ProjectStatus.None, Text = string.Empty });
		}

		return statusList;
	}
}
