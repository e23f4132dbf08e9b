/*
 * DateTime helpers for dropping sub-second precision, computing week numbers and formatting as
 * day.month.year.
 */
using System;
using System.Globalization;

namespace Misazo.MeldeVan.Shared.Extensions;

public static class DateTimeExtensions
{
	public static DateTime WithoutMilliseconds(this DateTime dateTime)
	{
		// Passing Kind keeps a UTC value UTC; ticks below one whole second are dropped.
		return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Kind);
	}

	public static int WeekNumber(this DateTime date)
	{
		// Weeks start on Monday, and week 1 is the first week with at least four days in the new
		// year.
		return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
	}

	public static string DefaultFormat(this DateTime dateTime) => dateTime.ToString("dd.MM.yyyy");
}
