/*
 * Reads an NS 3459 XML file and imports its priced posts for a subcontractor and revision.
 * GetPostsAsync deserializes the document and finds the post list in whichever document and
 * project variant the root holds. It maps those posts to the local Post model with Mapster and
 * then reduces each one to a PlainPost. The public ImportAsync passes that list to the inherited
 * import overload and returns 0 without calling it when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Xml.Ns34592012.Models;
using nstAnbyderpris = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstAnbyderpris;
using nstAvgift = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstAvgift;
using nstDelmengde = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstDelmengde;
using nstEgenskap = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstEgenskap;
using nstKodetekst = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstKodetekst;
using nstPostnrdel = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstPostnrdel;
using nstTekst = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstTekst;
using nstTilleggskode = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstTilleggskode;

namespace Misazo.MeldeVan.Xml.Ns34592012;

public class ImportOffers : Xml.ImportOffers, IImportOffers
{
    public ImportOffers(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory) : base(dbContextFactory, richTextControllerFactory)
    {
    }

    public async Task<int> ImportAsync(string file, Guid subcontractorId, Guid revisionId)
    {
        var posts = await GetPostsAsync(file).ConfigureAwait(false);
        // An empty list, whether from an unmatched document type or from posts that all lack an
        // ID, skips the base import entirely.
        if(posts.Count != 0)
        {
            return await ImportAsync(posts, subcontractorId, revisionId).ConfigureAwait(false);
        }

        return 0;
    }

    private async Task<List<PlainPost>> GetPostsAsync(string file)
    {
        var posts = new List<Post>();
        // The root type decides how the file is parsed. DeserializeAsync is inherited from the
        // base class.
        var document = await DeserializeAsync<XmlSchemas.Ns34592012.Ns3459>(file).ConfigureAwait(false);
        // Each case pairs a document kind with its process or NS project variant. Avregning
        // variants keep their posts under Poster.Post, while the others adapt Poster directly. If
        // Item matches no case, the list stays empty.
        switch(document.Item)
        {
            case XmlSchemas.Ns34592012.nstAvregning s when s.Item is XmlSchemas.Ns34592012.nstProsjektProsessAvregning p:
                posts.AddRange(p.Poster.Post.Adapt<List<Post>>());
                break;
            case XmlSchemas.Ns34592012.nstAvregning s when s.Item is XmlSchemas.Ns34592012.nstProsjektNSAvregning p:
                posts.AddRange(p.Poster.Post.Adapt<List<Post>>());
                break;
            case XmlSchemas.Ns34592012.nstPrisforesporsel s when s.Item is XmlSchemas.Ns34592012.nstProsjektProsessPrisforesporsel p:
                posts.AddRange(p.Poster.Adapt<List<Post>>());
                break;
            case XmlSchemas.Ns34592012.nstPrisforesporsel s when s.Item is XmlSchemas.Ns34592012.nstProsjektNSPrisforesporsel p:
                posts.AddRange(p.Poster.Adapt<List<Post>>());
                break;
            case XmlSchemas.Ns34592012.nstPristilbud s when s.Item is XmlSchemas.Ns34592012.nstProsjektProsessPristilbud p:
                posts.AddRange(p.Poster.Adapt<List<Post>>());
                break;
            case XmlSchemas.Ns34592012.nstPristilbud s when s.Item is XmlSchemas.Ns34592012.nstProsjektNSPristilbud p:
                posts.AddRange(p.Poster.Adapt<List<Post>>());
                break;
            case XmlSchemas.Ns34592012.nstProsjektdata s when s.Item is XmlSchemas.Ns34592012.nstProsjektProsessProsjektdata p:
                posts.AddRange(p.Poster.Adapt<List<Post>>());
                break;
            case XmlSchemas.Ns34592012.nstProsjektdata s when s.Item is XmlSchemas.Ns34592012.nstProsjektNSProsjektdata p:
                posts.AddRange(p.Poster.Adapt<List<Post>>());
                break;
        }

        // Posts with a null or empty ID are dropped. A post without Prisinfo still yields a
        // PlainPost whose UnitPrice and Quantity are 0 and whose Unit is null.
        return posts.Where(c => !string.IsNullOrEmpty(c.ID)).Select(c => new PlainPost
        {
            Id = c.ID,
            UnitPrice = c.Prisinfo?.Enhetspris ?? 0,
            Unit = c.Prisinfo?.Enhet,
            Quantity = c.Prisinfo?.Mengde ?? 0
        }).ToList();
    }
}
