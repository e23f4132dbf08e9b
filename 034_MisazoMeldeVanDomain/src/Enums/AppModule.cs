/*
 * Identifies application modules by a byte. Budget to ProdCodeStatistics carry localized names
 * through Resources keys, and value 3 is never used. The members from Addition onward alias one of
 * those modules, except Main and Module, which add new values. The namespace is block-scoped here,
 * which makes no difference to the type.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums
{
    /// <summary>
    /// DefaultValue(None) matches default(AppModule), which is 0.
    /// </summary>
    [DefaultValue(None)]
    public enum AppModule : byte
    {
        [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_Budget))]
        Budget = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_AccompanyLetter))]
        AccompanyLetter = 2,
        /// <summary>
        /// The numbering jumps from 2 to 4, so 3 has no name and a cast of 3 prints as the bare
        /// number.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_Subcontracting))]
        Subcontracting = 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_Measurements))]
        Measurements = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_Additions))]
        Additions = 6,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_Invoice))]
        Invoice = 7,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_LogBook))]
        LogBook = 8,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_ProductionPlan))]
        ProductionPlan = 9,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_TimeStatistics))]
        TimeStatistics = 10,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_ResourceStatistics))]
        ResourceStatistics = 11,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_CostGroups))]
        CostGroups = 12,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_ProjectReport))]
        ProjectReport = 13,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_ResourceBank))]
        ResourceBank = 14,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_ContactRegister))]
        ContactRegister = 15,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_EmployeeRegister))]
        EmployeeRegister = 16,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_MachineRegister))]
        MachineRegister = 17,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_TimeRegister))]
        TimeRegister = 18,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_IncomingInvoicesRegister))]
        IncomingInvoicesRegister = 19,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AppModule_ProdCodeStatistics))]
        ProdCodeStatistics = 20,
        /// <summary>
        /// The aliases do not follow their names. Addition is TimeRegister (18), not Additions (6),
        /// and Invoicing is Additions (6), not Invoice (7). A switch case on Addition therefore
        /// matches TimeRegister.
        /// </summary>
        Addition = TimeRegister,
        Asset = Measurements,
        Customer = ContactRegister,
        IncomingInvoice = IncomingInvoicesRegister,
        Invoicing = Additions,
        /// <summary>
        /// Main and Module take 26 and 27, leaving 21 to 25 without any member.
        /// </summary>
        Main = 26,
        Module = 27,
        Offer = AccompanyLetter,
        Production = LogBook,
        Subcontractor = Subcontracting,
        TimeSumStat = TimeStatistics,
        TimeTracking = MachineRegister,
        Worktypes = EmployeeRegister,
        outgoinginvoice = Invoice
    }
}
