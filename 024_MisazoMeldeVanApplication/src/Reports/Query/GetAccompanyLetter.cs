/*
 * Builds the data for an accompanying letter report from a project and its letter texts. The
 * handler copies the letter and project fields, then loads the project's budget posts from the
 * database. It totals price and VAT over the posts, then keeps only those with external notes,
 * converts their notes to plain text and sorts them with a comparer from another handler. Last it
 * adds company data and, when the project refers to them, the customer and contact person found in
 * the in-memory customer lists.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query
{
    using Misazo.MeldeVan.Application.Reports.Models;
    /// <summary>
    /// Request carrying the read-only letter texts and project; the handler answers it with a
    /// filled AccompanyLetter.
    /// </summary>
    public record GetAccompanyLetter(
        IReadonlyAccompanyLetter Letter,
        IReadonlyProject Project
    ) : IRequest<AccompanyLetter>;

    public class GetAccompanyLetterHandler : IRequestHandler<GetAccompanyLetter, AccompanyLetter>
    {
        private readonly IApplicationDbContext _db;
        private readonly IRequestHandler<GetBudgetComparer, Domain.Comparers.BudgetComparer> _budgetComparerHandler;
        private readonly IRequestHandler<GetCompany, Company> _companyHandler;
        private readonly ICustomerList _customerList;
        private readonly INotesConverter _notesConverter;

        public GetAccompanyLetterHandler(
            IApplicationDbContext db,
            IRequestHandler<GetBudgetComparer, Domain.Comparers.BudgetComparer> budgetComparerHandler,
            IRequestHandler<GetCompany, Company> companyHandler,
            ICustomerList customerList,
            INotesConverter notesConverter
            )
        {
            _db = db;
            _budgetComparerHandler = budgetComparerHandler;
            _companyHandler = companyHandler;
            _customerList = customerList;
            _notesConverter = notesConverter;
        }

        public async Task<AccompanyLetter> Handle(GetAccompanyLetter request, CancellationToken cancel)
        {
            var ret = new AccompanyLetter
            {

                Letter1 = request.Letter.Letter1,
                Letter2 = request.Letter.Letter2,
                Project = new Project
                {
                    CustomerNumber = request.Project.CustomerNumber,
                    Name = request.Project.Name,
                    Number = request.Project.Number,
                    OfferActualDate = request.Project.OfferActualDate,
                }
            };

            // The comparer is built for the same project id used in the budget query below; it is
            // only used when the filtered posts are sorted.
            Domain.Comparers.BudgetComparer budgetComparer = await _budgetComparerHandler.Handle(new GetBudgetComparer(request.Project.Id), cancel).ConfigureAwait(false);

            // Keeps only rows of this project with neither ExpiredRevNr nor AdditionId set, so the
            // mapped AdditionId is always null. The projection runs in the database, so only the
            // listed columns are read.
            ret.Budgets = await _db.Budget
                .Where(c => c.ProjectId == request.Project.Id && !c.ExpiredRevNr.HasValue && !c.AdditionId.HasValue)
                .Select(p => new Models.Budget
                {
                    IsAlternative = p.IsAlternative,
                    IsOptional = p.IsOptional,
                    PostNr = p.PostNr,
                    PostPrice = p.PostPrice,
                    VatAmount = p.VatAmount,
                    HasExternalNotes = p.HasExternalNotes,
                    ExternalNoteRtf = p.ExternalNoteText.Rtf,
                    DescriptionPlain = p.DescriptionText.Plain,
                    Notes = p.Notes,
                    ChapterPath = p.ChapterPath,
                    AdditionId = p.AdditionId,
                    SequenceNr1 = p.SequenceNr1,
                    SequenceNr2 = p.SequenceNr2
                })
            .ToListAsync(cancel).ConfigureAwait(false);

            // Totals are taken before the external-notes filter, so they include posts that never
            // appear in the letter. Example: normal posts of 100 and 30 (the 30 without external
            // notes) and an optional post of 50 give BudgetPostPrice 130.
            var subset = ret.Budgets.FindAll(p => !p.IsAlternative && !p.IsOptional);
            ret.BudgetPostPrice = subset.Sum(p => p.PostPrice);
            ret.BudgetVatAmount = subset.Sum(p => p.VatAmount);

            // exclude budget entries without external notes
            ret.Budgets = ret.Budgets.FindAll(p => p.HasExternalNotes);
            // The internal notes print as plain text, as in the budget reports.
            ret.Budgets.ForEach(p => p.Notes = _notesConverter.ToPlain(p.Notes, true));

            // Sorting comes after filtering, so the comparer only sees posts that will be printed.
            ret.Budgets.Sort(budgetComparer);

            ret.Company = await _companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false);

            // Without a CustomerId, Customer stays null, and so does any fallback email below.
            if (request.Project.CustomerId.HasValue) {
                ret.Customer = _customerList.BindingList.Where(p => p.Id == request.Project.CustomerId).Select(p => new Customer {
                    Address = p.Address,
                    Address2 = p.Address2,
                    Address3 = p.Address3,
                    Name = p.Name,
                    Zip = p.Zip,
                    Place = p.Place,
                    Email = p.Email
                }).FirstOrDefault();
                // Null when no customer in the list matches the id.
                ret.Project.CustomerName = ret.Customer?.Name;
            }

            if (request.Project.CustomerContactPersonId.HasValue) {
                var person = _customerList.PersonBindingList.FirstOrDefault(p => p.Id == request.Project.CustomerContactPersonId);
                ret.CustomerContactPersonName = person?.FullName;
                // Uses the contact person's email unless the person is missing or the email is
                // null or empty, then falls back to the customer's email, which may itself be
                // null. When no contact person id is set, Email is left unset.
                ret.Email = string.IsNullOrEmpty(person?.Email) ? ret.Customer?.Email : person.Email;
            }

            return ret;
        }
    }
}
