/*
 * Declares the NS3459 export entry point, which takes the project, optional addition,
 * subcontractor and outgoing invoice, the data format and output options, and returns an array of
 * export results.
 */
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Xml;

public interface IExportNs3459
{
    Task<XmlExportResult[]> ExportNs3459Async(Guid    projectId, Guid userId, Guid? additionId, Guid? subcontractorId, Guid? outgoingInvoiceId,
                                               ProjectType projectType, XmlDataFormat xmlDataFormat, bool convertPostId, bool combineFiles, bool followRevision, bool withDescription, string path,
                                               string onlyXmlProjectId = null);
}
