/*
 * Builds the invoicing plan report model. It first fetches customer invoice details, the project
 * and the company through the injected handlers. Then, when a single plan is selected, it fills
 * one summary invoice with deposit figures; otherwise it copies every plan into list rows. It can
 * also total measured quantities per budget post from the database, split into before and within
 * the plan's period.
 */
using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Domain.Enums;
using OneOf;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Expressions;
using Company = Misazo.MeldeVan.Application.Reports.Models.Company;
using Project = Misazo.MeldeVan.Application.Reports.Models.Project;
using InvoicingPlan = Misazo.MeldeVan.Application.Reports.Models.InvoicingPlan;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Application.Reports.Models;

public class GetInvoicingPlanReportHandler(
    IApplicationDbContext db,
    IRequestHandler<GetCompany, Company> getCompany,
    IRequestHandler<GetProject, Project> getProject,
    IRequestHandler<GetProjectCustomerInfo, ProjectCustomerInfo> getCustomerInfo
    ) : IRequestHandler<GetInvoicingPlanReport, InvoicingPlanReport>
    {
    public async Task<InvoicingPlanReport> Handle(GetInvoicingPlanReport request, CancellationToken cancel)
    {
        var projectCustomerInfo = await getCustomerInfo.Handle(new GetProjectCustomerInfo(request.Project.Id), cancel).ConfigureAwait(false);

        var model = new InvoicingPlanReport { 
            BudgetSum = request.BudgetSum,
            Difference = request.Difference,
            Project = await getProject.Handle(new GetProject(request.Project.Id, false), cancel).ConfigureAwait(false),
            Company = await getCompany.Handle(new GetCompany(), cancel).ConfigureAwait(false),
            HideDeposit = request.Project.DepositPercent <= 0 || request.Project.MaxDepositPercent <= 0
        };
        if(request.Plan is not null)
        {
            model.Invoice = new OutgoingInvoice {
                OutgoingInvoiceType = request.Plan.IsClosing ? OutgoingInvoiceType.SummaryClosing : OutgoingInvoiceType.SummaryNew,
                InvoiceDate = request.Date ?? DateTime.Now,
                SequenceNr = request.Plan.SequenceNr,
                PreviousAmount = request.Plans.Where(p => p.SequenceNr < request.Plan.SequenceNr).Sum(p => p.PeriodAmount),
                PeriodAmount = request.Plan.PeriodAmount,
                MaxDepositPercent = request.Project.MaxDepositPercent,
                BudgetPostPrice = request.BudgetSum,
                DepositPeriodAmount = Math.Abs(request.Plan.DepositPeriodAmount),
                DepositPreviousAmount = Math.Abs(request.Plan.DepositTotalAmount - request.Plan.DepositPeriodAmount),
                VatRate = request.Project.DefaultVatRate,
                InvoiceAddress = projectCustomerInfo.Address,
                InvoiceCheckAddress = projectCustomerInfo.CheckAddress,
                InvoiceContactPersonName = projectCustomerInfo.ContactPersonName,
                InvoiceCheckContactPersonName = projectCustomerInfo.CheckContactPersonName
            };
            // The invoice total is cumulative. With previous 300 and period 300 it is 600.
            model.Invoice.TotalAmount = model.Invoice.PreviousAmount + model.Invoice.PeriodAmount;
            // With a 10 percent deposit, the 600 total gives a deposit of 60.
            model.Invoice.Deposit = model.Invoice.TotalAmount * request.Project.DepositPercent / 100;
            model.Invoice.DepositPeriodPercent = model.Invoice.Deposit < model.Invoice.MaxDeposit ? request.Project.DepositPercent : request.Project.MaxDepositPercent;
            // The deposit held is the computed deposit, capped at MaxDeposit.
            model.Invoice.DepositAmount = Math.Min(model.Invoice.Deposit, model.Invoice.MaxDeposit);
            // A closing invoice holds no deposit. Its period deposit becomes the negative of
            // everything withheld before, so that amount is released.
            if (request.Plan.IsClosing) {
                model.Invoice.DepositAmount = 0m;
                model.Invoice.DepositPeriodAmount = -model.Invoice.DepositPreviousAmount;
            }
        } else {
            // Without a selected plan, the report lists every plan instead of one invoice.
            model.Plans = request.Plans.Select(p => new InvoicingPlan {
                SequenceNr = p.SequenceNr,
                Date = p.Date,
                TypeName = p.TypeName,
                PeriodAmount = p.PeriodAmount,
                DepositPeriodAmount = p.DepositPeriodAmount,
                DepositTotalAmount = p.DepositTotalAmount,
                AfterDepositTotalAmount = p.AfterDepositTotalAmount,
                VatAmount = p.VatAmount,
                InvoicedPercent = p.InvoicedPercent
            }).ToList();
        }
        // This runs only when a selected plan has a date; with no plan, the null-conditional check
        // skips it.
        if(request.WithProduced && request.Plan?.Date is not null) {
            model.Period = request.Plan.Date.Value;
            // The window ends one month after the plan date, so items from that date up to, but
            // not including, the same day next month count as this period.
            var todate = model.Period.AddMonths(1);
            var query = db.MeasurementItem.Where(p => p.Budget.ProjectId == request.Project.Id && p.Date.HasValue && p.Date < todate);
            // Items are grouped by their budget post's fields. PrevQuantity sums items dated
            // before the period start; PeriodQuantity sums the remaining items, which the filter
            // keeps before todate.
            model.ProducedPlan = await query.GroupBy(p => new 
                {
                    PostNr = p.Budget.PostNr,
                    Plain = p.Budget.DescriptionText.Plain,
                    PostPrice = p.Budget.PostPrice,
                    UnitPrice = p.Budget.UnitPrice,
                    UnitName = p.Budget.UnitName,
                    Quantity = p.Budget.Quantity
                })
                .Select(p => new InvoicingPlanProduced{
                    PostNr = p.Key.PostNr,
                    Description = p.Key.Plain,
                    PostPrice = p.Key.PostPrice,
                    UnitPrice = p.Key.UnitPrice,
                    Unit =p.Key.UnitName,
                    Quantity = p.Key.Quantity,
                    PrevQuantity = p.Sum(w => w.Date < model.Period ? w.Quantity : 0m),
                    PeriodQuantity = p.Sum(w => w.Date >= model.Period ? w.Quantity : 0m)
                })
                .ToListAsync(cancel).ConfigureAwait(false);
        }
        // Either Invoice or Plans is set, never both; ProducedPlan is added only when requested
        // with a dated plan.
        return model;
    }
}
