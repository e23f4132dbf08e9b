/*
 * Builds unsent email drafts as .eml files for a subcontractor: an order email with a PDF order
 * report, or a price request with optional XML, PDF and XLSX attachments. Each compose call
 * creates its own folder under application data, writes the generated reports and the selected
 * stored documents into it, and attaches every file found there to a MailMessage. The recipient
 * comes from the customer list, the reply-to addresses from the caller, and the HTML body from the
 * stored signature, tender fields and the tender's RTF description converted to HTML. Each
 * database read opens a short-lived context from the factory and calls AcceptChanges on what it
 * loaded before returning it.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using Autofac.Features.Indexed;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.Extensions;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Properties;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Xml.Models;
using Tender = Misazo.MeldeVan.Domain.Entities.Tender;
using System.IO;

namespace Misazo.MeldeVan.Infrastructure.Services
{
    public class EmailComposer : IEmailComposer
    {
        private readonly IApplicationDbContextFactory _dbContextFactory;
        private readonly IRichTextControllerFactory _richTextControllerFactory;
        private readonly IEmailPrint _print;
        /// <summary>
        /// Export implementations keyed by standard version; the price request picks one with its
        /// request's Ns3459Version.
        /// </summary>
        private readonly IIndex<Ns3459Version, IExportNs3459> _xmlExport;
        private readonly IExcel _excel;
        /// <summary>
        /// In-memory customer and contact-person lists, searched by id to find the recipient
        /// address.
        /// </summary>
        private readonly ICustomerList _customerList;
        private readonly ISpecialFolder _specialFolder;

        public EmailComposer(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory, ISpecialFolder specialFolder, IEmailPrint print, IIndex<Ns3459Version, IExportNs3459> xmlExport, IExcel excel, ICustomerList customerList)
        {
            _dbContextFactory = dbContextFactory;
            _richTextControllerFactory = richTextControllerFactory;
            _specialFolder = specialFolder;
            _print = print;
            _xmlExport = xmlExport;
            _excel = excel;
            _customerList = customerList;
        }

        /// <summary>
        /// Input for a price request draft; Xml, Pdf and Xlsx each switch one generated attachment
        /// on independently.
        /// </summary>
        public class ComposePriceRequestEmailRequest
        {
            public Subcontractor Subcontractor { get; set; }
            public Tender Tender { get; set; }
            public IReadonlyProject Project { get; set; }
            public Guid UserId { get; set; }
            public bool Xml { get; set; }
            public bool Xlsx { get; set; }
            public bool Pdf { get; set; }
            public Guid[] DocumentKeys { get; set; }
            public Ns3459Version Ns3459Version { get; set; }
            public ProjectType ProjectType { get; set; }
            public bool UseCurrentSorting { get; set; }
            /// <summary>
            /// Each pair is a Dynamic LINQ member name on Offer and an ascending flag (true
            /// ascending, false descending); read only when UseCurrentSorting is true.
            /// </summary>
            public KeyValuePair<string, bool>[] SortInfo { get; set; }
            public List<string> ReplyTo { get; set; }
        }

        /// <summary>
        /// ErrorMsg is set only when the XML export throws, and EmlFile is then left null.
        /// </summary>
        public class ComposePriceRequestEmailResult
        {
            public List<XmlExportResult> XmlExportResults { get; init; } = [];
            public string EmlFile { get; set; }
            public string ErrorMsg { get; set; }
        }

        public class ComposeOrderEmailRequest
        {
            public Tender Tender { get; set; }
            public Subcontractor Subcontractor { get; set; }
            public IReadonlyProject Project { get; set; }
            public bool UseCurrentSorting { get; set; }
            public KeyValuePair<string, bool>[] SortInfo { get; set; }
            public Guid[] DocumentKeys { get; set; }
            public List<string> ReplyTo { get; set; }
        }

        /// <summary>
        /// Writes the order PDF and any selected documents into a fresh folder, then composes a
        /// draft whose attachments are all files in that folder, and returns the path of the
        /// written message.eml.
        /// </summary>
        public async Task<string> ComposeOrderEmailAsync(ComposeOrderEmailRequest request)
        {
            // The tender is reloaded by the subcontractor's TenderId so that Worker and
            // DescriptionText are loaded for the body; the report below is still given
            // request.Tender.
            var tender = await GetTenderAsync(request.Subcontractor.TenderId).ConfigureAwait(false);
            var filename = _print.GetPriceRequestReportName(Resources.Order, request.Project, tender);
            // A new version-7 GUID names the folder, so the attachment scan below sees only files
            // written by this call.
            var folderPath = _specialFolder.ApplicationData("Emails", Guid.CreateVersion7().ToString());
            Directory.CreateDirectory(folderPath);
            var pdfFile = Path.Combine(folderPath, filename) + ".pdf";
            await _print.GenerateOrderReportAsync(request.Project, request.Subcontractor, request.Tender, request.UseCurrentSorting, pdfFile).ConfigureAwait(false);

            var tenderDocs = new List<string>();
            if (request.DocumentKeys != null && request.DocumentKeys.Length > 0)
            {
                var documents = await GetDocumentsAsync(request.DocumentKeys).ConfigureAwait(false);
                foreach (var doc in documents)
                {
                    tenderDocs.Add(doc.Name + ": " + doc.FileName);
                    var filePath = Path.Combine(folderPath, doc.FileName.ReplaceFileNameInvalidChars());
                    // The file type is appended lowercased with no separator added: FileName
                    // "Plan" with FileType ".PDF" becomes "Plan.pdf", while "plan.pdf" stays as is
                    // because the comparison ignores case.
                    if (!string.IsNullOrWhiteSpace(doc.FileType) && !filePath.EndsWith(doc.FileType, StringComparison.OrdinalIgnoreCase))
                    {
                        filePath += doc.FileType.ToLower();
                    }
                    filePath = filePath.ReplacePathInvalidChars();
                    // Two documents that end up with the same file name write to the same path, so
                    // the later one replaces the earlier and only one attachment results.
                    await File.WriteAllBytesAsync(filePath, doc.FileBody).ConfigureAwait(false);
                }
            }

            using (var message = new MailMessage())
            {
                message.IsBodyHtml = true;
                message.Subject = string.Format(Resources.SendOrderEmailSubject, request.Subcontractor.OrderNr, tender.Name, request.Project.Name);
                message.Body = string.Empty;
                message.BodyEncoding = Encoding.UTF8;

                // The listing is taken before message.eml is written, so the draft never attaches
                // itself.
                var files = Directory.GetFiles(folderPath);
                foreach (var file in files)
                {
                    var attachment = new Attachment(file);
                    if (attachment.ContentDisposition != null)
                    {
                        // Copies the attachment name into the disposition header so the file keeps
                        // its name when saved from the draft.
                        attachment.ContentDisposition.FileName = attachment.Name;
                    }
                    message.Attachments.Add(attachment);
                }

                // The contact person's address is preferred; if it is missing or empty, the
                // customer's own address is used; after trimming, an address that fails validation
                // leaves the To list empty rather than throwing.
                if (request.Subcontractor.CustomerId != null)
                {
                    string email = null;
                    if (request.Subcontractor.CustomerContactPersonId != null)
                    {
                        email = _customerList.PersonBindingList.FirstOrDefault(p => p.Id == request.Subcontractor.CustomerContactPersonId)?.Email;
                    }
                    if (string.IsNullOrEmpty(email))
                    {
                        email = _customerList.BindingList.FirstOrDefault(p => p.Id == request.Subcontractor.CustomerId)?.Email;
                    }
                    if (!string.IsNullOrEmpty(email))
                    {
                        email = email.Trim();
                        if (email.IsValidEmail())
                        {
                            message.To.Add(new MailAddress(email));
                        }
                    }
                }

                var priceRequest = await GetPriceRequestAsync().ConfigureAwait(false);
                if (priceRequest != null)
                {
                    // The order draft starts from EmailSignature2 and the price request from
                    // EmailSignature; without a settings row the body stays empty before the lines
                    // below are appended.
                    message.Body = priceRequest.EmailSignature2;
                }

                // Add replyTo
                request.ReplyTo.ForEach(p =>
                {
                    if (p != null && p.IsValidEmail())
                        message.ReplyToList.Add(p);
                });

                using var richTextController = _richTextControllerFactory.Create();
                // DescriptionText may be absent, in which case a null RTF string is handed to the
                // controller.
                var descriptionHtml = richTextController.Rtf(tender.DescriptionText?.Rtf).Html();

                message.Body += "<div>&nbsp;</div>";
                message.Body += "<div>" + Resources.ProjectName + ": " + request.Project.Name + "</div>";
                message.Body += "<div>" + Resources.PriceRequest1 + ": " + tender.Name + "</div>";
                message.Body += "<div>" + Resources.RequestNr + ": " + tender.SequenceNr + "</div>";
                message.Body += "<div>&nbsp;</div>";

                message.Body += "<div>" + Resources.OrderNr + ": " + request.Subcontractor.OrderNr + "</div>";
                message.Body += "<div>" + Resources.DeliveryAddress + ": " + tender.DeliveryAddress + " " + tender.ZipAndPlace + "</div>";
                // "d" formats the date in the current culture's short date pattern; a missing
                // deadline prints nothing after the label.
                message.Body += "<div>" + Resources.DeliveryDeadline + ": " + (tender.DeliveryDeadline?.ToString("d") ?? string.Empty) + "</div>";
                message.Body += "<div>" + Resources.ContactPerson + ": " + tender.Worker?.FullName + "</div>";
                message.Body += "<div>" + Resources.Email + ": " + tender.Worker?.Email + "</div>";
                message.Body += "<div>" + Resources.Phone + ": " + tender.Worker?.Phone + "</div>";
                message.Body += "<div>&nbsp;</div>";

                message.Body += descriptionHtml;
                message.Body += "<div>&nbsp;</div>";
                if (tenderDocs.Count > 0)
                {
                    // Each selected document is listed as "Name: FileName", in the name order
                    // GetDocumentsAsync returns.
                    tenderDocs.ForEach(p => message.Body += "<div>" + p + "</div>");
                    message.Body += "<div>&nbsp;</div>";
                }
                message.Body += "<div>" + Resources.WithBestRegards + "</div>";
                message.Body += "<div>" + tender.Worker?.FullName + "</div>";
                // Mail clients that honour X-Unsent: 1 open the .eml as an editable draft rather
                // than as a received message.
                message.Headers.Add("X-Unsent", "1");

                var filePath2 = Path.Combine(folderPath, "message.eml");
                message.WriteToFile(filePath2);
                return filePath2;
            }
        }

        /// <summary>
        /// Produces the price request draft; if the XML export throws, it returns at once with
        /// ErrorMsg set, no EmlFile, and whatever files were already written left in the folder.
        /// </summary>
        public async Task<ComposePriceRequestEmailResult> ComposePriceRequestEmailAsync(ComposePriceRequestEmailRequest r)
        {
            var result = new ComposePriceRequestEmailResult();
            var companyName = await GetCompanyNameAsync().ConfigureAwait(false);
            var tender = await GetTenderAsync(r.Tender.Id).ConfigureAwait(false);

            var filename = _print.GetPriceRequestReportName(Resources.Request, r.Project, tender);
            var folderPath = _specialFolder.ApplicationData("Emails", Guid.CreateVersion7().ToString());
            Directory.CreateDirectory(folderPath);
            if (r.Xml)
            {
                var xmlFile = Path.Combine(folderPath, filename) + ".xml";
                try
                {
                    // The indexer resolves the exporter registered for the requested version, and
                    // every result it returns is collected on the result for the caller.
                    result.XmlExportResults.AddRange(await _xmlExport[r.Ns3459Version].ExportNs3459Async(r.Project.Id, r.UserId, null, r.Subcontractor.Id, null, r.ProjectType, XmlDataFormat.PriceRequest, false, true, false, true, xmlFile, null).ConfigureAwait(false));
                }
                catch (Exception ex)
                {
                    result.ErrorMsg = ex.Message;
                    return result;
                }
            }
            if (r.Pdf)
            {
                // Generate pdf
                var pdfFile = Path.Combine(folderPath, filename) + ".pdf";
                // The PDF is built from the caller's r.Tender, whereas the spreadsheet below
                // receives the reloaded tender together with offers built from r.Tender's budget
                // lines.
                await _print.GeneratePriceRequestReportAsync(r.Project, r.Subcontractor, r.Tender, r.UseCurrentSorting, pdfFile).ConfigureAwait(false);
            }
            if (r.Xlsx)
            {
                // Each budget line of the tender is wrapped in an Offer so that it can be sorted
                // and numbered before it goes into the spreadsheet.
                var offers = r.Tender.TenderBudget.Select(p => new Offer { TenderBudget = p }).ToList();
                // Sorts the offers by budget and post number and sets their OrderBy numbers; this
                // order stands unless caller sorting replaces it.
                await SortOffersAsync(offers, r.Project.Id).ConfigureAwait(false);

                // Sort
                if (r.UseCurrentSorting)
                {
                    if (r.SortInfo != null && r.SortInfo.Length > 0)
                    {
                        // Dynamic LINQ parses each key as a member path on Offer; for example
                        // [("TenderBudget.PostNr", false), ("OrderBy", true)] yields
                        // OrderBy("TenderBudget.PostNr descending").ThenBy("OrderBy"). A key that
                        // names no member makes the parser throw.
                        var q = offers.AsQueryable().OrderBy(r.SortInfo[0].Key + (r.SortInfo[0].Value ? "" : " descending"));
                        for (var i = 1; i < r.SortInfo.Length; i++)
                        {
                            q = q.ThenBy(r.SortInfo[i].Key + (r.SortInfo[i].Value ? "" : " descending"));
                        }
                        offers = q.ToList();
                    }
                }

                // The workbook is disposed when the if block ends, after it has been saved beside
                // the other attachments.
                using var wb = _excel.ComposePriceRequest(tender, offers, r.Project.Number, r.Project.Name, companyName);
                await wb.SaveDocumentAsync(Path.Combine(folderPath, filename) + ".xlsx");
            }

            var tenderDocs = new List<string>();
            if (r.DocumentKeys != null && r.DocumentKeys.Length > 0)
            {
                var documents = await GetDocumentsAsync(r.DocumentKeys).ConfigureAwait(false);
                foreach (var doc in documents)
                {
                    tenderDocs.Add(doc.Name + ": " + doc.FileName);
                    var filePath = Path.Combine(folderPath, doc.FileName.ReplaceFileNameInvalidChars());
                    if (!string.IsNullOrWhiteSpace(doc.FileType) && !filePath.EndsWith(doc.FileType, StringComparison.OrdinalIgnoreCase))
                    {
                        filePath += doc.FileType.ToLower();
                    }
                    filePath = filePath.ReplacePathInvalidChars();
                    await File.WriteAllBytesAsync(filePath, doc.FileBody).ConfigureAwait(false);
                }
            }

            using (var message = new MailMessage())
            {
                message.IsBodyHtml = true;
                message.Subject = string.Format(Resources.PriceRequestEmailSubject, tender.Name, r.Project.Name, r.Project.OfferNumber);
                message.Body = string.Empty;
                message.BodyEncoding = Encoding.UTF8;

                var files = Directory.GetFiles(folderPath);
                foreach (var file in files)
                {
                    var attachment = new Attachment(file);
                    // Copies the attachment name into the disposition header, as in the order
                    // draft.
                    attachment.ContentDisposition.FileName = attachment.Name;
                    message.Attachments.Add(attachment);
                }

                // Recipient lookup matches the order draft: the contact person's address first,
                // then the customer's, trimmed and validated.
                if (r.Subcontractor.CustomerId != null)
                {
                    string email = null;
                    if (r.Subcontractor.CustomerContactPersonId != null)
                    {
                        email = _customerList.PersonBindingList.FirstOrDefault(p => p.Id == r.Subcontractor.CustomerContactPersonId)?.Email;
                    }
                    if (string.IsNullOrEmpty(email))
                    {
                        email = _customerList.BindingList.FirstOrDefault(p => p.Id == r.Subcontractor.CustomerId)?.Email;
                    }
                    if (!string.IsNullOrEmpty(email))
                    {
                        email = email.Trim();
                        if (email.IsValidEmail())
                        {
                            message.To.Add(new MailAddress(email));
                        }
                    }
                }

                var priceRequest = await GetPriceRequestAsync().ConfigureAwait(false);
                if (priceRequest != null)
                {
                    message.Body = priceRequest.EmailSignature;
                }

                // Add replyTo
                r.ReplyTo.ForEach(p =>
                {
                    if (p != null && p.IsValidEmail())
                        message.ReplyToList.Add(p);
                });

                using var richTextController = _richTextControllerFactory.Create();
                var descriptionHtml = richTextController.Rtf(tender.DescriptionText?.Rtf).Html();
                message.Body += "<div>&nbsp;</div>";
                message.Body += "<div>" + Resources.ProjectName + ": " + r.Project.Name + "</div>";
                message.Body += "<div>" + Resources.PriceRequest1 + ": " + tender.Name + "</div>";
                message.Body += "<div>" + Resources.RequestNr + ": " + tender.SequenceNr + "</div>";
                // The price request shows the offer deadline in addition to the delivery deadline,
                // again as a culture short date or empty.
                message.Body += "<div>" + Resources.Deadline + ": " + (tender.OfferDeadline?.ToString("d") ?? string.Empty) + "</div>";
                message.Body += "<div>" + Resources.DeliveryAddress + ": " + tender.DeliveryAddress + " " + tender.ZipAndPlace + "</div>";
                message.Body += "<div>" + Resources.DeliveryDeadline + ": " + (tender.DeliveryDeadline?.ToString("d") ?? string.Empty) + "</div>";
                message.Body += "<div>" + Resources.ContactPerson + ": " + tender.Worker?.FullName + "</div>";
                message.Body += "<div>" + Resources.Email + ": " + tender.Worker?.Email + "</div>";
                message.Body += "<div>" + Resources.Phone + ": " + tender.Worker?.Phone + "</div>";
                message.Body += "<div>&nbsp;</div>";

                message.Body += descriptionHtml;
                message.Body += "<div>&nbsp;</div>";
                if (tenderDocs.Count > 0)
                {
                    tenderDocs.ForEach(p => message.Body += "<div>" + p + "</div>");
                    message.Body += "<div>&nbsp;</div>";
                }
                message.Body += "<div>" + Resources.WithBestRegards + "</div>";
                message.Body += "<div>" + tender.Worker?.FullName + "</div>";
                message.Headers.Add("X-Unsent", "1");

                // The draft path goes on the result so the caller can open the .eml; the folder
                // also holds its attachments.
                result.EmlFile = Path.Combine(folderPath, "message.eml");
                message.WriteToFile(result.EmlFile);
                return result;
            }
        }

        /// <summary>
        /// Returns the name of the first company row, or null when there is none.
        /// </summary>
        private async Task<string> GetCompanyNameAsync()
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            return await ctx.Company.Select(c => c.Name).FirstOrDefaultAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Eagerly loads only Worker and DescriptionText, the navigations the email body reads; the
        /// context is disposed on return, so nothing else is loaded afterwards.
        /// </summary>
        private async Task<Tender> GetTenderAsync(Guid tenderId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            var tender = await ctx.Tender.Where(c => c.Id == tenderId)
                .Include(p => p.Worker)
                .Include(p => p.DescriptionText)
                .FirstOrDefaultAsync().ConfigureAwait(false);
            tender.AcceptChanges(true);
            return tender;
        }

        /// <summary>
        /// Returns the documents whose ids appear in keys, sorted by Name; ids with no match are
        /// simply absent, and an empty key array returns without opening a context.
        /// </summary>
        private async Task<List<Document>> GetDocumentsAsync(Guid[] keys)
        {
            if (keys.Length == 0)
                return [];

            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            // keys.Contains is translated into a single query on the ids.
            var list = ctx.Document.Where(p => keys.Contains(p.Id)).OrderBy(p => p.Name).ToList();
            list.AcceptChanges();
            return list;
        }

        /// <summary>
        /// Returns the first settings row or null, calling AcceptChanges only when one was found.
        /// </summary>
        private async Task<PriceRequestSettings> GetPriceRequestAsync()
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            var priceRequest = await ctx.PriceRequestSettings.FirstOrDefaultAsync().ConfigureAwait(false);
            priceRequest?.AcceptChanges();
            return priceRequest;
        }

        /// <summary>
        /// Orders the offers with the project's budget comparer, then numbers them so that offers
        /// sharing a post number share one OrderBy value.
        /// </summary>
        private async Task SortOffersAsync(List<Offer> list, Guid projectId)
        {
            // Sortérer så underkategorier kommer etter kategorier
            var comparer = await GetBudgetComparerAsync(projectId);
            // List.Sort is not stable, so offers that compare equal may change their relative
            // order.
            list.Sort((x, y) => OfferSort(x, y, comparer));

            // Henter postnr i felles rekkefølge
            var orderby = 0;
            // Maps each post number to the index of its first appearance; a null post number is
            // keyed as an empty string.
            var dict = new Dictionary<string, int>();
            foreach (var offer in list)
            {
                var postnr = offer.TenderBudget.PostNr ?? string.Empty;
                // TryAdd succeeds only on a first appearance, so the counter grows once per
                // distinct post number: "01", "01", "02", null gives 0, 0, 1, 2.
                if (dict.TryAdd(postnr, orderby))
                    orderby++;

                offer.OrderBy = dict[postnr];
            }
        }

        /// <summary>
        /// Builds the comparer from every post-number schema of the project, each first filled from
        /// its stored JSON.
        /// </summary>
        private async Task<BudgetComparer> GetBudgetComparerAsync(Guid projectId)
        {
            await using var ctx = await _dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);
            var list = ctx.PostNrSchema.Where(p => p.ProjectId == projectId).ToList();
            list.ForEach(p => p.LoadFromJson());
            list.AcceptChanges();
            return new BudgetComparer(list);
        }

        /// <summary>
        /// Orders offers without a Budget ahead of those with one, sorting the budgetless offers
        /// among themselves by PostnrComparer on PostNr and the others by the project comparer on
        /// Budget; for example, a budgetless c1 against a c2 with a budget returns -1, so c1 comes
        /// first.
        /// </summary>
        private static int OfferSort(Offer c1, Offer c2, BudgetComparer comparer)
        {
            if (c1.TenderBudget.Budget == null && c2.TenderBudget.Budget != null)
            {
                return -1;
            }
            if (c1.TenderBudget.Budget != null && c2.TenderBudget.Budget == null)
            {
                return 1;
            }
            if (c1.TenderBudget.Budget == null && c2.TenderBudget.Budget == null)
            {
                return PostnrComparer.Compare(c1.TenderBudget.PostNr, c2.TenderBudget.PostNr);
            }
            return comparer.Compare(c1.TenderBudget.Budget, c2.TenderBudget.Budget);
        }
    }
}
