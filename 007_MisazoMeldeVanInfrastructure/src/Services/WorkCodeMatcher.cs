/*
 * Tests a work code against the regular expression that DescriptionTemplate returns for a source
 * code, giving false when either the code or the pattern is empty.
 */
using System;
using System.Text.RegularExpressions;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Xml.Description;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class WorkCodeMatcher : IWorkCodeMatcher
{

    #region Public Methods

    public bool IsMatch(string code, string sourceCode)
    {
        var pattern = DescriptionTemplate.GetPattern(sourceCode);
        if (!string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(pattern))
        {
            try
            {
                // A malformed pattern makes Regex.IsMatch throw; the catch turns that into false.
                return Regex.IsMatch(code, pattern);
            }
            catch (Exception)
            {
                
            }
        }
        return false;
    }
    #endregion
}
