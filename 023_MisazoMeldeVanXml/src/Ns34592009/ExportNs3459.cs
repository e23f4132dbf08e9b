/*
 * Builds NS 3459 XML export files from a project's budget posts and returns, for each file it
 * writes, the file name and its schema validation errors. The one public method loads the company,
 * the budgets, the project, the user and optional invoice data through the base class, and stops
 * with an exception on a missing standard, a missing company name, a priced post without a unit,
 * or no posts. It then groups the posts by XmlProjectId, reusing one header and one project object
 * across all groups. For each group it overwrites the version, the project ID, the content and the
 * project list, then serializes and validates the file. The chapter tree and the postnr schema are
 * loaded lazily and shared by every group, and ToNs3459V2009 and the recursive ConvertChapterTree
 * turn them into NS 3459 part types and code trees.
 */
#nullable enable
using System.Text;
using System.Xml;
using LazyCache;
using Mapster;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Xml.Ns34592009.Models;
using Misazo.MeldeVan.Xml.Properties;
using Misazo.MeldeVan.XmlSchemas.Ns34592009;

namespace Misazo.MeldeVan.Xml.Ns34592009;

/// <summary>
/// Data access and rich text handling come from the Export base class. This class only assembles
/// the NS 3459 object graph from the loaded data and hands it to the base helpers for serializing
/// and validating.
/// </summary>
public class ExportNs3459 : Export, IExportNs3459
{
    /// <summary>
    /// Used only to parse a budget's PriceInfoQuantities JSON into sub-quantities (Delmengder) when
    /// the post is priced.
    /// </summary>
    private IJsonSerializer JsonSerializer { get; }

    public ExportNs3459(
        IApplicationDbContextFactory dbContextFactory,
        IRichTextControllerFactory richTextControllerFactory,
        IJsonSerializer jsonSerializer
    ) : base(dbContextFactory, richTextControllerFactory)
    {
        JsonSerializer = jsonSerializer;
    }

    /// <summary>
    /// Writes one file per XmlProjectId group into path, unless followRevision skips that group,
    /// and returns the results in group order. withDescription controls whether descriptions, work
    /// codes, the postnr plan and the postnr parts are written. outgoingInvoiceId turns on invoiced
    /// quantities and the settlement date. convertPostId converts post ids and switches the file
    /// encoding to UTF-8.
    /// </summary>
    public async Task<XmlExportResult[]> ExportNs3459Async(
        Guid projectId,
        Guid userId,
        Guid? additionId,
        Guid? subcontractorId,
        Guid? outgoingInvoiceId,
        ProjectType projectType,
        XmlDataFormat xmlDataFormat,
        bool convertPostId,
        bool combineFiles,
        bool followRevision,
        bool withDescription,
        string path,
        string? onlyXmlProjectId = null
    )
    {
        var result = new List<XmlExportResult>();
        // A price request carries no unit price or sum; every other format gets Enhetspris and Sum
        // filled in further down.
        var fixedQuantity = xmlDataFormat != XmlDataFormat.PriceRequest;

        // This check runs before any data is loaded, so a missing standard fails without touching
        // the database.
        if (projectType == ProjectType.None)
        {
            throw new Exception(Resources.EmptyProjectStandard);
        }

        var company = await GetCompanyAsync().ConfigureAwait(false);

        // A null company fails this check too, which is what makes the later company! dereference
        // hold.
        if (string.IsNullOrEmpty(company?.Name))
        {
            throw new Exception(Resources.EmptyCompanyExportInterrupted);
        }

        // An explicit additionId wins; only when it is absent is it derived from the
        // subcontractor, so that the budget, schema and chapter queries below all use the same
        // addition.
        if (additionId == null && subcontractorId != null)
        {
            additionId = await GetAdditionIdAsync(subcontractorId.Value)
                .ConfigureAwait(false);
        }

        // The fourth argument only tells the loader that an invoice export is running; the invoice
        // id itself is used further down.
        var budgets = await GetBudgetsAsync(
            projectId,
            additionId,
            subcontractorId,
            outgoingInvoiceId != null,
            withDescription,
            onlyXmlProjectId
        ).ConfigureAwait(false);

        // Posts with zero quantity may lack a unit. Any post with a non-zero quantity and no unit
        // aborts the whole export before any file is written. This runs before the empty check,
        // but on an empty list it simply finds nothing.
        if (budgets.Exists(c => c.Quantity != decimal.Zero &&
                                string.IsNullOrEmpty(c.UnitName)
        ))
        {
            throw new Exception(Resources.EmptyUnitExportInterrupted);
        }

        if (budgets.Count == 0)
        {
            throw new Exception(Resources.NoPostsFoundToExport);
        }

        var project = await GetProjectAsync(projectId).ConfigureAwait(false);
        var user = await GetUserAsync(userId).ConfigureAwait(false);
        // Wrapped in AsyncLazy so that the schema and the chapter tree are fetched at most once,
        // and only if convertPostId or withDescription actually need them. Each later await of
        // Value reuses the same task.
        var getPostnrSchemaLazy =
            new AsyncLazy<PostNrSchema?>(async () =>
                await GetPostNrSchemaAsync(projectId, additionId)
                    .ConfigureAwait(false));
        var getPostnrChapterLazy =
            new AsyncLazy<PostnrChapterTree?>(async () =>
                await GetChapterTreeAsync(projectId, additionId)
                    .ConfigureAwait(false));
        // Stays empty outside invoice exports, so the invoiced sums below add up to zero there.
        var selectedInvoices = new HashSet<Guid>();
        DateTime? fromDate = null;

        // For an invoice export, the invoice number selects the set of earlier invoice ids counted
        // as executed, and the invoice date becomes the settlement date of every file.
        if (outgoingInvoiceId != null)
        {
            var (invoiceNo, date) =
                await GetInvoiceMetaAsync(outgoingInvoiceId.Value).ConfigureAwait(false);

            selectedInvoices = await GetPreviousInvoicesAsync(
                projectId,
                invoiceNo
            ).ConfigureAwait(false);

            fromDate = date;
        }

        // Post ids are rewritten before grouping and before the post ids are copied into the XML.
        // The chapter tree is assumed to exist whenever convertPostId is set.
        if (convertPostId)
        {
            var chapterTree = await getPostnrChapterLazy.Value.ConfigureAwait(false);
            
            ConvertPostIdToSvvFormat(budgets, chapterTree!);
        }

        // Runs before GroupBy, so whatever it sets on XmlProjectId decides how the posts are split
        // into files when files are combined or a subcontractor is exported.
        if (combineFiles || subcontractorId != null)
        {
            UniformXmlProjectId(budgets, project!.Id);
        }

        var ns3420Versions = await GetStandardVersionsAsync(projectId)
            .ConfigureAwait(false);

        // The header is created once and shared by all files; Dato uses local time at the moment
        // the export starts.
        var xmlNs3459 = new Ns3459
        {
            Generelt = new nstGenerelt
            {
                Dato = DateTime.Now,
                Informasjon = Resources.ExportGeneralInfo,
                Avsender = new nstAvsender()
            }
        };

        if (!string.IsNullOrEmpty(user?.FullName))
        {
            // The sender person is only written when the user has a full name, which also covers a
            // user that could not be loaded.
            xmlNs3459.Generelt!.Avsender!.Person = new nstPerson { Navn = user.FullName };
        }

        xmlNs3459.Generelt!.Avsender!.Firma = new nstFirma
        {
            Navn = company!.Name,
            Gateadresse = company.Address,
            Postnr = company.Zip,
            Poststed = company.Place,
            Telefon = company.Phone,
            Epost = company.Email,
            Web = company.Url
        };

        // Only the customer firm can fill the recipient here. The null check below therefore drops
        // Mottaker from the XML whenever the project has no customer.
        xmlNs3459.Generelt.Mottaker = new nstMottaker();

        if (project!.Customer != null)
        {
             xmlNs3459.Generelt.Mottaker.Firma = new nstFirma { Navn = project.Customer.Name };
        }

        if (xmlNs3459.Generelt.Mottaker.Person == null &&
            xmlNs3459.Generelt.Mottaker.Firma == null
        )
        {
            xmlNs3459.Generelt.Mottaker = null;
        }

        // Both lists start null. Each group later sets exactly one of them, depending on
        // projectType.
        xmlNs3459.Prosjekter = new nstProsjektListe
        {
            ProsjektNS = null,
            ProsjektProsess = null
        };

        // This one project object is reused for every group; its ID and Item are overwritten per
        // group. An empty currency code falls back to NOK.
        var xmlProject = new Prosjekt
        {
            Navn = project.Name,
            Valuta = !string.IsNullOrEmpty(project.CurrencyCode) ? project.CurrencyCode : "NOK",
            Prosjektdeltakere = null,
            Anbydere = null,
            Postnrplan = null,
            Egenskaper = null,
            Item = null
        };

        // Postnrplan only exists when withDescription is set. The group loop relies on that when
        // it dereferences it under the same flag.
        if (withDescription)
        {
            xmlProject.Postnrplan = new nstPostnrplan { Struktur = nseStruktur.Hierarkisk };
            var postnrSchema = await getPostnrSchemaLazy.Value.ConfigureAwait(false);

            if (postnrSchema != null)
            {
                // For Renovation projects the SubElement level is left out and the Element level
                // is written as a running-number (Løpenr) level. This matches the Løpenr parts
                // each post gets from SequenceNr1 and SequenceNr2.
                foreach (var level in postnrSchema.ActiveLevels)
                {
                    if (projectType == ProjectType.Renovation &&
                        level.PostnrType == PostnrType.SubElement)
                    {
                        continue;
                    }

                    var levelType = new nstPostnrdelType();

                    if (projectType == ProjectType.Renovation &&
                        level.PostnrType == PostnrType.Element)
                    {
                        levelType.Navn = PostnrType.SequenceNr.GetName();
                        levelType.Numerisk = true;
                        levelType.Type = nsePostnrdeltype.Løpenr;
                    }
                    else
                    {
                        levelType.Navn = level.Name;
                        levelType.Numerisk = level.IsNumeric;
                        levelType.UlovligeTegn = level.IllegalSymbols;
                        levelType.SkilletegnForan = postnrSchema.ChapterSeparator;
                        levelType.MinLengde = level.MinLength.ToString();
                        levelType.MaksLengde = level.MaxLength.ToString();

                        // Custom levels are user-defined and have no NS 3459 equivalent, so their
                        // Type keeps its default value.
                        if (level.PostnrType != PostnrType.Custom)
                        {
                            levelType.Type = ToNs3459V2009(level.PostnrType);
                        }
                    }

                    xmlProject.Postnrplan.PostnrdelTyper.Add(levelType);
                }
            }
        }

        // The XSD is read from an embedded resource once, and the same schema set validates every
        // file written in the loop.
        using var schemaStream = typeof(Ns3459).Assembly.GetEmbeddedResourceStream(
            static f => f.EndsWith("ns3459-2009.xsd")
        );

        using var reader = new StreamReader(schemaStream);
        using var xmlReader = XmlReader.Create(reader);
        var schemaSet = new System.Xml.Schema.XmlSchemaSet();

        schemaSet.Add(null, xmlReader);

        // Posts with a null XmlProjectId form their own group. That group is exported with version
        // 2009 and the project id as its ID.
        var groups = budgets.GroupBy(static c => c.XmlProjectId);

        foreach (var group in groups)
        {
            // The code tree is rebuilt for every group from the root (chapterId null). It keeps
            // only the chapters of this group's XmlProjectId and the chapters its posts use, plus
            // their ancestors.
            if (withDescription)
            {
                var postnrplan = xmlProject.Postnrplan!;
                Guid? chapterId = default;

                var chapterTree = await getPostnrChapterLazy.Value.ConfigureAwait(false);

                var rootChapters = group.First().XmlProjectId;
                var postnrSchema = await getPostnrSchemaLazy.Value.ConfigureAwait(false);

                postnrplan.PostnrdelKoder = ConvertChapterTree(
                    chapterId, chapterTree!, postnrSchema!,
                    rootChapters, group.Where(p => p.PostnrChapterId != null)
                        .Select(static p => p.PostnrChapterId!.Value).Distinct().ToArray()
                );
            }

            var version = Ns3420Version.Ns34202009;

            // A null key, or a key missing from the version map, falls back to 2009. TryGetValue
            // leaves the default value on a miss, so the reset here is what restores 2009.
            if (group.Key == null || !ns3420Versions.TryGetValue(group.Key, out version))
            {
                version = Ns3420Version.Ns34202009;
            }

            switch (version)
            {
                case Ns3420Version.Ns342030:
                    xmlNs3459.Versjon = nseVersjon.NS3459v30;

                    break;
                case Ns3420Version.Ns342040:
                    xmlNs3459.Versjon = nseVersjon.NS3459v40;

                    break;
                case Ns3420Version.Ns34202009:
                    xmlNs3459.Versjon = nseVersjon.NS3459v2009;

                    break;
                // Reached only for a known key whose version is none of the three listed. With
                // followRevision the group is skipped entirely, with no file and no result entry;
                // without it, the group is written as 2009.
                default:
                    if (followRevision)
                    {
                        continue;
                    }

                    xmlNs3459.Versjon = nseVersjon.NS3459v2009;

                    break;
            }

            // The XmlProjectId becomes the project ID; the null-key group gets the project's Guid
            // as a string.
            xmlProject.ID = group.Key ?? project.Id.ToString();

            // The settlement date is the invoice date for invoice exports, otherwise today's date
            // without a time.
            var xml = new Innhold
            {
                Avregningsdato = fromDate ?? DateTime.Now.Date,
            };

            foreach (var budget in group)
            {
                var post = new Post
                {
                    ID = budget.PostId,
                    Postnr = budget.PostNr,
                    Postnrdeler = null,
                    Egenskaper = null,
                    Tilleggskode = null,
                    Overskrift = null,
                    Tekst = null,
                    Kommentar = null,
                    InternKommentar = null,
                    Kode = null,
                    Prisinfo = null,
                };

                // Only the first XML metadata record of a budget is used; later records are
                // ignored.
                var xmlMata = budget.BudgetXml.FirstOrDefault();

                if (xmlMata != null)
                {
                    // An additional code is written only when its text, id and type are all
                    // present; any one missing drops it completely.
                    if (!string.IsNullOrEmpty(xmlMata.AdditionalCodeText) &&
                        !string.IsNullOrEmpty(xmlMata.AdditionalCodeId) &&
                        !string.IsNullOrEmpty(xmlMata.AdditionalCodeType)
                       )
                    {
                        post.Tilleggskode = new nstTilleggskode
                        {
                            ID = xmlMata.AdditionalCodeId,
                            LeggesTil = false,
                            Type = xmlMata.AdditionalCodeType,
                            Tekst = new nstTekst
                            {
                                Uformatert = xmlMata.AdditionalCodeText
                            }
                        };
                    }

                    if (!string.IsNullOrEmpty(xmlMata.Title))
                    {
                        post.Overskrift = new nstTekst
                        {
                            Uformatert = xmlMata.Title
                        };
                    }
                }

                // The work code needs withDescription and a WorkCode on the budget. Its type comes
                // from the budget's standard if there is one, otherwise from the imported XML
                // metadata.
                if (withDescription && !string.IsNullOrEmpty(budget.WorkCode))
                {
                    post.Kode = new Kode
                    {
                        ID = budget.WorkCode,
                        Overskrift = string.IsNullOrEmpty(xmlMata?.WorkCodeTitle)
                            ? null
                            : new nstTekst { Uformatert = xmlMata.WorkCodeTitle }
                    };

                    if (!string.IsNullOrEmpty(budget.Standard))
                    {
                        // Only a non-custom standard supplies Type and Revision. The revision is
                        // left-padded to four digits, so revision 12 becomes "0012".
                        var standard = Standard.Create(budget.Standard);

                        if (!standard.IsCustom)
                        {
                            post.Kode.Type = standard.Type;

                            post.Kode.Revisjon = standard.Revision?.ToString().PadLeft(4, '0');
                        }
                    }
                    else if (!string.IsNullOrEmpty(xmlMata?.WorkCodeType))
                    {
                        post.Kode.Type = xmlMata.WorkCodeType;
                    }

                    post.Kode.Tekst = string.IsNullOrEmpty(xmlMata?.WorkCodeText)
                        ? null
                        : new nstTekst { Uformatert = xmlMata.WorkCodeText };

                    // A code without a type is dropped as a whole, including any text already put
                    // on it.
                    if (string.IsNullOrEmpty(post.Kode.Type))
                    {
                        post.Kode = null;
                    }
                }

                if (withDescription)
                {
                    // The budget's own description is used only when the work code brought no text
                    // of its own.
                    if (post.Kode?.Tekst == null)
                    {
                        if (!string.IsNullOrEmpty(budget.DescriptionText?.Plain))
                        {
                            var description = new nstTekst
                            {
                                Uformatert = budget.DescriptionText.Plain,
                                RTF = budget.DescriptionText.Rtf
                            };

                            // when exporting SVV files it must be part of Kode
                            if (projectType == ProjectType.Ns && post.Kode != null && post.Kode.Tekst == null)
                            {
                                post.Kode.Tekst = description;
                            }
                            else
                            {
                                post.Tekst = description;
                            }
                        }
                    }

                    // The external note becomes the post comment, with both plain and RTF forms;
                    // it is written only under withDescription.
                    if (!string.IsNullOrEmpty(budget.ExternalNoteText?.Plain))
                    {
                        post.Kommentar = new nstTekst
                        {
                            Uformatert = budget.ExternalNoteText.Plain,
                            RTF = budget.ExternalNoteText.Rtf
                        };
                    }
                }

                // A post that can be priced but has zero quantity, zero post price and zero unit
                // price gets no price block, so the schema's price elements are left out.
                if (budget.CanBePriced)
                {
                    if (budget.Quantity != decimal.Zero || budget.PostPrice != decimal.Zero || budget.UnitPrice != decimal.Zero)
                    {
                        // Executed values add up only the invoice items whose invoice is in
                        // selectedInvoices. For example, period quantities 1.5 and 2.25 give 3.75.
                        // The sum is rounded to two decimals with the default banker's rounding,
                        // so 10.125 becomes 10.12.
                        post.Prisinfo = new PrisInfo
                        {
                            Enhet = budget.UnitName,
                            Mengde = RoundQuantity(budget.Quantity),
                            MengdeSpecified = true,
                            Delmengder = null,
                            UtfortAvgifter = null,
                            Avgifter = null,
                            UtfortMengde = Math.Round(
                                    budget.OutgoingInvoiceItem
                                        .Where(e => selectedInvoices.Contains(e.OutgoingInvoiceId))
                                        .Sum(static e => e.PeriodQuantity),
                                    6
                                )
                                .Normalize()
                                .EnsureTwoDecimalPlaces(),
                            
                            UtfortSum = Math.Round(
                                budget.OutgoingInvoiceItem
                                    .Where(e => selectedInvoices.Contains(e.OutgoingInvoiceId))
                                    .Sum(static e => e.PeriodPostPrice),
                                2
                            )
                        };

                        // Only the first budget description supplies the quantity rule.
                        if (budget.BudgetDescription.Count > 0)
                        {
                            post.Prisinfo.Mengderegel =
                                budget.BudgetDescription[0].QuantityRule;
                        }

                        // Unparseable JSON or an empty list leaves Delmengder null. Each
                        // sub-quantity is rounded to two decimals.
                        if (budget.PriceInfoQuantities != null)
                        {
                            var (isParsed, quantities) =
                                JsonSerializer.TryDeserialize<List<PriceInfoQuantity>>(
                                    budget.PriceInfoQuantities
                                );

                            if (isParsed && quantities!.Count > 0)
                            {
                                post.Prisinfo.Delmengder = quantities
                                    .Select(static p =>
                                        new nstDelmengde
                                        {
                                            ID = p.SubsetId,
                                            Mengde = Math.Round(p.Quantity, 2),
                                            Tekst = p.Text,
                                            Egenskaper = null,
                                        }
                                    ).ToList();
                            }
                        }

                        // Unit price and sum, each rounded to two decimals, are flagged as
                        // specified only outside price requests. A price request therefore lists
                        // quantities without prices.
                        if (fixedQuantity)
                        {
                            post.Prisinfo.Enhetspris = Math.Round(budget.UnitPrice, 2);
                            post.Prisinfo.EnhetsprisSpecified = true;
                            post.Prisinfo.Sum = Math.Round(budget.PostPrice, 2);
                            post.Prisinfo.SumSpecified = true;

                            var levyList = post.Prisinfo.Avgifter;

                            if (levyList is { Count: 0 })
                            {
                                post.Prisinfo.Avgifter = null;
                            }

                            if (post.Prisinfo.Avgifter != null)
                            {
                                // UtfortAvgifter will be equal Avgifter
                                post.Prisinfo.UtfortAvgifter = post.Prisinfo.Avgifter;
                            }
                        }
                    }
                }
                else
                {
                    post.Prisinfo = null;
                }

                // Postnr parts are built as the chapter path from the root down, followed by the
                // sequence-number parts that projectType calls for.
                if (withDescription)
                {
                    var postnrDel = new List<nstPostnrdel>();

                    if (budget.PostnrChapterId != null)
                    {
                        // The walk goes from the post's chapter up through its parents and
                        // collects codes leaf-first. It stops at the root, or at an id the tree
                        // does not know, and keeps the parts gathered so far.
                        Guid? chapterId = budget.PostnrChapterId;

                        while (chapterId != null)
                        {
                            var chapterTree = await getPostnrChapterLazy.Value.ConfigureAwait(false);
                            var chapter =
                                chapterTree!.FindById(chapterId);

                            if (chapter != null)
                            {
                                var parent = chapterTree.GetParent(chapter.Id)?.Id;

                                chapterId = parent;

                                var levelPostnr = new nstPostnrdel
                                {
                                    Kode = chapter.Code
                                };

                                // A Custom chapter borrows the part type of its schema level. If
                                // that level is Custom or missing, the part keeps the default
                                // type.
                                if (chapter.PostnrType != PostnrType.Custom)
                                {
                                    levelPostnr.Type = ToNs3459V2009(chapter.PostnrType);
                                }
                                else
                                {
                                    var postnrSchema =await getPostnrSchemaLazy.Value.ConfigureAwait(false);
                                    var schemaLevel = postnrSchema
                                        ?.GetChapterLevel(chapter.Level);

                                    // PostnrType can be custom, that means it is a user defined logic
                                    // only set levelPostnr.Type if level is standard
                                    if (schemaLevel != null && schemaLevel.PostnrType != PostnrType.Custom)
                                    {
                                        levelPostnr.Type = ToNs3459V2009(schemaLevel.PostnrType);
                                    }
                                }

                                postnrDel.Add(levelPostnr);
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Reversing turns the leaf-first list into root-first order; a chapter 02
                        // under chapter 01 yields the parts 01 then 02.
                        postnrDel.Reverse();
                    }

                    // Renovation writes a single running-number part. SequenceNr1 "3" with
                    // SequenceNr2 "2" gives the code "3.2".
                    if (!string.IsNullOrEmpty(budget.SequenceNr1) &&
                        projectType == ProjectType.Renovation
                       )
                    {
                        var nsPostnrLopenr = new nstPostnrdel
                        {
                            Type = nsePostnrdeltype.Løpenr,
                            Kode = budget.SequenceNr1
                        };

                        // Append the sequenceNr2 numbering as is if exists.
                        if (!string.IsNullOrEmpty(budget.SequenceNr2))
                        {
                            nsPostnrLopenr.Kode = nsPostnrLopenr.Kode + "." + budget.SequenceNr2;
                        }

                        postnrDel.Add(nsPostnrLopenr);
                    }

                    // Ns projects instead write separate Element and Underelement parts.
                    // SequenceNr2 is added even when SequenceNr1 is empty.
                    if (projectType == ProjectType.Ns)
                    {
                        if (!string.IsNullOrEmpty(budget.SequenceNr1))
                        {
                            postnrDel.Add(new nstPostnrdel
                            {
                                Type = nsePostnrdeltype.Element,
                                Kode = budget.SequenceNr1
                            });
                        }

                        if (!string.IsNullOrEmpty(budget.SequenceNr2))
                        {
                            postnrDel.Add(new nstPostnrdel
                            {
                                Type = nsePostnrdeltype.Underelement,
                                Kode = budget.SequenceNr2
                            });
                        }
                    }

                    // An empty part list leaves Postnrdeler null rather than writing an empty
                    // element.
                    if (postnrDel.Any())
                    {
                        post.Postnrdeler = postnrDel;
                    }
                }

                xml.Post.Add(post);
            }

            // Mapster copies the shared Innhold into the content type for the chosen format and
            // project kind. An unknown format keeps whatever Item already holds, which is null for
            // the first group.
            if (projectType == ProjectType.Ns)
            {
                xmlProject.Item = xmlDataFormat switch
                {
                    XmlDataFormat.ProjectData =>
                        xml.Adapt<nstInnholdNSProsjektdata>(),
                    XmlDataFormat.PriceRequest =>
                        xml.Adapt<nstInnholdNSPrisforesporsel>(),
                    XmlDataFormat.PriceOffer =>
                        xml.Adapt<nstInnholdNSPristilbud>(),
                    XmlDataFormat.Invoice =>
                        xml.Adapt<nstInnholdNSAvregning>(),
                    _ => xmlProject.Item
                };

                // The list is replaced, not appended to, so each file contains only the current
                // group's project.
                xmlNs3459.Prosjekter!.ProsjektNS =
                    [xmlProject.Adapt<nstProsjektNS>()];
            }
            else
            {
                xmlProject.Item = xmlDataFormat switch
                {
                    XmlDataFormat.ProjectData =>
                        xml.Adapt<nstInnholdProsessProsjektdata>(),
                    XmlDataFormat.PriceRequest =>
                        xml.Adapt<nstInnholdProsessPrisforesporsel>(),
                    XmlDataFormat.PriceOffer =>
                        xml.Adapt<nstInnholdProsessPristilbud>(),
                    XmlDataFormat.Invoice =>
                        xml.Adapt<nstInnholdProsessAvregning>(),
                    _ => xmlProject.Item
                };

                xmlNs3459.Prosjekter!.ProsjektProsess =
                    [xmlProject.Adapt<nstProsjektProsess>()];
            }

            // The revision used in the file name comes from the first post of the group.
            var firstBudget = group.First();
            var revision = await GetRevisionAsync(
                project.Id, firstBudget.XmlProjectId, firstBudget.AddedRevNr
            ).ConfigureAwait(false);
            var fileName = GetFileName(project, revision, path);
            // Converted exports are written as UTF-8; all others use UTF-16 (Encoding.Unicode).
            var encoding = convertPostId ? Encoding.UTF8 : Encoding.Unicode;

            // The object is serialized to disk first. Validation then reads the written file back
            // against the embedded 2009 schema, and its errors are returned rather than thrown.
            Serialize(xmlNs3459, fileName, encoding);

            result.Add(new XmlExportResult
            {
                FileName = fileName,
                SchemaValidationErrors = Validate(fileName, schemaSet)
            });
        }

        return result.ToArray();
    }

    /// <summary>
    /// Maps an internal part type to the NS 3459 2009 enum. Chapter and Level both map to
    /// Post_kapittel. Custom and any unlisted type throw, so callers check for Custom before
    /// calling.
    /// </summary>
    private static nsePostnrdeltype ToNs3459V2009(PostnrType type)
    {
        return type switch
        {
            PostnrType.Element => nsePostnrdeltype.Element,
            PostnrType.SubElement => nsePostnrdeltype.Underelement,
            PostnrType.Part => nsePostnrdeltype.del,
            PostnrType.Submission => nsePostnrdeltype.Underdel,
            PostnrType.Category => nsePostnrdeltype.Kategori,
            PostnrType.Subcategory => nsePostnrdeltype.Underkategori,
            PostnrType.Trade => nsePostnrdeltype.Fag,
            PostnrType.WorkCode => nsePostnrdeltype.Arbeidstype,
            PostnrType.Chapter => nsePostnrdeltype.Post_kapittel,
            PostnrType.Level => nsePostnrdeltype.Post_kapittel,
            PostnrType.SubChapter => nsePostnrdeltype.underkapittel,
            PostnrType.Group => nsePostnrdeltype.Gruppe,
            PostnrType.SubGroup => nsePostnrdeltype.Undergruppe,
            PostnrType.Subsystem => nsePostnrdeltype.Delsystem,
            PostnrType.SubDrawing => nsePostnrdeltype.Tegningsdel,
            PostnrType.SubItem => nsePostnrdeltype.Delemne,
            PostnrType.SequenceNr => nsePostnrdeltype.Løpenr,
            // The types the importer reads from a 2009 file go back as the part type they were read from.
            PostnrType.Area => nsePostnrdeltype.Hovedavdeling,
            PostnrType.TenderSequence => nsePostnrdeltype.Sekvens,
            PostnrType.TenderPosition => nsePostnrdeltype.Posisjon,
            PostnrType.Operation => nsePostnrdeltype.Operasjon,
            PostnrType.ResourceType => nsePostnrdeltype.Ressurstype,
            PostnrType.Department => nsePostnrdeltype.Avdeling,
            PostnrType.Subdepartment => nsePostnrdeltype.Underavdeling,
            PostnrType.MainPostGroup => nsePostnrdeltype.Hovedpostgruppe,
            PostnrType.MaxLevels => nsePostnrdeltype.MaksNivaer,
            PostnrType.PostGroup1 => nsePostnrdeltype.Postgruppe1,
            PostnrType.PostGroup2 => nsePostnrdeltype.Postgruppe2,
            PostnrType.PostGroup3 => nsePostnrdeltype.Postgruppe3,
            PostnrType.PostGroup4 => nsePostnrdeltype.Postgruppe4,
            PostnrType.PostGroup5 => nsePostnrdeltype.Postgruppe5,
            PostnrType.PostGroup6 => nsePostnrdeltype.Postgruppe6,
            PostnrType.PostGroup7 => nsePostnrdeltype.Postgruppe7,
            PostnrType.SubclassPostGroup => nsePostnrdeltype.Undervisningspostgruppe,
            _ => throw new Exception("Type not found")
        };
    }

    /// <summary>
    /// Recursively builds the code tree below parentId, ordering the children of each node by
    /// SequenceNr. The result is empty when the node has no children or all of them are filtered
    /// out.
    /// </summary>
    private static List<nstPostnrdelKode> ConvertChapterTree(
            Guid? parentId,
            PostnrChapterTree tree,
            PostNrSchema schema,
            string xmlProjectId,
            Guid[] usedChapterIds
        )
    {
        var result = new List<nstPostnrdelKode>();

        foreach (var chapter in tree.GetChildren(parentId).OrderBy(static p => p.SequenceNr))
        {
            // A chapter is kept if it belongs to this XmlProjectId, is used directly by a post, or
            // has any descendant used by a post. Otherwise it is skipped together with its whole
            // subtree.
            if (chapter.XmlProjectId != xmlProjectId && !usedChapterIds.Contains(chapter.Id))
            {
                if (!tree.GetAllChildren(chapter.Id, false).Any(p => usedChapterIds.Contains(p.Id)))
                {
                    continue;
                }
            }

            nsePostnrdeltype type = default;

            if (chapter.PostnrType != PostnrType.Custom)
            {
                type = ToNs3459V2009(chapter.PostnrType);
            }
            else
            {
                // A Custom chapter takes its type from the schema level at its depth. If that
                // level is also Custom or missing, the type keeps its default, as on the posts.
                var level = schema.GetChapterLevel(chapter.Level);

                if (level != null && level.PostnrType != PostnrType.Custom)
                {
                    type = ToNs3459V2009(level.PostnrType);
                }
            }

            // The children are converted first, so that an empty child list can be written as null
            // instead of an empty element.
            var children = ConvertChapterTree(
                chapter.Id, tree, schema, xmlProjectId, usedChapterIds);

            result.Add(new nstPostnrdelKode
            {
                Kode = chapter.Code,
                Navn = chapter.Name,
                Type = type,
                PostnrdelKoder = children.Count > 0 ? children : null
            });
        }

        return result;
    }
}
