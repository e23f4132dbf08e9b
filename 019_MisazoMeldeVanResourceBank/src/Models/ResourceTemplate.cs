/*
 * Holds identity strings and a string-to-string map, both empty unless set at initialization.
 */
using System.Collections.Generic;
using System.Linq;

namespace Misazo.MeldeVan.ResourceBank.Models
{
	public class ResourceTemplate
	{
		public List<string> Identities { get; init; } = [];
		public Dictionary<string, string> Resources { get; init; } = [];

		/// <summary>
		/// Returns false for null too, since an initializer may assign null.
		/// </summary>
		public bool ShouldSerializeIdentities()
		{
			return Identities != null && Identities.Any();
		}

		public bool ShouldSerializeResources()
		{
			return Resources != null && Resources.Any();
		}
	}
}
