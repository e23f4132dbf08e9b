/*
 * GetCustomTypes returns Type1 to Type6 in a new list and ignores its receiver. IsSequenceNrType
 * matches only the two SequenceNr values.
 */
using System.Collections.Generic;

namespace Misazo.MeldeVan.Domain.Enums;

public static class PostnrTypeExtensions
{
	public static List<PostnrType> GetCustomTypes(this PostnrType b) =>
	[
		PostnrType.Type1,
		PostnrType.Type2,
		PostnrType.Type3,
		PostnrType.Type4,
		PostnrType.Type5,
		PostnrType.Type6
	];

	public static bool IsSequenceNrType(this PostnrType type) =>
		type is PostnrType.SequenceNr1 or PostnrType.SequenceNr2;
}
