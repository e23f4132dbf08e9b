/*
 * Describes one level of a postnr schema and checks codes against it: a code passes only if its
 * length is within MinLength and MaxLength, where zero means no bound, and it contains none of the
 * IllegalSymbols characters.
 */
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Domain.Custom;

public class PostNrLevel
{
	public PostnrType PostnrType { get; set; }

	public bool IsNumeric { get; set; }

	public byte MinLength { get; set; }

	public byte MaxLength { get; set; }

	public string IllegalSymbols { get; set; }
	
	public string Name { get; set; }
	
	public bool IsActive { get; set; }

	public PostNrLevel()
	{
	}

	public PostNrLevel(PostnrType type)
	{
		PostnrType = type;
		Name = type.GetName();
		
		IllegalSymbols = "<>.:,;!#";
		IsNumeric = type.IsSequenceNrType();
	}

	public bool ValidateCode(string code)
	{
		if (MinLength != 0 && code.Length < MinLength)
		{
			return false;
		}

		if (MaxLength != 0 && code.Length > MaxLength)
		{
			return false;
		}

		// Each character of IllegalSymbols is tested on its own as a one-character substring, so
		// under the constructor's default set "a.b" fails because of the ".".
		return string.IsNullOrEmpty(IllegalSymbols) || IllegalSymbols.Select((_, i) => IllegalSymbols.Substring(i, 1)).All(symbol => !code.Contains(symbol));
	}
}
