using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Domain.Enums
{
    /// <summary>
    /// Defines standard field types for projects.
    /// </summary>
    [DefaultValue(PriceType.None)]
    public enum PriceType : byte
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// The price type is the real production cost.
        /// </summary>
        [Display(Name = nameof(Resources.PriceType_REALCOST), ResourceType = typeof(Resources))]
        RealCost = 1,

        /// <summary>
        /// The price type is preliminary.
        /// </summary>
        [Display(Name = nameof(Resources.PriceType_PRELIMINARY), ResourceType = typeof(Resources))]
        Preliminary = 2,

        /// <summary>
        /// The price type is free (aka calculation).
        /// </summary>
        [Display(Name = nameof(Resources.PriceType_FREE), ResourceType = typeof(Resources))]
        Free = 3,

        /// <summary>
        /// The price type is based on unit prices.
        /// </summary>
        [Display(Name = nameof(Resources.PriceType_UNITPRICES), ResourceType = typeof(Resources))]
        UnitPrices = 4,

        /// <summary>
        /// The price type is calculation based.
        /// </summary>
        [Display(Name = nameof(Resources.PriceType_CALCULATION), ResourceType = typeof(Resources))]
        Calculation = 5
    }

    /// <summary>
    /// Defines types of market.
    /// </summary>
    public enum ProductMarket : byte
    {
        /// <summary>
        /// Stored as a byte, so Norway is also the value a new or unset field holds, because there
        /// is no None member.
        /// </summary>
        Norway = 0,

        /// <summary>
        /// Keep values explicit; renumbering would change what stored byte values mean.
        /// </summary>
        Sweden = 1,
        Construction = 2,
        MeldeVanNordic = Norway,
        MeldeVanSweden = Sweden,
        Nordic = Sweden,
        SE = Sweden,
        SIDES = Sweden,
        SVE = Sweden,
        SWE = Sweden,
        Sverige = Sweden,
        Swe = Sweden,
        Yme = Sweden
    }

    /// <summary>
    /// Defines date types available for filtering projects on main page.
    /// </summary>
    [DefaultValue(ProjectFilterDateType.ProjectStartDate)]
    public enum ProjectFilterDateType : int
    {
        /// <summary>
        /// The project was created at.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectFilterDateType_ProjectCreatedDate), ResourceType = typeof(Resources))]
        ProjectCreatedDate = 4,

        /// <summary>
        /// The project was last opened at.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectFilterDateType_LastOpenedDate), ResourceType = typeof(Resources))]
        LastOpenedDate = 3,

        /// <summary>
        /// The project starts at. Aka contract SentToSupervisor.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectFilterDateType_ProjectStartDate), ResourceType = typeof(Resources))]
        ProjectStartDate = 0,

        /// <summary>
        /// The project ends at. Aka contract set to AfterActualDate.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectFilterDateType_ProjectEndDate), ResourceType = typeof(Resources))]
        ProjectEndDate = 1,

        /// <summary>
        /// The project offer actual date. Aka offer ActualDate.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectFilterDateType_OfferActualDate), ResourceType = typeof(Resources))]
        OfferActualDate = 2,

        /// <summary>
        /// The offer valid until date. Aka offer DeadLine.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectFilterDateType_OfferDeadline), ResourceType = typeof(Resources))]
        OfferDeadline = 5,

        /// <summary>
        /// Deliberetly set to none to avoid being sorted
        /// </summary>
        None = 6,
        Created = ProjectCreatedDate,
        End = ProjectEndDate,
        OfferActual = OfferActualDate,
        Start = ProjectStartDate
    }

    /// <summary>
    /// Defines standard field types for projects.
    /// </summary>
    [DefaultValue(ProjectStatus.None)]
    public enum ProjectStatus : byte
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// The project is lost out.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStatus_BUDGETLOST), ResourceType = typeof(Resources))]
        BudgetLost = 1,

        /// <summary>
        /// The project offer has been sent.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStatus_BUDGETSENT), ResourceType = typeof(Resources))]
        BudgetSent = 2,

        /// <summary>
        /// The project is being worked on.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStatus_CALCULATION), ResourceType = typeof(Resources))]
        Calculation = 3,

        /// <summary>
        /// The project is completed.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStatus_COMPLETED), ResourceType = typeof(Resources))]
        Completed = 4,

        /// <summary>
        /// The project has been deleted.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStatus_DELETED), ResourceType = typeof(Resources))]
        Deleted = 5,

        /// <summary>
        /// The project contract is waiting to be completed.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStatus_ORDERED), ResourceType = typeof(Resources))]
        Ordered = 6,

        /// <summary>
        /// The project contract is under development.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStatus_PRODUCTION), ResourceType = typeof(Resources))]
        Production = 7,
        Abandoned = BudgetLost,
        Active = Production,
        Approved = Ordered,
        Archived = Completed,
        AwaitingOrder = BudgetSent,
        Closed = Completed,
        Created = Calculation,
        Delete = 15,
        Delivered = BudgetSent,
        Export = 17,
        Finished = Completed,
        InProgress = Production,
        Inactive = 20,
        Master = 21,
        NotActive = Deleted,
        Offered = BudgetSent,
        Ongoing = Production,
        Open = 25,
        OutBid = BudgetLost,
        PreCalculation = Calculation,
        Rejected = BudgetLost,
        Reopened = 29,
        ReopenedExport = 30,
        Started = Ordered,
        Summary = Completed
    }

    /// <summary>
    /// Defines standard field types for projects.
    /// </summary>
    [DefaultValue(ProjectType.None)]
    public enum ProjectType : byte
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// Project type Norwegian standard.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStandard_NS), ResourceType = typeof(Resources))]
        Ns = 1,

        /// <summary>
        /// Project type process.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectStandard_PROCESS), ResourceType = typeof(Resources))]
        Process = 2,
        Addition = 3,
        Budget = 4,
        Ns34203 = Ns,
        Ns5 = Ns,
        OrderVersion = 7,
        Prosess = Process,
        Renovation = Process,
        Summary = 10,
        Unknown = None
    }

    /// <summary>
    /// Defines standard field types for projects.
    /// These are added together to make a bit mask.
    /// So you can warn about several warnings.
    /// </summary>
    [DefaultValue(ProjectWarning.None)]
    [Flags]
    public enum ProjectWarning : int
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// The project has several different contract types.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectWarning_SeveralContractTypes), ResourceType = typeof(Resources))]
        SeveralContractTypes = 1,

        /// <summary>
        /// Project's sum is above 15 mil kr.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectWarning_AboveContract15), ResourceType = typeof(Resources))]
        AboveContract15 = 2,

        /// <summary>
        /// The project progress needs to be made on measurements or on invoice amounts.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectWarning_MissingInvoice), ResourceType = typeof(Resources))]
        MissingInvoice = 4,

        /// <summary>
        /// The additions that are not settled (avregnet/avslutt) but refer to an invoiced budget.
        /// </summary>
        [Display(Name = nameof(Resources.ProjectWarning_AdditionNotInvoiced), ResourceType = typeof(Resources))]
        AdditionNotInvoiced = 8,

        /// <summary>
        /// The addition are not settled (avregnet).
        /// </summary>
        [Display(Name = nameof(Resources.ProjectWarning_AdditionNotSettled), ResourceType = typeof(Resources))]
        AdditionNotSettled = 16,

        /// <summary>
        /// Invoiced total has reached 115% of the budget sum.
        /// </summary>
        HighInvoiceSum = AboveContract15,

        /// <summary>
        /// A month before the invoicing deadline has no invoice.
        /// </summary>
        SteppedInvoicing = MissingInvoice,

        /// <summary>
        /// The project has additions without prices.
        /// </summary>
        UnpricedAdditions = AdditionNotInvoiced,

        /// <summary>
        /// The project has additions of another spec than its contract type.
        /// </summary>
        SpecAdditions = SeveralContractTypes,

        /// <summary>
        /// A received addition is past its answer deadline, or five days past its warning date.
        /// </summary>
        DelayedAnswerAdditionSpec = AdditionNotSettled
    }

    /// <summary>
    /// Defines standard field types for reports output.
    /// </summary>
    [DefaultValue(ReportOutputFormat.Preview)]
    public enum ReportOutputFormat : byte
    {
        /// <summary>
        /// Preview on HTML page.
        /// </summary>
        [Display(Name = nameof(Resources.PrintPreview), ResourceType = typeof(Resources))]
        Preview = 0,

        /// <summary>
        /// Output format in Pdf.
        /// </summary>
        Pdf = 1,

        /// <summary>
        /// Output format in Excel.
        /// </summary>
        Xlsx = 2,
        Spreadsheet = Xlsx,
        Stream = Pdf
    }

    /// <summary>
    /// Defines standard field types for requirements.
    /// </summary>
    [DefaultValue(Requirement.None)]
    public enum Requirement : byte
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// Requirement type KRAV A.
        /// </summary>
        [Display(Name = nameof(Resources.Requirement_KravA), ResourceType = typeof(Resources))]
        KravA = 1,

        /// <summary>
        /// Requirement type KRAV B.
        /// </summary>
        [Display(Name = nameof(Resources.Requirement_KravB), ResourceType = typeof(Resources))]
        KravB = 2,

        /// <summary>
        /// Requirement type KRAV C.
        /// </summary>
        [Display(Name = nameof(Resources.Requirement_KravC), ResourceType = typeof(Resources))]
        KravC = 3,

        /// <summary>
        /// Requirement type KRAV D.
        /// </summary>
        [Display(Name = nameof(Resources.Requirement_KravD), ResourceType = typeof(Resources))]
        KravD = 4,

        /// <summary>
        /// Requirement type KRAV E.
        /// </summary>
        [Display(Name = nameof(Resources.Requirement_KravE), ResourceType = typeof(Resources))]
        KravE = 5,

        /// <summary>
        /// Requirement type KRAV X.
        /// </summary>
        [Display(Name = nameof(Resources.Requirement_KravX), ResourceType = typeof(Resources))]
        KravX = 6,

        /// <summary>
        /// Requirement type KRAV 0.
        /// </summary>
        [Display(Name = nameof(Resources.Requirement_Krav0), ResourceType = typeof(Resources))]
        Krav0 = 7,
        Custom = KravX
    }

    /// <summary>
    /// Defines standard field types for resources.
    /// </summary>
    [DefaultValue(ResourceType.None)]
    public enum ResourceType : byte
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// Resource type other.
        /// </summary>
        [Display(Name = nameof(Resources.ResourceType_OTHER), ResourceType = typeof(Resources))]
        Other = 1,

        /// <summary>
        /// Resource type worker.
        /// </summary>
        [Display(Name = nameof(Resources.ResourceType_WORKER), ResourceType = typeof(Resources))]
        Worker = 2,

        /// <summary>
        /// Resource type machine.
        /// </summary>
        [Display(Name = nameof(Resources.ResourceType_MACHINE), ResourceType = typeof(Resources))]
        Machine = 3,

        /// <summary>
        /// Resource type consumable.
        /// </summary>
        [Display(Name = nameof(Resources.ResourceType_GOODS), ResourceType = typeof(Resources))]
        Goods = 4,
        All = 5,
        Consignment = 6,
        Contractor = 7,
        Human = Worker,
        Material = Goods,
        PermanentWorker = Worker,
        ResourceRankType = None,
        TemporaryWorker = Worker,
        TimeBasedRate = 13,
        TimeFixedRate = 14,
        Undefined = None,
        Vehicle = Machine
    }

    /// <summary>
    /// Defines the user right.
    /// </summary>
    [DefaultValue(Right.None)]
    [Flags]
    public enum Right : long
    {
        /// <summary>
        /// Each right below is a distinct single bit of a 64-bit long. Rights are combined with
        /// bitwise OR and tested with AND or HasFlag, so a new right must take an unused power of
        /// two.
        /// </summary>
        None = 0,

        //application administration
        AdminUserRights = 2,

        //project administrator
        ProjectCreateProjects = 2251799813685248,
        /// <summary>
        /// This is 2^53 and ProjectCreateProjects is 2^51. Declaration order has no meaning; only
        /// the bit value matters.
        /// </summary>
        ViewAllProjects = 9007199254740992,
        /// <summary>
        /// This is 2^52. It sits between the two values above, so check existing values before
        /// picking a bit for a new right.
        /// </summary>
        ProjectUsers = 4503599627370496,

        /// <summary>
        /// This is 2^3. Bits 2^0 and 2^2 are not assigned here, so a mask of 1 or 4 matches no
        /// named right.
        /// </summary>
        SettingsCompany = 8,
        /// <summary>
        /// This is 2^4.
        /// </summary>
        SettingsFeeCodes = 16,
        /// <summary>
        /// This is 2^5.
        /// </summary>
        SettingsCostGroups = 32,
        /// <summary>
        /// This is 2^6.
        /// </summary>
        SettingsTimeReg = 64,
        /// <summary>
        /// This is 2^9. Bits 2^7 and 2^8 are not assigned here.
        /// </summary>
        SettingsAccompanyLetter = 512,
        /// <summary>
        /// This is 2^12, listed out of numeric order after 2^9.
        /// </summary>
        SettingsSmallProject = 4096,
        /// <summary>
        /// This is 2^10.
        /// </summary>
        SettingsRisks = 1024,
        /// <summary>
        /// This is 2^49. Values this high only fit because the underlying type is long, not int.
        /// </summary>
        SettingsWorkCode = 562949953421312,
        /// <summary>
        /// This is 2^11.
        /// </summary>
        SettingsPriceRequest = 2048,
        /// <summary>
        /// This is 2^54.
        /// </summary>
        SettingsUserDefinedFields = 18014398509481984,
        /// <summary>
        /// This is 2^20, which falls between the project bits 2^19 and 2^21.
        /// </summary>
        SettingsDatabaseManagement = 1048576,

        //project administrator
        ProjectDefaultProjectSettings = 1125899906842624,

        //project
        // DEPRECATED
        ProjectBudgetDescription = 8192,

        /// <summary>
        /// Project rights use bits 2^14 to 2^19 and 2^21 onward. The deprecated members still hold
        /// their bits, so reusing those values would grant old stored masks the new right.
        /// </summary>
        ProjectBudgetPrices = 16384,
        /// <summary>
        /// This is 2^15.
        /// </summary>
        ProjectBudgetCalculations = 32768,
        /// <summary>
        /// This is 2^16.
        /// </summary>
        ProjectExport = 65536,
        /// <summary>
        /// This is 2^17.
        /// </summary>
        ProjectAccompanyLetters = 131072,
        /// <summary>
        /// This is 2^18.
        /// </summary>
        ProjectSubcontracting = 262144,
        /// <summary>
        /// This is 2^19.
        /// </summary>
        ProjectMetadata = 524288,
        // DEPRECATED
        ProjectMeasurements = 2097152,

        // DEPRECATED
        ProjectAdditions = 4194304,

        // DEPRECATED
        ProjectInvoices = 8388608,

        /// <summary>
        /// This is 2^24.
        /// </summary>
        ProjectLogBook = 16777216,
        /// <summary>
        /// This is 2^25.
        /// </summary>
        ProjectProductionPlan = 33554432,
        /// <summary>
        /// This is 2^32, the first bit past 32 bits. It would overflow int, so masks must stay long
        /// end to end.
        /// </summary>
        EconomicsProjectList = 4294967296,
        /// <summary>
        /// This is 2^26.
        /// </summary>
        ProjectStatisticsHoursStatistics = 67108864,
        /// <summary>
        /// This is 2^27.
        /// </summary>
        ProjectStatisticsResourceStatistics = 134217728,
        /// <summary>
        /// This is 2^28.
        /// </summary>
        ProjectStatisticsCostGroupStatistics = 268435456,
        /// <summary>
        /// This is 2^29.
        /// </summary>
        TimeRegGlobal = 536870912,
        /// <summary>
        /// This is 2^30.
        /// </summary>
        TimeRegOwnProjects = 1073741824,
        /// <summary>
        /// This is 2^31. As a long it is positive; it would be negative if narrowed to int.
        /// </summary>
        TimeRegReview = 2147483648,

        /// <summary>
        /// See time registrations of every project, not only the user's own.
        /// </summary>
        TimeRegistration_ReadChildren = TimeRegGlobal,

        //user administration
        ContactsContacts = 8589934592,

        /// <summary>
        /// This is 2^34. Bits 2^35 and 2^36 are not assigned here.
        /// </summary>
        ResourcesGlobal = 17179869184,
        /// <summary>
        /// This is 2^37.
        /// </summary>
        ResourcesProject = 137438953472,
        /// <summary>
        /// This is 2^56, the highest bit in use here.
        /// </summary>
        ResourcesImport = 72057594037927936,
        /// <summary>
        /// This is 2^38.
        /// </summary>
        MachinesMachines = 274877906944,
        /// <summary>
        /// This is 2^39.
        /// </summary>
        WorkersWorkers = 549755813888,
        /// <summary>
        /// This is 2^40.
        /// </summary>
        IncInvoicesIncInvoices = 1099511627776,
        /// <summary>
        /// This is 2^41. Bits 2^42 to 2^48 are not assigned here.
        /// </summary>
        IncInvoicesIncInvoicesImport = 2199023255552
    }

    /// <summary>
    /// Defines standard field types for rounding applied to.
    /// </summary>
    [DefaultValue(RoundingAppliedTo.None)]
    public enum RoundingAppliedTo : byte
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// Rounding applied to unit price.
        /// </summary>
        [Display(Name = nameof(Resources.RoundingAppliedTo_UNITPRICE), ResourceType = typeof(Resources))]
        UnitPrice = 1,

        /// <summary>
        /// Rounding applied to post price.
        /// </summary>
        [Display(Name = nameof(Resources.RoundingAppliedTo_POSTPRICE), ResourceType = typeof(Resources))]
        PostPrice = 2
    }

    /// <summary>
    /// The underlying type is int by default. There is no DefaultValue attribute, so an unset field
    /// is Unknown (0).
    /// </summary>
    public enum ServiceStatus
    {
        /// <summary>
        /// This is the zero value, so it is what an unassigned or default-initialised status reads
        /// as.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Keep these values fixed, because any persisted or transmitted status is compared by
        /// number.
        /// </summary>
        Active = 1,
        /// <summary>
        /// Keep this value fixed for the same reason as Active.
        /// </summary>
        Unavailable = 2,
        Available = Active,
        Disabled = Unavailable,
        Enabled = Active,
        Inaccessible = Unavailable,
        IsInstalled = Active,
        IsNotInstalled = Unknown,
        NA = Unknown,
        NotConfigured = Unknown,
        NotInstalled = Unknown,
        NotPresent = Unknown,
        NotSet = Unknown,
        Offline = Unavailable,
        Online = Active,
        Running = Active,
        Stopped = Unavailable
    }

    /// <summary>
    /// Defines standard field types for settings menu type.
    /// </summary>
    [DefaultValue(SettingsMenuType.None)]
    public enum SettingsMenuType
    {
        /// <summary>
        /// Values are explicit and have gaps, such as 2, 3, 10 and 14. A new menu must take a
        /// number not listed, not the next free slot by position.
        /// </summary>
        None = 0,
        /// <summary>
        /// Entries are grouped by menu. Their numeric order does not follow the order they are
        /// listed in.
        /// </summary>
        MeldeVanSettings = 1,
        /// <summary>
        /// Keep every value below stable, since menus are identified by number.
        /// </summary>
        MeldeVanSettingsDatabaseServer = 4,
        /// <summary>
        /// The value 5 follows 4; 2 and 3 are not used.
        /// </summary>
        MeldeVanSettingsWorkCode = 5,
        /// <summary>
        /// Company menus run 6 to 9.
        /// </summary>
        CompanySettings = 6,
        /// <summary>
        /// This is part of the company menu range 6 to 9.
        /// </summary>
        CompanySettingsContacts = 7,
        /// <summary>
        /// This is part of the company menu range 6 to 9.
        /// </summary>
        CompanySettingsLicenseInfo = 8,
        /// <summary>
        /// This is part of the company menu range 6 to 9.
        /// </summary>
        CompanySettingsRights = 9,
        /// <summary>
        /// Economy menus run 11 to 15, and 14 is skipped.
        /// </summary>
        EconomySettings = 11,
        /// <summary>
        /// This is part of the economy menu range 11 to 15.
        /// </summary>
        EconomySettingsCostgroups = 12,
        /// <summary>
        /// This is part of the economy menu range 11 to 15.
        /// </summary>
        EconomySettingsFeecodes = 13,
        /// <summary>
        /// This is part of the economy menu range 11 to 15.
        /// </summary>
        EconomySettingsTimeregistration = 15,
        /// <summary>
        /// Project menus use 16, 18 and 19, and 17 is skipped.
        /// </summary>
        ProjectSettings = 16,
        /// <summary>
        /// This is part of the project menu values 16, 18 and 19.
        /// </summary>
        ProjectSettingsAccompanyLetters = 18,
        /// <summary>
        /// This is part of the project menu values 16, 18 and 19.
        /// </summary>
        ProjectSettingsRisks = 19,
        /// <summary>
        /// This belongs to the MeldeVan group, but its value is 20, after the project menus.
        /// </summary>
        MeldeVanSettingsGlobalSettings = 20,
        /// <summary>
        /// The member name is spelled as shown. Renaming it changes ToString and nameof output.
        /// </summary>
        MeldeVanSettingsUserDefiendFields = 25,
        /// <summary>
        /// Values 21 to 24 and 26 are not used.
        /// </summary>
        PersonalInformation = 27,
        /// <summary>
        /// This comes after PersonalInformation (27).
        /// </summary>
        Organization = 28,
        /// <summary>
        /// Value 29 is not used.
        /// </summary>
        PriceRequest = 30,
        /// <summary>
        /// The remaining values run in sequence from here up to 36.
        /// </summary>
        DocumentTemplates = 31,
        /// <summary>
        /// This is a project-scoped menu, but its value follows the general menus.
        /// </summary>
        ProjectSmallProject = 32,
        /// <summary>
        /// This continues the sequence up to 36.
        /// </summary>
        Diagnostics = 33,
        /// <summary>
        /// This continues the sequence up to 36.
        /// </summary>
        Help = 34,
        /// <summary>
        /// Although the name suggests a project feature, this menu is treated as a global setting.
        /// </summary>
        SimpleAddition = 35, //works as global setting
        /// <summary>
        /// This is the highest value in use, so a new menu can start at 37.
        /// </summary>
        SqlQuery = 36,
        AccompanyLetter = ProjectSettingsAccompanyLetters,
        ActiveDirectory = Organization,
        AdditionSetting = SimpleAddition,
        Company = CompanySettings,
        Contact = CompanySettingsContacts,
        CostGroup = EconomySettingsCostgroups,
        Database = MeldeVanSettingsDatabaseServer,
        FeeCode = EconomySettingsFeecodes,
        Fees = EconomySettings,
        Field = MeldeVanSettingsWorkCode,
        GdprPersonalData = PersonalInformation,
        GlobalSettings = MeldeVanSettings,
        LicenseView = CompanySettingsLicenseInfo,
        PriceRequestSetting = PriceRequest,
        Risk = ProjectSettingsRisks,
        SettingsMeldeVan = MeldeVanSettingsGlobalSettings,
        SetupSmallWork = ProjectSmallProject,
        TimeRegistration = EconomySettingsTimeregistration,
        UserDefinedFields = MeldeVanSettingsUserDefiendFields,
        UserRights = CompanySettingsRights
    }

    /// <summary>
    /// Defines standard field types for statistic show mode.
    /// </summary>
    [DefaultValue(StatisticShowMode.All)]
    public enum StatisticShowMode : byte
    {
        /// <summary>
        /// This is the default and the zero value, so an unset mode shows all.
        /// </summary>
        All = 0,

        /// <summary>
        /// Keep the explicit values stable when adding modes.
        /// </summary>
        Own = 1,

        /// <summary>
        /// Keep the explicit values stable when adding modes.
        /// </summary>
        Sub = 2,
        Budget = Own,
        Customer = Sub,
        ResourceGroup = Own,
        ShowAll = All,
        ShowOwn = Own,
        ShowSub = Sub,
        Subcontractors = Sub,
        Tender = Sub,
        Timework = Own
    }

    /// <summary>
    /// Defines different resource to sync with
    /// </summary>
    [DefaultValue(SyncResource.Projects)]
    public enum SyncResource : byte
    {
        /// <summary>
        /// Sync the project domain as main, add contracts and its posts as secondary
        /// </summary>
        Projects,

        /// <summary>
        /// Sync the contract domain as main, add projects as secondary
        /// </summary>
        Contracts,

        /// <summary>
        /// Sync the contract posts domain as main, add contracts and project as secondary
        /// </summary>
        Posts,
    }

    /// <summary>
    /// Defines tenant's role is the project's contractor or contracting entity
    /// </summary>
    [DefaultValue(TenantRoleInProject.None)]
    public enum TenantRoleInProject : byte
    {
        /// <summary>
        /// Invalid tenant's role in the project
        /// </summary>
        None,

        /// <summary>
        /// Tenant is contracting entity in the project
        /// </summary>
        ContractingEntity,

        /// <summary>
        /// Tenant is contractor in the project
        /// </summary>
        Contractor
    }

    /// <summary>
    /// Defines tender status types.
    /// </summary>
    [DefaultValue(TenderStatus.None)]
    public enum TenderStatus : byte
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// Tender status canceled
        /// </summary>
        [Display(Name = nameof(Resources.TenderStatus_CANCELED), ResourceType = typeof(Resources))]
        Canceled = 1,

        /// <summary>
        /// Tender status ordered
        /// </summary>
        [Display(Name = nameof(Resources.TenderStatus_ORDERED), ResourceType = typeof(Resources))]
        Ordered = 2,

        /// <summary>
        /// Tender status agreement
        /// </summary>
        [Display(Name = nameof(Resources.TenderStatus_AGREEMENT), ResourceType = typeof(Resources))]
        Agreement = 3,

        /// <summary>
        /// Tender status supplier
        /// </summary>
        [Display(Name = nameof(Resources.TenderStatus_SUPPLIER), ResourceType = typeof(Resources))]
        Supplier = 4,

        /// <summary>
        /// Tender status offers
        /// </summary>
        [Display(Name = nameof(Resources.TenderStatus_OFFERS), ResourceType = typeof(Resources))]
        Offers = 5,

        /// <summary>
        /// Tender status to budget
        /// </summary>
        [Display(Name = nameof(Resources.TenderStatus_TOBUDGET), ResourceType = typeof(Resources))]
        ToBudget = 6,

        /// <summary>
        /// Tender status preparation
        /// </summary>
        [Display(Name = nameof(Resources.TenderStatus_PREPARATION), ResourceType = typeof(Resources))]
        Preparation = 7,

        /// <summary>
        /// Tender status sent
        /// </summary>
        [Display(Name = nameof(Resources.TenderStatus_SENT), ResourceType = typeof(Resources))]
        Sent = 8,
        Announced = Sent,
        Draft = Preparation,
        Rejected = Canceled,
        Winner = Ordered
    }

    /// <summary>
    /// Defines tender types.
    /// </summary>
    [DefaultValue(TenderType.None)]
    public enum TenderType : byte
    {
        /// <summary>
        /// Tender type none
        /// </summary>
        [Display(Name = nameof(Resources.TenderType_NONE), ResourceType = typeof(Resources))]
        None = 0,

        /// <summary>
        /// Tender type Post
        /// </summary>
        [Display(Name = nameof(Resources.TenderType_POST), ResourceType = typeof(Resources))]
        Post = 1,

        /// <summary>
        /// Tender type Resource
        /// </summary>
        [Display(Name = nameof(Resources.TenderType_RESOURCE), ResourceType = typeof(Resources))]
        Resource = 2,
        Available = 3,
        Contract = Post,
        DynamicPostList = Resource,
        Empty = None,
        FixedPrice = Post,
        Install = Post,
        Item = Resource,
        Manual = Post,
        Market = Resource,
        Standard = None,
        Subcontractor = 13,
        Tender = 14,
        Undefined = None
    }

    /// <summary>
    /// Defines standard field types for timewords export.
    /// </summary>
    [DefaultValue(TimeworkExport.None)]
    public enum TimeworkExport : byte
    {
        /// <summary>
        /// An empty choice for user to pick or no information yet.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// Export timeworks to Hult Lillevik.
        /// </summary>
        [Display(Name = nameof(Resources.TimeworkExport_HULT_LILLEVIK), ResourceType = typeof(Resources))]
        HultLillevik = 1,

        /// <summary>
        /// Export timeworks to Scenario Prof.
        /// </summary>
        [Display(Name = nameof(Resources.TimeworkExport_SCENARIO_PROF), ResourceType = typeof(Resources))]
        ScenarioProf = 2,

        /// <summary>
        /// Export timeworks to Telnotro.
        /// </summary>
        [Display(Name = nameof(Resources.TimeworkExport_TELNOTRO), ResourceType = typeof(Resources))]
        Telnotro = 3,

        /// <summary>
        /// Export timeworks to Uni Fakturering og lønn.
        /// </summary>
        [Display(Name = nameof(Resources.TimeworkExport_UNI), ResourceType = typeof(Resources))]
        Uni = 4,

        /// <summary>
        /// Export timeworks to Visma 4.01.
        /// </summary>
        [Display(Name = nameof(Resources.TimeworkExport_VISMA4), ResourceType = typeof(Resources))]
        Visma4 = 5,

        /// <summary>
        /// Export timeworks to Visma 5.
        /// </summary>
        [Display(Name = nameof(Resources.TimeworkExport_VISMA5), ResourceType = typeof(Resources))]
        Visma5 = 6
    }

    /// <summary>
    /// Members have implicit values: None is 0, Budget is 1, and so on up to Customer at 9.
    /// Inserting or reordering a member shifts every later value, so append new members only.
    /// </summary>
    public enum UserDefinedFieldType : byte
    {
        /// <summary>
        /// This is the zero value and the default when no type is set.
        /// </summary>
        None,
        /// <summary>
        /// This is 1.
        /// </summary>
        Budget,

        /// <summary>
        /// This is 2.
        /// </summary>
        Addition,

        /// <summary>
        /// This is 3.
        /// </summary>
        IncomingInvoice,

        /// <summary>
        /// This is 4.
        /// </summary>
        IncomingInvoiceItem,

        /// <summary>
        /// This is 5.
        /// </summary>
        Resource,

        /// <summary>
        /// This is 6.
        /// </summary>
        Tender,

        /// <summary>
        /// This is 7.
        /// </summary>
        Subcontractor,

        /// <summary>
        /// This is 8.
        /// </summary>
        Project,

        /// <summary>
        /// This is 9. It must stay last unless explicit values are added.
        /// </summary>
        Customer,
    Cost = Budget,
    CustomerInvoice = 12,
    VendorInvoice = IncomingInvoice
    }

    /// <summary>
    ///  Defines vat rates.
    /// </summary>
    [DefaultValue(VatRate.None)]
    public enum VatRate : byte
    {
        /// <summary>
        /// The empty description gives None a blank label. None is 0 and is distinct from Tax0 (1),
        /// which means an explicit 0% rate.
        /// </summary>
        [Display(Description = "")]
        None = 0,

        /// <summary>
        /// Vat rate tax 0%.
        /// </summary>
        [Display(Name = nameof(Resources.VATRate_TAX0), ResourceType = typeof(Resources))]
        Tax0 = 1,

        /// <summary>
        /// Vat rate tax 25%.
        /// </summary>
        [Display(Name = nameof(Resources.VATRate_TAX25), ResourceType = typeof(Resources))]
        Tax25 = 2,
        NoVat = Tax0,
        Undefined = None
    }

    /// <summary>
    /// Defines standard field types for work unit.
    /// </summary>
    [DefaultValue(WorkUnitType.None)]
    public enum WorkUnitType : byte
    {
        /// <summary>
        /// No work unit.
        /// </summary>
        [Display(Name = nameof(Resources.WorkUnitType_None), ResourceType = typeof(Resources))]
        None = 0,

        /// <summary>
        /// A work unit based on user.
        /// </summary>
        [Display(Name = nameof(Resources.WorkUnitType_Worker), ResourceType = typeof(Resources))]
        Worker = 1,

        /// <summary>
        /// A work unit based on machine.
        /// </summary>
        [Display(Name = nameof(Resources.WorkUnitType_Machine), ResourceType = typeof(Resources))]
        Machine = 2
    }
}
