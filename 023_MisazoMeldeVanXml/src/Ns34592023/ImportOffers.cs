/*
 * Reads one XML file into the Ns3459 schema type and collects the posts held by whichever document
 * kind its root item is. It then hands them, reduced to id, unit, quantity and unit price, to the
 * inherited ImportAsync. Each of the four document kinds wraps one of two project variants, and
 * Mapster's Adapt maps that variant's schema posts onto the local Post model. If the file yields
 * no posts, nothing is imported and 0 is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Xml.Ns34592023.Models;
using Misazo.MeldeVan.XmlSchemas.Ns34592023;

namespace Misazo.MeldeVan.Xml.Ns34592023;
public class ImportOffers : MeldeVan.Xml.ImportOffers, IImportOffers
{
    public ImportOffers(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory) : base(dbContextFactory, richTextControllerFactory)
    {
    }

    public async Task<int> ImportAsync(string file, System.Guid subcontractorId, System.Guid revisionId)
    {
        var list = await GetPostsAsync(file).ConfigureAwait(false);
        // An empty list skips the inherited import entirely, so the result is 0 rather than
        // whatever the base would return for no posts.
        if (list.Count != 0)
        {
            return await ImportAsync(list, subcontractorId, revisionId).ConfigureAwait(false);
        }

        return 0;
    }

    private async Task<List<PlainPost>> GetPostsAsync(string file)
    {
        var posts = new List<Post>();

        // A root item or project variant that matches no case falls through every switch and
        // leaves posts empty, which makes ImportAsync return 0.
        switch ((await DeserializeAsync<Ns3459>(file).ConfigureAwait(false)).Item)
        {
            case nstAvregning item:
                switch (item.Item)
                {
                    case nstProsjektProsessAvregning project:
                        // Only the Avregning projects nest their posts one level deeper under
                        // Poster.Post, while the other three kinds adapt Poster itself.
                        posts.AddRange(project.Poster.Post.Adapt<List<Post>>());
                        break;
                    case nstProsjektNSAvregning project:
                        posts.AddRange(project.Poster.Post.Adapt<List<Post>>());
                        break;
                }

                break;
            case nstPrisforesporsel item:
                switch (item.Item)
                {
                    case nstProsjektProsessPrisforesporsel project:
                        posts.AddRange(project.Poster.Adapt<List<Post>>());
                        break;
                    case nstProsjektNSPrisforesporsel project:
                        posts.AddRange(project.Poster.Adapt<List<Post>>());
                        break;
                }

                break;
            case nstPristilbud item:
                switch (item.Item)
                {
                    case nstProsjektProsessPristilbud project:
                        posts.AddRange(project.Poster.Adapt<List<Post>>());
                        break;
                    case nstProsjektNSPristilbud project:
                        posts.AddRange(project.Poster.Adapt<List<Post>>());
                        break;
                }

                break;
            case nstProsjektdata item:
                switch (item.Item)
                {
                    case nstProsjektProsessProsjektdata project:
                        posts.AddRange(project.Poster.Adapt<List<Post>>());
                        break;
                    case nstProsjektNSProsjektdata project:
                        posts.AddRange(project.Poster.Adapt<List<Post>>());
                        break;
                }

                break;
        }

        // Posts with a null or empty ID are dropped. A missing Prisinfo gives a null unit and zero
        // price and quantity, so a post with ID "1.1" and no Prisinfo becomes Id "1.1", UnitPrice
        // 0, Quantity 0.
        return posts.Where(c => !string.IsNullOrEmpty(c.ID)).Select(c => new PlainPost
        {
            Id = c.ID,
            UnitPrice = c.Prisinfo?.Enhetspris ?? 0,
            Unit = c.Prisinfo?.Enhet,
            Quantity = c.Prisinfo?.Mengde ?? 0
        }).ToList();
    }
}
