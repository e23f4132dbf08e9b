using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.XmlSchemas.Ns34592023;
using Semver;

namespace Misazo.MeldeVan.Xml.Ns34592023.Models;
public class Prosjekt : nstProsjekt
{
    public Prosjekt()
    {
    }

    /// <summary>
    /// The project of one XML project (kn) as the 2023 export writes it: its name and currency, and the post
    /// number plan with the posts in it.
    /// </summary>
    public Prosjekt(PostNrSchema schema, Project project, PostnrChapterTree chapters, User user, SemVersion semVersion, IJsonSerializer jsonSerializer,
        nstPostnrplan postnrplan, Guid? additionId, Guid? subcontractorId, Revision revision, bool convertPostId, string kn)
    {
        // A budget made in the program has no XML project id: the project's own id stands in, as in the 2012 export.
        ID = kn ?? project.Id.ToString();
        Navn = project.Name;
        Valuta = string.IsNullOrEmpty(project.CurrencyCode) ? "NOK" : project.CurrencyCode;
        Postnrplan = postnrplan;
        Poster = postnrplan.Postnr;
    }

    public string Navn { get; set; }
    public string Valuta {  get; set; }
    public nstPostnrplan Postnrplan { get; set; }
    /// <summary>
    /// Typed as object because the item container differs per document kind.
    /// </summary>
    public object Poster { get; set; }
    public List<nstProsjektdeltaker> Prosjektdeltakere { get; set; }
    public List<nstAnbyder> Anbydere { get; set; }
    public List<nstEgenskap> Egenskaper { get; set; }
    /// <summary>
    /// The project's number and release ("{number}/KN{release}") that the export names it by.
    /// </summary>
    public string ProsjektID { get; set; }
}
