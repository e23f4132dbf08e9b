/*
 * Declares property contracts for project data: budget chapters, budget posts, calculations,
 * calculation groups, additions, accompany letters, incoming and outgoing invoices and invoicing
 * plans, plus the shared entity contract and a customer-link contract. Nothing here holds logic or
 * state; classes that implement these interfaces decide how values are stored and computed. Most
 * contracts named Readonly expose only getters, but IReadonlyCalculation, IReadonlyIncomingInvoice
 * and most of IReadonlyCalculationGroup also declare setters, so an implementer must accept writes
 * there. Enum-typed members such as RoundingAppliedTo come from the imported Enums namespace.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    /// <summary>
    /// Common readonly interface that returns all BudgetChapter entity props
    /// </summary>
    public interface IBudgetChapter
    {
        /// <summary>
        /// Foreign key to BudgetChapter post nr
        /// </summary>
        Guid? PostnrChapterId { get; set; }

        /// <summary>
        /// Chapter sequence nr
        /// </summary>
        string SequenceNr1 { get; set; }

        /// <summary>
        /// Chapter post nr
        /// </summary>
        string PostNr { get; set; }

        /// <summary>
        /// Full path (e.g. "03/05/01")
        /// </summary>
        string LevelChapterPath { get; set; }

        /// <summary>
        /// Chapter name
        /// </summary>
        string LevelChapterName { get; set; }

        /// <summary>
        /// Number of the chapter nested level
        /// </summary>
        int LevelChapterNr { get; set; }
    }

    /// <summary>
    /// Common readonly interface that returns all Budget entity props + relevant navigation props
    /// </summary>
    public interface IBudgetComparable : ISequenceNrComparable
    {
        /// <summary>
        /// These three getters are added to whatever IBudgetComparable inherits from
        /// ISequenceNrComparable; AdditionId is nullable, so a budget post with no addition is
        /// representable.
        /// </summary>
        Guid? AdditionId { get; }
        string PostNr { get; }
        string ChapterPath { get; }
    }

    /// <summary>
    /// Common readonly interface that returns all Calculation entity props
    /// </summary>
    public interface ICalculationComparable
    {
        /// <summary>
        /// Every member here has a setter, so code holding only this interface can change a
        /// calculation's identity, budget link and ordering values.
        /// </summary>
        Guid Id { get; set; }
        Guid BudgetId { get; set; }
        Guid? ParentId { get; set; }
        DateTime Created { get; set; }
        /// <summary>
        /// Both an integer SequenceNr and a decimal Sequence must be supplied; this interface does
        /// not define how the two relate.
        /// </summary>
        int SequenceNr { get; set; }
        decimal Sequence { get; set; }
    }

    /// <summary>
    /// Common readonly interface that returns core props relevant for PostRequest+Post+Addition+Simple addition
    /// </summary>
    public interface IContactInfo
    {
        /// <summary>
        /// Id is get-only while the four link ids are settable, so callers can reassign customer
        /// and contact person links through this interface but not the identity; each link may be
        /// null.
        /// </summary>
        Guid Id { get; }

        Guid? CustomerId { get; set; }
        Guid? InvoiceCheckCustomerId { get; set; }
        Guid? CustomerContactPersonId { get; set; }
        Guid? InvoiceCheckCustomerContactPersonId { get; set; }
    }

    /// <summary>
    /// Common readonly interface that returns all Entity props relevant for individual DB entities
    /// </summary>
    public interface IEntity
    {
        /// <summary>
        /// The explicit public modifier on interface members is the default accessibility anyway;
        /// all five members are read-write.
        /// </summary>
        public Guid Id { get; set; }

        public DateTime Created { get; set; }

        public DateTime Modified { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// The byte array is exposed as is; this contract sets no length and no rule for null.
        /// </summary>
        public byte[] RowVersion
        {
            get; set;
        }
    }

    /// <summary>
    /// All members are get-only; ProjectId is nullable, so a letter without a project can be
    /// represented, and the two letter texts are separate strings.
    /// </summary>
    public interface IReadonlyAccompanyLetter
    {
        Guid Id { get; }
        string Letter1 { get; }
        string Letter2 { get; }
        Guid? ProjectId { get; }
        DateTime Modified { get; }
        DateTime Created { get; }
        bool IsDeleted { get; }
    }

    /// <summary>
    /// Common readonly interface that returns core Addition entity props
    /// </summary>
    public interface IReadonlyAddition
    {
        Guid Id { get; }
        /// <summary>
        /// AdditionType and AdditionStatus are enum-typed, so they hold a closed set of named
        /// values rather than free text.
        /// </summary>
        AdditionType AdditionType { get; }
        AdditionStatus AdditionStatus { get; }
        int SequenceNr { get; }
        DateTime? WarningDate { get; }
        DateTime Created { get; }
        Guid ProjectId { get; }
        DateTime Modified { get; }
        Guid? WorkerId { get; }
        bool IsInSmartDok { get; }
        string Name { get; }

        //Project Professional fields
        Guid? ModifiedByUserId { get; }

        Guid? CreatedByUserId { get; }
        string Number { get; }
        bool ExportToSmartDok { get; }
        Guid? AdditionNsId { get; }
        Guid? AdditionRegularId { get; }
        string Reference { get; }
        string Notes { get; }
        string OfferActualPeriod { get; }
        Guid? DescriptionTextId { get; }
        Guid? ParentId { get; }

        // UNI TEAMLIGNING FIELDS
        Guid? AdditionGroupId { get; }

        DateTime? SourceCreated { get; }
        DateTime? SourceModified { get; }
        string SmartDokSubProjectNumber { get; }
        string JsonProperties { get; }
        bool IsWarned { get; }
        /// <summary>
        /// These four ids match IContactInfo by name and type but are get-only here; one class can
        /// implement both interfaces with a single public settable property for each.
        /// </summary>
        public Guid? CustomerId { get; }
        public Guid? InvoiceCheckCustomerId { get; }
        public Guid? CustomerContactPersonId { get; }
        public Guid? InvoiceCheckCustomerContactPersonId { get; }
        /// <summary>
        /// Addresses are carried as plain strings, not as ids pointing at other records.
        /// </summary>
        public string InvoiceAddress { get; }
        public string InvoiceCheckAddress { get; }

        // Simple Addition
        public AdditionSpec AdditionSpec { get;  }
        public Guid? AdditionSimpleId { get; }
    }

    /// <summary>
    /// Common readonly interface that returns core Budget entity props + navigation props relevant for overview
    /// </summary>
    public interface IReadonlyBudget
    {
        Guid Id { get; }
        string PostNr { get; }
        string PostId { get; }
        string WorkCode { get; }
        string WorkCodeDescription { get; }
        decimal Quantity { get; }
        decimal UnitCost { get; }
        decimal RoundingPrecision { get; }
        decimal PostCost { get; }
        decimal MarkupPercent { get; }
        /// <summary>
        /// VatRate is a decimal here, not the VatRate enum; the enum's codes (Tax0 = 1, Tax25 = 2)
        /// are not percentages, so a value of 2 would not mean 25 if the two were mixed up.
        /// </summary>
        decimal VatRate { get; }
        bool IsCompleted { get; }
        bool IsPriceLocked { get; }
        bool IsAlternative { get; }
        /// <summary>
        /// PostPrice sits alongside PostPriceUnrounded, RoundingPrecision and RoundingAppliedTo,
        /// whose enum values are None = 0, UnitPrice = 1 and PostPrice = 2; this contract only
        /// carries the values and does not compute them.
        /// </summary>
        decimal PostPrice { get; }
        decimal UnitPrice { get; }
        Guid? CostGroupId { get; }
        decimal FixedPostCost { get; }
        decimal FixedPostPrice { get; }
        bool IsInvoiced { get; }
        decimal VatAmount { get; }
        Guid ProjectId { get; }
        decimal PostPriceUnrounded { get; }
        bool CanBePriced { get; }
        Guid? DescriptionTextId { get; }
        Guid? ExternalNoteTextId { get; }
        Guid? AdditionId { get; }
        DateTime Modified { get; }
        DateTime Created { get; }
        bool IsMeasurementCompleted { get; }
        /// <summary>
        /// ExpiredRevNr and AddedRevNr are nullable ints, so a post may have neither, one or both
        /// revision numbers.
        /// </summary>
        int? ExpiredRevNr { get; }
        bool IsOptional { get; }
        string SequenceNr1 { get; }
        string SequenceNr2 { get; }
        Guid? PostnrChapterId { get; }
        int? AddedRevNr { get; }
        Guid? ParentId { get; }
        /// <summary>
        /// The DefaultValue attribute on RoundingAppliedTo names None, which is 0, the same value
        /// an unset enum field gets.
        /// </summary>
        RoundingAppliedTo RoundingAppliedTo { get; }
        string XmlProjectId { get; }
        string AlternativeId { get; }
        string UnitName { get; }
        Guid? CreatedByUserId { get; }
        string ChapterPath { get; }
        bool HasExternalNotes { get; }
        string SourceWorkCode { get; }
        string Standard { get; }
        decimal PrognosedQuantity { get; }
        decimal PrognosedPercent { get; }
        string Notes { get; }
        string JsonProperties { get; }
        bool IsCostLocked { get; }
        decimal Risk1Percent { get; }
        decimal Risk2Percent { get; }
        string PriceInfoQuantities { get; }
    }

    /// <summary>
    /// Common readonly interface that returns core Calculation entity props + navigation props relevant for overview
    /// </summary>
    public interface IReadonlyCalculation
    {
        /// <summary>
        /// Every member has both a getter and a setter, so implementations must allow writes
        /// despite the interface name.
        /// </summary>
        Guid Id { get; set; }
        Guid ResourceId { get; set; }
        string Formula { get; set; }
        decimal UnitQuantity { get; set; }
        decimal ResourceQuantity { get; set; }
        decimal PostCost { get; set; }
        Guid BudgetId { get; set; }
        decimal LossPercent { get; set; }
        decimal ResourceSelfCost { get; set; }
        decimal PostPrice { get; set; }
        decimal MarkupPercent { get; set; }
        decimal VatRate { get; set; }
        string Notes { get; set; }
        string ResourceName { get; set; }
        string ResourceShortName { get; set; }
        string ResourceNotes { get; set; }
        decimal PostPriceUnrounded { get; set; }
        decimal OriginalMarkupPercent { get; set; }
        DateTime Modified { get; set; }
        DateTime Created { get; set; }
        bool IsInvoiced { get; set; }
        string Formula2 { get; set; }
        Guid? CreatedByUserId { get; set; }
        /// <summary>
        /// ParentId and CalculationGroupId are nullable, so a calculation can exist with no parent
        /// and no group.
        /// </summary>
        Guid? ParentId { get; set; }
        string Frequency { get; set; }
        Guid? CalculationGroupId { get; set; }
        string UnitName { get; set; }
        int SequenceNr { get; set; }
    }

    /// <summary>
    /// IsPredefined is the only get-only member; the other six can be reassigned through this
    /// interface.
    /// </summary>
    public interface IReadonlyCalculationGroup
    {
        bool IsPredefined { get; }
        Guid? ParentId { get; set; }
        bool HasCalculations { get; set; }
        Guid Id { get; set; }
        string Name { get; set; }
        DateTime Created { get; set; }
        DateTime Modified { get; set; }
    }

    /// <summary>
    /// Common readonly interface that returns core IncomingInvoice entity props
    /// </summary>
    public interface IReadonlyIncomingInvoice
    {
        /// <summary>
        /// All members are settable; the three invoice dates are nullable while Amount is a
        /// non-nullable decimal, so a missing amount cannot be told apart from zero.
        /// </summary>
        Guid Id { get; set; }

        Guid? CustomerId { get; set; }
        string CustomerName { get; set; }
        string OrderNr { get; set; }
        string InvoiceNr { get; set; }
        DateTime? InvoiceDate { get; set; }
        DateTime? InvoiceArrived { get; set; }
        DateTime? InvoiceDeadline { get; set; }
        decimal Amount { get; set; }
        string ImportId { get; set; }
        string Reviewer { get; set; }
        DateTime Modified { get; set; }
        DateTime Created { get; set; }
        bool IsDeleted { get; set; }
        string JsonProperties { get; set; }
        string VoucherNr { get; set; }
    }

    /// <summary>
    /// Common readonly interface that returns core InvoicingPlan entity props
    /// </summary>
    public interface IReadonlyInvoicingPlan
    {
        /// <summary>
        /// Every member is get-only, so nothing in this contract lets a caller change a plan entry.
        /// </summary>
        Guid Id { get;  }
        Guid ProjectId { get;  }
        int SequenceNr { get;  }
        bool IsClosing { get;  }
        int Period { get;  }
        decimal PeriodAmount { get;  }
        bool IsDeleted { get;  }
        DateTime Created { get;  }
        DateTime Modified { get;  }
        string ExternalNotes { get;  }
        string InternalNotes { get;  }
        bool IsFixed { get;  }
        decimal DepositPeriodAmount { get;  }
        decimal DepositTotalAmount { get;  }
        decimal AfterDepositTotalAmount { get;  }
        decimal InvoicedPercent { get;  }
        string TypeName { get;  }
        /// <summary>
        /// Date is nullable, so a plan entry need not carry a date.
        /// </summary>
        DateTime? Date { get;  }
        decimal VatAmount { get;  }
    }

    /// <summary>
    /// Common readonly interface that returns core OutgoingInvoice entity props
    /// </summary>
    public interface IReadonlyOutgoingInvoice
    {
        /// <summary>
        /// Every member is get-only; OutgoingInvoiceType is enum-typed.
        /// </summary>
        Guid Id { get; }
        int SequenceNr { get; }
        OutgoingInvoiceType OutgoingInvoiceType { get; }
        /// <summary>
        /// InvoiceDate and MeasurementsUntil are non-nullable DateTime values, unlike the nullable
        /// Date of IReadonlyInvoicingPlan, so implementers must always supply them.
        /// </summary>
        DateTime InvoiceDate { get; }
        string GeneralNotes { get; }
        string InvoiceNotes { get; }
        decimal DepositPercent { get; }
        decimal MaxDepositPercent { get; }
        decimal PrepaymentAmount { get; }
        int PrepaymentPeriods { get; }
        bool IsClosed { get; }
        DateTime Created { get; }
        decimal DepositPeriodPercent { get; }
        decimal BudgetPostPrice { get; }
        decimal Deposit { get; }
        decimal DepositPreviousAmount { get; }
        decimal DepositPeriodAmount { get; }
        decimal TotalAmount { get; }
        decimal PreviousAmount { get; }
        decimal PeriodAmount { get; }
        decimal DepositAmount { get; }
        decimal PrepaymentPeriodAmount { get; }
        decimal PrepaymentTotalAmount { get; }
        Guid ProjectId { get; }
        DateTime Modified { get; }
        bool IsDeleted { get; }
        string InvoiceNr { get; }
        DateTime MeasurementsUntil { get; }
        /// <summary>
        /// CustomerFromAddition is a plain flag; this contract has no customer id of its own.
        /// </summary>
        bool CustomerFromAddition { get; }
    }
}
