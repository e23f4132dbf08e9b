/*
 * Holds an Avregningsdato and a Post list that starts empty.
 */
namespace Misazo.MeldeVan.Xml.Ns34592009.Models;

public class Innhold
{
    #region Properties

    public DateTime Avregningsdato { get; set; }

    public List<Post> Post { get; set; } = new();

    #endregion
}
