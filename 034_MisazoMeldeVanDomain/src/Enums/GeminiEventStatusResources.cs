/*
 * Exposes three status labels as static read-only properties, each fetching its string from the
 * Resources class on every get instead of caching it.
 */
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Domain.Enums;

public class GeminiEventStatusResources
{
	public static string Pending
	{
		get
		{
			return Resources.GeminiEventStatus_Pending;
		}
	}

	public static string Accepted
	{
		get
		{
			return Resources.GeminiEventStatus_Accepted;
		}
	}

	public static string Denied
	{
		get
		{
			return Resources.GeminiEventStatus_Denied;
		}
	}
}
