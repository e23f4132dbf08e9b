/*
 * Reads offers from an XML file in the 3459:2009 schema and passes the extracted posts to the
 * import in the inherited Xml.ImportOffers. GetPostsAsync deserializes the file with the base
 * DeserializeAsync and takes the first project from ProsjektNS, or from ProsjektProsess when that
 * list is missing or empty. It maps the project with Mapster and then pattern-matches its Item
 * against four content types per list to collect the posts. Each post is then flattened to a
 * PlainPost.
 */
using Mapster;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.XmlSchemas.Ns34592009;

namespace Misazo.MeldeVan.Xml.Ns34592009;

#region 3459:2009

public class ImportOffers : Xml.ImportOffers, IImportOffers
{
    #region Constructors

    public ImportOffers(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory) : base(dbContextFactory, richTextControllerFactory)
    {
    }

    #endregion

    #region Methods

    public async Task<int> ImportAsync(string file, Guid subcontractorId, Guid revisionId)
    {
        var plainPosts = await GetPostsAsync(file).ConfigureAwait(false);

        // A file without usable posts returns 0 and never reaches the base import.
        return plainPosts.Count is not 0 ? await ImportAsync(plainPosts, subcontractorId, revisionId).ConfigureAwait(false) : 0;
    }

    #endregion

    #region Helpers

    private async Task<List<PlainPost>> GetPostsAsync(string file)
    {
        var ns3459Posts = new List<Models.Post>();
        var ns3459 = await DeserializeAsync<Ns3459>(file).ConfigureAwait(false);
        // ProsjektNS takes precedence. Only the first project of the chosen list is read, and any
        // further projects are ignored.
        if (ns3459.Prosjekter.ProsjektNS is not null && ns3459.Prosjekter.ProsjektNS.Count > 0)
        {
            var project = ns3459.Prosjekter.ProsjektNS[0].Adapt<Models.Prosjekt>().Item;
            // An Item of any type other than the four matched here adds no posts, which leads to
            // an empty result.
            switch (project)
            {
                case nstInnholdNSProsjektdata data:
                    ns3459Posts.AddRange(data.Post.Adapt<List<Models.Post>>());
                    break;

                case nstInnholdNSPrisforesporsel data:
                    ns3459Posts.AddRange(data.Post.Adapt<List<Models.Post>>());
                    break;

                case nstInnholdNSPristilbud data:
                    ns3459Posts.AddRange(data.Post.Adapt<List<Models.Post>>());
                    break;

                case nstInnholdNSAvregning data:
                    ns3459Posts.AddRange(data.Post.Adapt<List<Models.Post>>());
                    break;
            }
        }
        else if (ns3459.Prosjekter.ProsjektProsess is not null && ns3459.Prosjekter.ProsjektProsess.Count > 0)
        {
            var project = ns3459.Prosjekter.ProsjektProsess[0].Adapt<Models.Prosjekt>().Item;
            switch (project)
            {
                case nstInnholdProsessProsjektdata data:
                    ns3459Posts.AddRange(data.Post.Adapt<List<Models.Post>>());
                    break;

                case nstInnholdProsessPrisforesporsel data:
                    ns3459Posts.AddRange(data.Post.Adapt<List<Models.Post>>());
                    break;

                case nstInnholdProsessPristilbud data:
                    ns3459Posts.AddRange(data.Post.Adapt<List<Models.Post>>());
                    break;

                case nstInnholdProsessAvregning data:
                    ns3459Posts.AddRange(data.Post.Adapt<List<Models.Post>>());
                    break;
            }
        }

        // Posts with a null or empty ID are dropped. A post with no Prisinfo gets UnitPrice 0,
        // Quantity 0 and a null Unit, so these values are zero rather than null.
        return ns3459Posts.Where(c => !string.IsNullOrEmpty(c.ID)).Select(c => new PlainPost
        {
            Id = c.ID,
            UnitPrice = c.Prisinfo?.Enhetspris ?? decimal.Zero,
            Unit = c.Prisinfo?.Enhet,
            Quantity = c.Prisinfo?.Mengde ?? decimal.Zero
        }).ToList();
    }

    #endregion
}

#endregion
