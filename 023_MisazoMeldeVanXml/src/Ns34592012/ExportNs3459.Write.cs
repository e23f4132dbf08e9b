using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.XmlSchemas.Ns34592012;
using Ns3459 = Misazo.MeldeVan.XmlSchemas.Ns34592012.Ns3459;
using Prosjekt = Misazo.MeldeVan.Xml.Ns34592012.Models.Prosjekt;

namespace Misazo.MeldeVan.Xml.Ns34592012;

/// <summary>
/// Writes the NS 3459:2012 files: project data with the header, the post number plan and the posts.
/// </summary>
public partial class ExportNs3459
{
    /// <summary>
    /// One file with every post, named after the project code, the project in it named as given.
    /// </summary>
    private Task<XmlExportResult> ExportCombinedFileAsync(Prosjekt projectData, string finalName, string name, Dictionary<string, List<string>> files, Ns3459 ns,
        DateTime timestamp, TimeSpan timeout, bool addRuntimeParam, IDictionary<string, string> customTags, List<Budget> budgets, Project project, string path,
        PostnrChapterTree chapters, PostNrSchema schema)
    {
        var fileName = GetFileName(project, new Revision { XmlProjectName = finalName }, path);
        return Task.FromResult(Write(ns, projectData, name, budgets, project, fileName, files, timestamp, chapters, schema));
    }

    /// <summary>
    /// One file with the posts under the header given, named after the project.
    /// </summary>
    private Task<XmlExportResult> ExportPostAsync(nstGenerelt generelt, Ns3459 ns, Dictionary<string, List<string>> files, DateTime timestamp, TimeSpan timeout,
        int offerDaysExpire, int xxPostId, bool convertPostId, IDictionary<string, string> customTags, Prosjekt projectData, List<Budget> budgets, Project project, string path,
        PostnrChapterTree chapters, PostNrSchema schema)
    {
        ns.Generelt = generelt;
        return Task.FromResult(Write(ns, projectData, project.Name, budgets, project, GetFileName(project, null, path), files, timestamp, chapters, schema));
    }

    /// <summary>
    /// Serializes the document to the file and validates it against the 2012 schema; the file's errors are also
    /// kept in files under its name. Each post carries the codes of its chapters as post number parts.
    /// </summary>
    private XmlExportResult Write(Ns3459 ns, Prosjekt projectData, string name, List<Budget> budgets, Project project, string fileName,
        Dictionary<string, List<string>> files, DateTime timestamp, PostnrChapterTree chapters, PostNrSchema schema)
    {
        ns.Generelt.Dato = timestamp;
        ns.Versjon = nseVersjon.Item2012;
        ns.Item = new nstProsjektdata
        {
            Generelt = ns.Generelt,
            Item = new nstProsjektNSProsjektdata
            {
                ID = ns.Generelt.Project ?? budgets.FirstOrDefault()?.XmlProjectId ?? project.Id.ToString(),
                Navn = name,
                Valuta = string.IsNullOrEmpty(project.CurrencyCode) ? "NOK" : project.CurrencyCode,
                Postnrplan = projectData.Postnrplan,
                Poster = budgets.Select(c => new nstPostNSProsjektdata
                {
                    ID = c.PostId,
                    Postnr = c.PostNr,
                    Postnrdeler = chapters.GetChapterPath(c.PostnrChapterId).Select(p => new nstPostnrdel
                    {
                        Kode = p.Code,
                        Type = ToNs3459V2012(p.PostnrType != PostnrType.NotBound ? p.PostnrType : schema.GetChapterLevel(p.Level).PostnrType)
                    }).ToList(),
                    Prisinfo = c.CanBePriced
                        ? new nstPrisinfoProsjektdata
                        {
                            Enhet = c.UnitName,
                            Mengde = RoundQuantity(c.Quantity),
                            Enhetspris = Math.Round(c.UnitPrice, 2),
                            EnhetsprisSpecified = true,
                            Sum = Math.Round(c.PostPrice, 2),
                            SumSpecified = true
                        }
                        : null
                }).ToList()
            }
        };

        Serialize(ns, fileName, Encoding.UTF8);

        using var schemaStream = typeof(Ns3459).Assembly.GetEmbeddedResourceStream(c => c.EndsWith("ns3459-2012.xsd"));
        using var schemaReader = XmlReader.Create(schemaStream);
        var schemas = new XmlSchemaSet();
        schemas.Add(null, schemaReader);
        var result = new XmlExportResult { FileName = fileName, SchemaValidationErrors = Validate(fileName, schemas) };
        files[fileName] = result.SchemaValidationErrors;
        return result;
    }
}
