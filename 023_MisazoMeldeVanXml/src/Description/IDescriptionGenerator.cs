using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Xml.Description.Models;

namespace Misazo.MeldeVan.Xml.Description;

using Text = Misazo.MeldeVan.Xml.Description.Models.Text;

/// <summary>
/// Produces description text from templates and appends quantity information to RTF.
/// </summary>
public interface IDescriptionGenerator
{
    /// <summary>
    /// Get description based on template
    /// </summary>
    /// <param name="template"></param>
    /// <returns></returns>
    Text GenerateDescription(DescriptionTemplate template);

    string AppendQuantities(string rtf, List<PriceInfoQuantity> model);
}
