/*
 * Holds one schema property's name, title, CLR type and default value, all set at initialization.
 */
using System;

namespace Misazo.MeldeVan.Domain.Extensions;

public class JsonPropertyInfo
{
	public required string Name { get; init; }

	public string Title { get; init; }

    public required Type Type { get; init; }

    public object DefaultValue { get; init; }
}
