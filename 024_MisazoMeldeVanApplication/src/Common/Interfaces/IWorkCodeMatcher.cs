/*
 * Reports whether a code matches a given source code.
 */
namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IWorkCodeMatcher
{
    bool IsMatch(string code, string sourceCode);
}
