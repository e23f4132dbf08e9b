/*
 * Takes a code string and returns the string found for it.
 */
namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface ISourceWorkCodeLookup
{
    string Lookup(string code);
}
