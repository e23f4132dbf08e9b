/*
 * Builds fixed lists of MeasurementStatus values paired with display text for selection lists.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Domain.Enums;

public static class MeasurementStatusExtensions
{
	/// <summary>
	/// The receiver b is not read. Five statuses come out in this fixed order, and each Text comes
	/// from GetName: the DisplayAttribute name, then its description, then the enum name.
	/// </summary>
	public static List<ListItem> ToMeasurementStatusList(this MeasurementStatus b) => [
		new() { Value = MeasurementStatus.Sent, Text = MeasurementStatus.Sent.GetName() },
		new() { Value = MeasurementStatus.Calculation, Text = MeasurementStatus.Calculation.GetName() },
		new() { Value = MeasurementStatus.NotStarted, Text = MeasurementStatus.NotStarted.GetName() },
		new() { Value = MeasurementStatus.Disputed, Text = MeasurementStatus.Disputed.GetName() },
		new() { Value = MeasurementStatus.Closed, Text = MeasurementStatus.Closed.GetName() }
	];
	/// <summary>
	/// A three-item subset in a different order: Calculation, NotStarted, Sent. Disputed and Closed
	/// are left out. A new list is built on every call.
	/// </summary>
	public static List<ListItem> ToMeasurementStatusList2(this MeasurementStatus b) => [
		new() { Value = MeasurementStatus.Calculation, Text = MeasurementStatus.Calculation.GetName() },
		new() { Value = MeasurementStatus.NotStarted, Text = MeasurementStatus.NotStarted.GetName() },
		new() { Value = MeasurementStatus.Sent, Text = MeasurementStatus.Sent.GetName() }
	];
}
