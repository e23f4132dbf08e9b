/*
 * Exports a project's budget posts as NS 3459 2023 XML, optionally narrowed to one addition and
 * one subcontractor, producing one document per distinct XmlProjectId among the posts.
 * ExportNs3459Async reads company, project, user, revision and invoice data through one database
 * context. For each group it builds the post list and the chapter tree, adds the general, revision
 * and project sections, and serializes the result to a byte buffer. ConvertChapterTree and
 * ToNs3459V2023 turn the stored chapter hierarchy into the schema's nested part codes. For the Xml
 * format the buffers are returned at once; other formats first read each buffer through an
 * XmlReader and then hand the results to WriteFiles with the given path.
 */
using System.Text;
using System.Xml;
using System.Xml.Schema;
using LazyCache;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Semver;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using static Misazo.MeldeVan.Xml.Description.WorkCodeText;
using Misazo.MeldeVan.Xml.Exceptions;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Xml.Ns34592023.Models;
using Misazo.MeldeVan.XmlSchemas.Ns34592023;
using Prosjekt = Misazo.MeldeVan.Xml.Ns34592023.Models.Prosjekt;

namespace Misazo.MeldeVan.Xml.Ns34592023;

public partial class ExportNs3459 : Export, IExportNs3459
{
    private readonly IRichTextControllerFactory _richTextControllerFactory;
    /// <summary>
    /// Written into every document as Versjonsnr and also passed to each Prosjekt.
    /// </summary>
    private SemVersion _semVersion;
    private IJsonSerializer _jsonSerializer;
    
    public ExportNs3459(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory, SemVersion semVersion, IJsonSerializer jsonSerializer) : base(dbContextFactory, richTextControllerFactory)
    {
        _semVersion = semVersion;
        _jsonSerializer = jsonSerializer;
        _richTextControllerFactory = richTextControllerFactory;
    }
    
    /// <summary>
    /// Returns one result per exported XmlProjectId group. The onlyXmlProjectId argument limits the
    /// export to a single group, and a null or empty value exports them all.
    /// </summary>
    public async Task<XmlExportResult[]> ExportNs3459Async(Guid projectId, Guid userId, Guid? additionId, Guid? subcontractorId,
        Guid? outgoingInvoiceId, ProjectType projectType, XmlDataFormat xmlDataFormat, bool convertPostId,
        bool combineFiles, bool followRevision, bool withDescription, string path, string onlyXmlProjectId = null)
    {
        var xmlExportResults = new List<XmlExportResult>();

        using (var dbContext = _dbContextFactory.CreateDbContext())
        {
            var company = await dbContext.Company
                .AsNoTracking()
                .Include(i => i.AdministrativeArea)
                .FirstOrDefaultAsync();
            
            var revisionId = await dbContext.Project.Where(p => p.Id == projectId)
                .Select(s => s.RevisionId).FirstOrDefaultAsync();

            var baseQuery = dbContext.Budget
                   .AsNoTracking()
                   .Where(w => w.ProjectId == projectId)
                   .Where(w => w.AdditionId == additionId);

            // With no subcontractor every post of the project and addition is taken. Otherwise a
            // post is kept only if one of its tender budgets belongs to a tender that names that
            // subcontractor. Ordering by PostNr fixes the order of posts inside each exported
            // file.
            var posts = await (from b in baseQuery.Where(w => subcontractorId == null || w.TenderBudgetBudget.Any(t => t.Tender.Subcontractor.Any(s => s.Id == subcontractorId)))
                        select b)
                .AsSingleQuery()
                .AsSplitQuery()
                .OrderBy(b => b.PostNr)
                .ToListAsync();

            // A post with zero quantity may lack a unit, but any other post without one stops the
            // whole export, and the exception carries the ids of all such posts.
            var noUnitPosts = posts.Where(c => c.Quantity != decimal.Zero && string.IsNullOrEmpty(c.UnitName)).ToArray();
            if (noUnitPosts.Any())
                throw new EnhetIkkeSattException(noUnitPosts.Select(i => i.Id).ToArray());
            if (posts.Any(c => c.CostForQuantityTypeId == null))
            {
                // SingleAsync throws unless exactly one row has this name. The type is set only on
                // the in-memory posts, which were loaded without tracking.
                var defaultCostForQuantityType = await dbContext.CostForQuantityType.SingleAsync(_ => _.Name == "Inkludert mengde");
                foreach (var budget in posts.Where(c => c.CostForQuantityTypeId == null))
                {
                    budget.CostForQuantityType = defaultCostForQuantityType;
                }
            }

            var project = await dbContext.Project
                .AsNoTracking()
                .FirstOrDefaultAsync(p => p.Id == projectId);

            var user = await (from u in dbContext.User
                              where u.Id == userId
                              select u)
                  .FirstOrDefaultAsync();

            // Both loaders run on the first await and their results are reused by every group in
            // the loop below.
            var schema = new AsyncLazy<PostNrSchema>(() => GetPostNrSchemaAsync(projectId, additionId));
            var chaptersCache = new AsyncLazy<PostnrChapterTree>(() => GetChapterTreeAsync(projectId, additionId));
            // One timestamp is shared by all files, as ArbeidetDato and as the document date.
            var creationDate = DateTime.Now;

            List<(int Number, DateTime Timestamp)> allRevisionNumbers = null;
            Revision revision = null;

            // A project bound to a revision exports that revision. Otherwise every revision number
            // of the project is collected, so that the next number can be derived per file.
            if (revisionId != null)
            {
                revision = await dbContext.Revision.FirstOrDefaultAsync(p => p.Id == revisionId);
            }
            else
            {
                allRevisionNumbers = await (from r in dbContext.Revision
                                            where r.ProjectId == projectId
                                            select new ValueTuple<int, DateTime>(r.RevisionNr, r.Created))
                     .ToListAsync();
            }

            var invoiceDate = DateTime.MinValue;
            var currentInvoiceNumber = 0;
            HashSet<Guid> selectedInvoices = null;

            if (outgoingInvoiceId.HasValue)
            {
                var allInvoices = await dbContext.OutgoingInvoice
                    .AsNoTracking()
                    .Where(i => i.ProjectId == projectId)
                    .ToListAsync();

                var outgoingInvoice = allInvoices.Single(i => i.Id == outgoingInvoiceId.Value);

                invoiceDate = outgoingInvoice.TransferDate.GetValueOrDefault().ToUniversalTime();
                currentInvoiceNumber = outgoingInvoice.Number ?? 0;

                // Only invoices whose period is at or before the chosen invoice's period are kept.
                // For example, with periods 1, 2 and 3, choosing the period 2 invoice keeps
                // periods 1 and 2. Invoices without a period are left out, and if the chosen
                // invoice has none the set stays empty.
                selectedInvoices = allInvoices
                    .Where(i => !(i.InvoicePeriod == null || outgoingInvoice.InvoicePeriod == null))
                    .Where(i => i.InvoicePeriod.Value <= outgoingInvoice.InvoicePeriod.Value)
                    .Select(i => i.Id)
                    .ToHashSet();
            }

            var outgoingInvoicesLookup = (await dbContext.OutgoingInvoiceItem
                .AsNoTracking()
                .Include(i => i.OutgoingInvoice)
                .Where(i => i.BudgetId != null && selectedInvoices!.Contains(i.OutgoingInvoiceId))
                .Where(i => i.BudgetId != null)
                .ToListAsync())
                    .ToLookup(i => i.BudgetId);

            // Each distinct XmlProjectId, null included, becomes its own document.
            foreach (var revisionPosts in posts.GroupBy(p => p.XmlProjectId))
            {
                if (!string.IsNullOrEmpty(onlyXmlProjectId) && revisionPosts.Key != onlyXmlProjectId)
                    continue;

                var postnrPlan = new List<Ns34592023.Models.Post>();

                foreach (var post in revisionPosts)
                {
                    // A lookup returns an empty group for a post without items. Where a post is
                    // billed on several selected invoices, the item from the lowest invoice number
                    // is used.
                    postnrPlan.Add(new Ns34592023.Models.Post
                    {
                        Budget = post,
                        OutgoingInvoiceItem =
                            outgoingInvoicesLookup[post.Id].MinBy(i => i.OutgoingInvoice!.Number!)!
                    });
                }

                // The release number is taken across all posts, not only this group. Missing ids
                // (posts not imported) and ids ending in the schema file name never count. For example, if TryGetKn parses 2 and 5 from
                // the ids, the release is 6. If nothing parses, Max yields null and the release
                // falls back to 1.
                var release = posts.Select(p => p.XmlProjectId)
                    .Select(s => s is null || s.EndsWith("ns3459-2023.xsd")
                        ? null
                        : TryGetKn(s, out var k) ? k : (int?)null).Max() + 1 ?? 1;

                // The chapter codes include the chapters used by this group's posts, their
                // ancestors, and chapters imported under the same XmlProjectId.
                var nstPostnrplan = new nstPostnrplan
                {
                    PostnrdelKoder = ConvertChapterTree(null, await chaptersCache, await schema, revisionPosts.Key,
                        revisionPosts.Where(p => p.PostnrChapterId.HasValue).Select(p => p.PostnrChapterId.Value).ToArray()),
                    Postnr = [.. await GetPostNrGruppe(postnrPlan, xmlProjectId: revisionPosts.Key, await chaptersCache, await schema)]
                };

                // For example, project number P100 with release 6 gives ProsjektID P100/KN6.
                var prosjekt = new Prosjekt(await schema, project,
                    await chaptersCache,
                    user, _semVersion, _jsonSerializer,
                    nstPostnrplan, additionId, subcontractorId, revision, convertPostId, kn: revisionPosts.Key)
                {
                    ProsjektID = $"{project.Number}/KN{release}"
                };

                // January 1 of the current year is passed by reference into GetPricetypeDate and
                // is used only when the project has a price level index.
                var date = new DateTime(DateTime.Now.Year, 1, 1);

                var generelt = new nstGenerelt
                {
                    ArbeidetAv = user.FullName,
                    ArbeidetDato = creationDate,
                    KobletKommuneList = company.AdministrativeArea == null ? null : new List<nstKommune>
                    {
                        new()
                        {
                            // Convert.ToInt32 throws on a code that is not numeric.
                            Navn = company.AdministrativeArea.Name,
                            KommuneNr = Convert.ToInt32(company.AdministrativeArea.Code)
                        }
                    },
                    KobletNNKode = company.IndustrialSector is "Offentlig" ? "N" : "NN",
                    PlanAvsenderReferanse = project.OurReference,
                    Prisnivaa = [new() { Desimaler = 2, Verdi = 0 }],
                    PristypeList = project.PriceLevelIndex.HasValue
                        ? new List<nstPristype>
                       {
                           new()
                           {
                               Desimaler = 0,
                               Koder = GetPricetypeDate(project.PriceLevelIndex.Value, ref date)
                           }
                       }
                        : null
                };

                var revisjon = new nstRevisjon();
                var revisjonsnummer = 0;
                var revisjonsdato = DateTime.MinValue.ToUniversalTime();

                if (revision is not null)
                {
                    revisjonsnummer = revision.RevisionNr;
                    revisjonsdato = revision.Created.ToUniversalTime();
                    revisjon.Revisjonsnr = revision.RevisionNr;
                    revisjon.Tekst = revision.Description;
                }
                else
                {
                    // Without a bound revision, the exported number is one past the highest
                    // existing number. The date is that of the highest revision. For example,
                    // revisions 1 to 3 give 4, and none gives 1.
                    var (nXml, nDate) = allRevisionNumbers.DefaultIfEmpty().MaxBy(_ => _.Number);
                    revisjonsdato = nDate.ToUniversalTime();
                    revisjonsnummer = nXml + 1;
                }

                // An invoice export overrides the revision section: the number is the one derived
                // above and the text names the invoice number, even when a revision is bound.
                if (outgoingInvoiceId.HasValue)
                {
                    revisjon.Revisjonsnr = revisjonsnummer;
                    revisjon.Tekst = $"Fakturanr {currentInvoiceNumber}";
                    generelt.PeriodeFaktura = new()
                    {
                        FakturaDato = invoiceDate,
                        FakturaNr = currentInvoiceNumber.ToString()
                    };
                }

                var ns34592023 = new Ns3459
                {
                    Generelt = generelt,
                    Prosjekt = prosjekt,
                    Revisjon = revisjon,
                    Versjonsnr = _semVersion.ToString(),
                    Dato = creationDate
                };

                using var memoryStream = new MemoryStream();
                await ns34592023.GenerateXmlAsync(memoryStream);

                // Every buffer is tagged ".xml", and the revision number and date travel with it
                // for WriteFiles.
                xmlExportResults.Add(new XmlExportResult(memoryStream.ToArray(), project.Number, ".xml")
                {
                    RevisjonsDato = revisjonsdato,
                    RevisjonsNummer = revisjonsnummer
                });
            }

            // The Xml format returns here, before the schema is loaded and before WriteFiles is
            // called.
            if (xmlDataFormat == XmlDataFormat.Xml)
                return xmlExportResults.ToArray();
        }
        
        var txtArchiveEntries = new List<ZipArchiveEntry>();

        // The schema is read from the first embedded resource whose name ends in ns3459-2023.xsd.
        await using (var stream = typeof(Ns3459).Assembly.GetEmbeddedResourceStream(c => c.EndsWith("ns3459-2023.xsd")))
        using (var sr = new StreamReader(stream))
        using (var xmlReader = XmlReader.Create(sr))
        {
            var xmlSchemaSet = new XmlSchemaSet();
            xmlSchemaSet.Add(XmlSchema.Read(xmlReader, null));
            
            foreach (var result in xmlExportResults)
            {
                // Results tagged ".txt" are not read as XML but collected as archive entries for
                // the Tdv branch below.
                if (result.Format == ".txt")
                {
                    var archiveEntry = new ZipArchiveEntry(result.Name, result.Buffer);
                    txtArchiveEntries.Add(archiveEntry);
                    continue;
                }

                using (var xmlToValidate = XmlReader.Create(new MemoryStream(result.Buffer)))
                {
                    // Reading every node to the end makes any XML that is not well formed throw
                    // here, before files are written.
                    while (xmlToValidate.Read())
                    {
                    }
                }
            }
        }

        var retVal = xmlExportResults.Where(_ => _.Format == ".xml").ToList();
        
        // Every format other than Tdv writes only the XML results.
        if (xmlDataFormat != XmlDataFormat.Tdv)
            return WriteFiles(retVal, path);

        if (combineFiles && txtArchiveEntries.Count > 0)
        {
            // The text entries are joined in list order into one file, named KST for budget
            // projects and TRD for any other project type.
            var txtResults = txtArchiveEntries.SelectMany(a => a.Content);
            var txtBytes = combineFiles ? StaticObjects.Encoding.GetBytes(StaticObjects.Encoding.GetString(txtResults.ToArray())) : txtResults.ToArray();

            var archiveEntryCombined = new ZipArchiveEntry(txtArchiveEntries.First().Name, txtBytes);
            retVal.Add(new XmlExportResult(archiveEntryCombined.Content.ToArray(), projectType == ProjectType.Budget ? "KST" : "TRD",
                ".txt"));
        }
        else
        {
            foreach (var txtResult in txtArchiveEntries)
            {
                var content = txtResult.Content.ToArray();
                // Without descriptions, every line that contains a '|' is dropped and the
                // remaining lines are rejoined with Environment.NewLine. For example, the lines
                // "A", "B|text" and "C" become "A" and "C".
                if (withDescription is false)
                {
                    var txtContent = txtResult.Content.ToList();
                    var contentString = StaticObjects.Encoding.GetString(txtResult.Content);
                    var contentAsArray = contentString.Split(Environment.NewLine).ToList();
                    txtContent.Clear();
                    contentAsArray.RemoveAll(c => c.Contains('|'));
                    foreach (var line in contentAsArray)
                        txtContent.AddRange(StaticObjects.Encoding.GetBytes(line + Environment.NewLine));
                    content = txtContent.ToArray();
                }

                retVal.Add(new XmlExportResult(content, txtResult.Name, ".txt"));
            }
        }

        return WriteFiles(retVal, path);
    }

    /// <summary>
    /// Maps a stored part type to the schema's part type enumeration. Ingen and any value not
    /// listed throw, so a chapter must resolve to a real type before it reaches this method.
    /// </summary>
    private static nsePostnrdeltype ToNs3459V2023(PostnrType type)
    {
        return type switch
        {
            PostnrType.Ingen => throw new Exception("Type not specified"),
            PostnrType.A => nsePostnrdeltype.A,
            PostnrType.B => nsePostnrdeltype.B,
            PostnrType.C => nsePostnrdeltype.C,
            PostnrType.D => nsePostnrdeltype.D,
            PostnrType.E => nsePostnrdeltype.E,
            PostnrType.F => nsePostnrdeltype.F,
            PostnrType.G => nsePostnrdeltype.G,
            PostnrType.H => nsePostnrdeltype.H,
            PostnrType.I => nsePostnrdeltype.I,
            PostnrType.J => nsePostnrdeltype.J,
            PostnrType.K => nsePostnrdeltype.K,
            PostnrType.L => nsePostnrdeltype.L,
            PostnrType.M => nsePostnrdeltype.M,
            PostnrType.N => nsePostnrdeltype.N,
            PostnrType.P => nsePostnrdeltype.P,
            PostnrType.Q => nsePostnrdeltype.Q,
            // The schema's own chapter levels go out as generic parts (14), which the importer reads back as Generic.
            PostnrType.Level => nsePostnrdeltype.Item14,
            // The types the importer reads from a 2023 file go back as the part type they were read from.
            PostnrType.KontraktsDelPostnr => nsePostnrdeltype.Item0,
            PostnrType.AvdelingsDelPostnr => nsePostnrdeltype.Item1,
            PostnrType.AnleggsDelPostnr => nsePostnrdeltype.Item2,
            PostnrType.EnhetsDelPostnr => nsePostnrdeltype.Item3,
            PostnrType.CpDelPostnr => nsePostnrdeltype.Item4,
            PostnrType.Alternativ1 => nsePostnrdeltype.Item5,
            PostnrType.InitialSequenceNumber => nsePostnrdeltype.Item6,
            PostnrType.ContinuousSequenceNumber => nsePostnrdeltype.Item7,
            PostnrType.SekvensNr => nsePostnrdeltype.Item8,
            PostnrType.Rekvisisjon1 => nsePostnrdeltype.Item9,
            PostnrType.Rekvisisjon2 => nsePostnrdeltype.Item10,
            PostnrType.Rekvisisjon3 => nsePostnrdeltype.Item11,
            PostnrType.Rekvisisjon4 => nsePostnrdeltype.Item12,
            PostnrType.Milepael => nsePostnrdeltype.Item13,
            PostnrType.Generic => nsePostnrdeltype.Item14,
            PostnrType.OrdningsKode => nsePostnrdeltype.Item15,
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
        };
    }

    /// <summary>
    /// Builds the part code tree recursively, starting from the roots when parentId is null.
    /// Siblings are ordered by SequenceNr. A chapter is kept if it belongs to the file's
    /// XmlProjectId, is used by a post, or has a used chapter anywhere below it, so every used
    /// chapter arrives with its full chain of parents.
    /// </summary>
    private static List<nstPostnrdelKode> ConvertChapterTree(Guid? parentId, PostnrChapterTree tree, PostNrSchema schema, string xmlProjectId, Guid[] usedChapterIds)
    {
        var list = new List<nstPostnrdelKode>();
        var postnrDelKoder = tree.GetChildren(parentId).OrderBy(p => p.SequenceNr).ToList();

        foreach (var postnrDelKode in postnrDelKoder)
        {
            if (postnrDelKode.XmlProjectId == xmlProjectId || usedChapterIds.Contains(postnrDelKode.Id) || tree.GetAllChildren(postnrDelKode.Id, false).Any(p => usedChapterIds.Contains(p.Id)))
            {
                list.Add(new nstPostnrdelKode
                {
                    Kode = postnrDelKode.Code,
                    Navn = postnrDelKode.Name,
                    Type = postnrDelKode.PostnrType != PostnrType.Ingen ? ToNs3459V2023(postnrDelKode.PostnrType) : ToNs3459V2023(schema.GetChapterLevel(postnrDelKode.Level).PostnrType),
                    PostnrdelKoder = ConvertChapterTree(postnrDelKode.Id, tree, schema, xmlProjectId, usedChapterIds) is { Count: > 0 } childKoder ? childKoder : null
                });
            }
        }

        return list;
    }
}
