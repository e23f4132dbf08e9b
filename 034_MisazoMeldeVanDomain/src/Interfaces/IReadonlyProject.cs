/*
 * Read-only view of a project: identifiers, customer and contact links, status and contract
 * settings, pricing and deposit figures, dates, measurement report settings and links to external
 * systems. Every member has only a getter, so code holding this interface cannot change the
 * project through it.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface IReadonlyProject
    {
        Guid Id { get; }
        string OfferNumber { get; }
        string Name { get; }
        string Number { get; }
        string CustomerNumber { get; }
        ProjectStatus ProjectStatus { get; }
        bool IsPriceImported { get; }
        bool IsBudgetLocked { get; }
        /// <summary>
        /// The invoice-check customer and contact are nullable links kept apart from CustomerId and
        /// CustomerContactPersonId, so either pair may be unset on its own.
        /// </summary>
        Guid? InvoiceCheckCustomerContactPersonId { get; }
        Guid? InvoiceCheckCustomerId { get; }
        decimal DepositPercent { get; }
        bool IsPriceFixed { get; }
        Guid? CustomerContactPersonId { get; }
        Guid? CustomerId { get; }
        decimal MaxDepositPercent { get; }
        DateTime? EndDate { get; }
        DateTime? OfferActualDate { get; }
        DateTime? StartDate { get; }
        bool IsTextRedigationAllowed { get; }
        string CurrencyCode { get; }
        DateTime Modified { get; }
        DateTime Created { get; }
        decimal DefaultVatRate { get; }
        bool IsInSmartDok { get; }
        Guid? CreatedByUserId { get; }
        ContractType ContractType { get; }
        string Notes { get; }
        /// <summary>
        /// ProjectPriority is a bool, so it only marks priority on or off rather than giving a
        /// rank.
        /// </summary>
        bool ProjectPriority { get; }
        bool UseAdditionGroups { get; }
        MeasurementStatus MeasurementStatus { get; }
        string MeasurementReportPath { get; }
        MeasurementReportLocation MeasurementReportLocation { get; }
        MeasurementReportFileTemplate MeasurementReportFileTemplate { get; }
        TenantRoleInProject TenantRoleInProject { get; }
        int? SmartDokProjectId { get; }
        Guid? ParentId { get; }
        string GeoJsonBoundary { get; }
        Guid? GeminiConnectedProjectId { get; }
        GeminiConnectedProjectStatus GeminiConnectedProjectStatus { get; }
        string SmartDokProjectName { get; }
        DateTime? OfferDeadline { get; }
        /// <summary>
        /// Held as a plain string, so any parsing is left to the code that reads it.
        /// </summary>
        string JsonProperties { get; }
        string DitioProjectId { get; }
    }
}
