-- The base schema of a new database: every table, column, key and index the Data context (031) maps, as EF Core's
-- create script for SQL Server writes it, with nonclustered primary keys (as M20191121101211 makes them), no cascading
-- deletes, and the defaults the migrations give: Created/Modified the UTC time, flags and numbers 0.
CREATE TABLE [AdditionSimple] (
    [Id] uniqueidentifier NOT NULL,
    [Letter1] nvarchar(max) NULL,
    [Letter2] nvarchar(max) NULL,
    [DeliveryTerm] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_AdditionSimple] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [AdministrativeArea] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL,
    CONSTRAINT [PK_AdministrativeArea] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [BudgetSpreadsheetMapping] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [TemplateName] nvarchar(max) NULL,
    [Map] nvarchar(max) NULL,
    CONSTRAINT [PK_BudgetSpreadsheetMapping] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [CalculationGroup] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [IsPredefined] bit NOT NULL DEFAULT 0,
    [ParentId] uniqueidentifier NULL,
    [Name] nvarchar(max) NULL,
    CONSTRAINT [PK_CalculationGroup] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Constructions] (
    [Id] uniqueidentifier NOT NULL,
    [Project_Id] uniqueidentifier NOT NULL,
    [Day] datetime2 NULL,
    [Hours] decimal(18,2) NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_Constructions] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Constructions_Resource_Side] (
    [Id] uniqueidentifier NOT NULL,
    [Construction_Id] uniqueidentifier NOT NULL,
    [Resource_Id] uniqueidentifier NOT NULL,
    [Resource_Type] tinyint NOT NULL DEFAULT 0,
    [CostGroup_Id] uniqueidentifier NULL,
    [SideProduced] decimal(18,2) NOT NULL DEFAULT 0,
    [SideTimework] decimal(18,2) NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_Constructions_Resource_Side] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Constructions_Resource_XXL] (
    [Id] uniqueidentifier NOT NULL,
    [Construction_Id] uniqueidentifier NOT NULL,
    [Resource_Id] uniqueidentifier NOT NULL,
    [Resource_Type] tinyint NOT NULL DEFAULT 0,
    [CostGroup_Id] uniqueidentifier NULL,
    [XXL] decimal(18,2) NOT NULL DEFAULT 0,
    [XXLProduced] decimal(18,2) NOT NULL DEFAULT 0,
    [XXLMeasurement] decimal(18,2) NOT NULL DEFAULT 0,
    [XXLTimework] decimal(18,2) NOT NULL DEFAULT 0,
    [XXLNotZero] decimal(18,2) NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_Constructions_Resource_XXL] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ContractStandard] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    CONSTRAINT [PK_ContractStandard] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [CostForQuantityType] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    CONSTRAINT [PK_CostForQuantityType] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [CostGroup] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ProjectId] uniqueidentifier NULL,
    [Code] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [IsActive] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_CostGroup] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Currency] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [CurrencyCode] nvarchar(max) NULL,
    CONSTRAINT [PK_Currency] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Customer] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [IsActive] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [CustomerSpecialityId] uniqueidentifier NULL,
    [Name] nvarchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [Zip] nvarchar(max) NULL,
    [Place] nvarchar(max) NULL,
    [Phone] nvarchar(max) NULL,
    [Email] nvarchar(max) NULL,
    [VismaCustomerNumber] int NULL,
    [RegistryNumber] nvarchar(max) NULL,
    [ResourceGroupId] uniqueidentifier NULL,
    [Address2] nvarchar(max) NULL,
    [Address3] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL,
    [Fax] nvarchar(max) NULL,
    [Url] nvarchar(max) NULL,
    [VisitAddress] nvarchar(max) NULL,
    [VisitAddress2] nvarchar(max) NULL,
    [VisitAddress3] nvarchar(max) NULL,
    [VisitZip] nvarchar(max) NULL,
    [VisitPlace] nvarchar(max) NULL,
    [VismaVendorNumber] int NULL,
    [CustomerCategoryId] uniqueidentifier NULL,
    [JsonProperties] nvarchar(max) NULL,
    CONSTRAINT [PK_Customer] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [CustomerCategory] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    CONSTRAINT [PK_CustomerCategory] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [CustomerContactsBySpeciality] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [CustomerId] uniqueidentifier NOT NULL,
    [CustomerSpecialityId] uniqueidentifier NULL,
    [AddressCategory] tinyint NOT NULL DEFAULT 0,
    [AddressSpecifier] nvarchar(max) NULL,
    [AddressData] nvarchar(max) NULL,
    CONSTRAINT [PK_CustomerContactsBySpeciality] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [CustomerSpeciality] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    CONSTRAINT [PK_CustomerSpeciality] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [DefaultProjectSettings] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [DepositPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [MaxDepositPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [MeasurementStatus] tinyint NOT NULL DEFAULT 0,
    [AdditionType] tinyint NOT NULL DEFAULT 0,
    [VatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [DescriptionFontName] nvarchar(max) NULL,
    [DescriptionFontSize] decimal(18,2) NOT NULL DEFAULT 0,
    [AdditionLetter1] nvarchar(max) NULL,
    [AdditionLetter2] nvarchar(max) NULL,
    [UseAdditionGroups] bit NOT NULL DEFAULT 0,
    [CalculateResources] bit NOT NULL DEFAULT 0,
    [UseRiskCovers] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_DefaultProjectSettings] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [DeliveryTerm] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    CONSTRAINT [PK_DeliveryTerm] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Document] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    [FileName] nvarchar(max) NULL,
    [FileType] nvarchar(max) NULL,
    [FileBody] varbinary(max) NULL,
    [FileSize] bigint NOT NULL DEFAULT 0,
    [Checksum] nvarchar(max) NULL,
    [Url] nvarchar(max) NULL,
    [KeyMetadata] nvarchar(max) NULL,
    [DeletedBy] nvarchar(max) NULL,
    [DeletedAt] datetimeoffset NULL,
    CONSTRAINT [PK_Document] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [DocumentTemplate] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Document] varbinary(max) NULL,
    [Name] nvarchar(max) NULL,
    [OutputFormat] tinyint NOT NULL DEFAULT 0,
    [Module] tinyint NOT NULL DEFAULT 0,
    CONSTRAINT [PK_DocumentTemplate] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [FeeCode] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [IsMachineFeeCode] bit NOT NULL DEFAULT 0,
    [Description] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL,
    [Unit] nvarchar(max) NULL,
    [Percent] decimal(18,2) NOT NULL DEFAULT 0,
    [ShowInTimeStat] bit NOT NULL DEFAULT 0,
    [AddSocialCost] bit NOT NULL DEFAULT 0,
    [FixedCost] decimal(18,2) NOT NULL DEFAULT 0,
    [AddFees] bit NOT NULL DEFAULT 0,
    [AddReviewer] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_FeeCode] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [InvoiceSpreadsheetMapping] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [TemplateName] nvarchar(max) NULL,
    [Map] nvarchar(max) NULL,
    [ImportMode] tinyint NOT NULL DEFAULT 0,
    CONSTRAINT [PK_InvoiceSpreadsheetMapping] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Picture] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    [ImageData] varbinary(max) NULL,
    [MimeType] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    CONSTRAINT [PK_Picture] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [PriceRequestSettings] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [EmailSignature2] nvarchar(max) NULL,
    [EmailSignature] nvarchar(max) NULL,
    [ReplyTo] nvarchar(max) NULL,
    CONSTRAINT [PK_PriceRequestSettings] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ProductionPlan] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [TaskDescription] nvarchar(max) NULL,
    [StartDate] datetime2 NULL,
    [DeadlineDate] datetime2 NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    CONSTRAINT [PK_ProductionPlan] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ProjectTender] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [CompanyName] nvarchar(max) NULL,
    [Amount] decimal(18,2) NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL,
    CONSTRAINT [PK_ProjectTender] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [RelationTimeUtilization] (
    [Id] uniqueidentifier NOT NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [ResourceType] tinyint NOT NULL DEFAULT 0,
    [Quantity] decimal(18,2) NOT NULL DEFAULT 0,
    [Ratio] decimal(18,2) NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_RelationTimeUtilization] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ReportLayout] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [CompactDescription] bit NOT NULL DEFAULT 0,
    [Type] int NOT NULL DEFAULT 0,
    [Mva] bit NOT NULL DEFAULT 0,
    [EmptyLine] bit NOT NULL DEFAULT 0,
    [ExternalNotes] bit NOT NULL DEFAULT 0,
    [InternalNotes] bit NOT NULL DEFAULT 0,
    [Name] nvarchar(max) NULL,
    [Title] nvarchar(max) NULL,
    [ColUnit] bit NOT NULL DEFAULT 0,
    [ColQuantity] bit NOT NULL DEFAULT 0,
    [ColUnitPrice] bit NOT NULL DEFAULT 0,
    [ColPostPrice] bit NOT NULL DEFAULT 0,
    [ColPostPriceMva] bit NOT NULL DEFAULT 0,
    [Subquantities] bit NOT NULL DEFAULT 0,
    [Totals] bit NOT NULL DEFAULT 0,
    [SmallProject] bit NOT NULL DEFAULT 0,
    [AccompanyLetter] bit NOT NULL DEFAULT 0,
    [OptionalTotals] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_ReportLayout] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ReportText] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ReportLayoutId] uniqueidentifier NOT NULL,
    [Text] nvarchar(max) NULL,
    [ProjectId] uniqueidentifier NULL,
    CONSTRAINT [PK_ReportText] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Resource_Addition] (
    [Id] uniqueidentifier NOT NULL,
    [Addition_Id] uniqueidentifier NOT NULL,
    [Project_Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_Resource_Addition] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ResourceAdditionExtension] (
    [Id] uniqueidentifier NOT NULL,
    [StartDate] datetime2 NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_ResourceAdditionExtension] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ResourceBank] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [IsReal] bit NOT NULL DEFAULT 0,
    [Name] nvarchar(max) NULL,
    [IsDefault] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_ResourceBank] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ResourceGroup] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [IsActive] bit NOT NULL DEFAULT 0,
    [IsFavorite] bit NOT NULL DEFAULT 0,
    [Name] nvarchar(max) NULL,
    [DefaultMarkupPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [ResourceType] tinyint NOT NULL DEFAULT 0,
    [IsFromPriceRequest] bit NOT NULL DEFAULT 0,
    [ProductionCode] nvarchar(max) NULL,
    CONSTRAINT [PK_ResourceGroup] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ResourceOffer] (
    [Id] uniqueidentifier NOT NULL,
    [OfferId] uniqueidentifier NOT NULL,
    [IsSummary] bit NOT NULL DEFAULT 0,
    [UnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_ResourceOffer] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Risk] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [PostNr] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [UnitName] nvarchar(max) NULL,
    [IsActive] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_Risk] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Role] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [ApplyToAllUsers] bit NOT NULL DEFAULT 0,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ReadRight] bigint NOT NULL DEFAULT 0,
    [WriteRight] bigint NOT NULL DEFAULT 0,
    [IsProjectRole] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_Role] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ServiceBusInfo] (
    [Id] uniqueidentifier NOT NULL,
    [DatabaseId] uniqueidentifier NOT NULL,
    [VismaHeartbeat] datetime2 NULL,
    [SmartDokHeartbeat] datetime2 NULL,
    [DitioHeartbeat] datetime2 NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [DbVersionMismatch] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_ServiceBusInfo] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Standard] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Type] nvarchar(max) NULL,
    [Revision] int NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Installed] bit NOT NULL DEFAULT 0,
    [Version] tinyint NOT NULL DEFAULT 0,
    CONSTRAINT [PK_Standard] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Tenant] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [OrganizationId] uniqueidentifier NULL,
    CONSTRAINT [PK_Tenant] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [TenderSpecification] (
    [Id] uniqueidentifier NOT NULL,
    [SpecificationRevisionId] uniqueidentifier NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_TenderSpecification] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Text] (
    [Id] uniqueidentifier NOT NULL,
    [Rtf] nvarchar(max) NULL,
    [Plain] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Html] nvarchar(max) NULL,
    [Culture] nvarchar(max) NULL,
    CONSTRAINT [PK_Text] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [TrashedPost] (
    [Id] uniqueidentifier NOT NULL,
    [GeminiConnectedProjectId] uniqueidentifier NOT NULL,
    [GeminiConnectedContractId] uniqueidentifier NOT NULL,
    [GeminiConnectedPostId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [Conflict] nvarchar(max) NULL,
    CONSTRAINT [PK_TrashedPost] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [User] (
    [Id] uniqueidentifier NOT NULL,
    [Username] nvarchar(max) NULL,
    [Password] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [IsWorkCodePermitted] bit NOT NULL DEFAULT 0,
    [FullName] nvarchar(max) NULL,
    [IsActive] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [TenantId] uniqueidentifier NULL,
    [ContactInfo] nvarchar(max) NULL,
    CONSTRAINT [PK_User] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [UserDefinedField] (
    [Id] uniqueidentifier NOT NULL,
    [JsonSchema] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [Type] tinyint NOT NULL DEFAULT 0,
    CONSTRAINT [PK_UserDefinedField] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [VismaExportInvoice] (
    [Id] uniqueidentifier NOT NULL,
    [InvoiceDate] datetime2 NOT NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [InvoiceType] nvarchar(max) NULL,
    [CustomerName] nvarchar(max) NULL,
    [CustomerOrgNr] nvarchar(max) NULL,
    [CustomerCode] nvarchar(max) NULL,
    [ProjectNr] nvarchar(max) NULL,
    [ProjectName] nvarchar(max) NULL,
    [PeriodSum] decimal(18,2) NOT NULL DEFAULT 0,
    [PeriodDeposit] decimal(18,2) NOT NULL DEFAULT 0,
    [InvoiceSum] decimal(18,2) NOT NULL DEFAULT 0,
    [Addition] nvarchar(max) NULL,
    [InvoiceFile] varbinary(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_VismaExportInvoice] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [ZipCode] (
    [Id] uniqueidentifier NOT NULL,
    [Zip] nvarchar(max) NULL,
    [Place] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_ZipCode] PRIMARY KEY NONCLUSTERED ([Id])
);
GO

CREATE TABLE [Company] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Name] nvarchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [Zip] nvarchar(max) NULL,
    [Place] nvarchar(max) NULL,
    [Phone] nvarchar(max) NULL,
    [Email] nvarchar(max) NULL,
    [Url] nvarchar(max) NULL,
    [Logo] varbinary(max) NULL,
    [RegistryNumber] nvarchar(max) NULL,
    [Footer] varbinary(max) NULL,
    [LogoAlignment] tinyint NOT NULL DEFAULT 0,
    [AdministrativeAreaId] uniqueidentifier NULL,
    [IndustrialSector] nvarchar(max) NULL,
    CONSTRAINT [PK_Company] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Company_AdministrativeArea_AdministrativeAreaId] FOREIGN KEY ([AdministrativeAreaId]) REFERENCES [AdministrativeArea] ([Id])
);
GO

CREATE TABLE [CustomerContactPerson] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [CustomerId] uniqueidentifier NOT NULL,
    [CustomerSpecialityId] uniqueidentifier NULL,
    [Firstname] nvarchar(max) NULL,
    [Lastname] nvarchar(max) NULL,
    [Email] nvarchar(max) NULL,
    [Phone] nvarchar(max) NULL,
    [Notes] nvarchar(max) NULL,
    [FullName] nvarchar(max) NULL,
    [Position] nvarchar(max) NULL,
    [Address] nvarchar(max) NULL,
    CONSTRAINT [PK_CustomerContactPerson] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_CustomerContactPerson_Customer_CustomerId] FOREIGN KEY ([CustomerId]) REFERENCES [Customer] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [IncomingInvoice] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [CustomerId] uniqueidentifier NULL,
    [CustomerName] nvarchar(max) NULL,
    [OrderNr] nvarchar(max) NULL,
    [InvoiceNr] nvarchar(max) NULL,
    [InvoiceDate] datetime2 NULL,
    [InvoiceArrived] datetime2 NULL,
    [InvoiceDeadline] datetime2 NULL,
    [Amount] decimal(18,2) NOT NULL DEFAULT 0,
    [ImportId] nvarchar(max) NULL,
    [Reviewer] nvarchar(max) NULL,
    [JsonProperties] nvarchar(max) NULL,
    [VoucherNr] nvarchar(max) NULL,
    [VismaId] int NULL,
    [VismaProjectNumber] nvarchar(max) NULL,
    [VismaProjectName] nvarchar(max) NULL,
    CONSTRAINT [PK_IncomingInvoice] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_IncomingInvoice_Customer_CustomerId] FOREIGN KEY ([CustomerId]) REFERENCES [Customer] ([Id])
);
GO

CREATE TABLE [OutgoingInvoiceDocument] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [OutgoingInvoiceId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    [IsPrinted] bit NOT NULL DEFAULT 0,
    [SequenceNr] int NOT NULL DEFAULT 0,
    CONSTRAINT [PK_OutgoingInvoiceDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_OutgoingInvoiceDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [TimeRegistrationSettings] (
    [Id] uniqueidentifier NOT NULL,
    [DayStartTime] datetime2 NULL,
    [DayEndTime] datetime2 NULL,
    [DayWorkload] decimal(18,2) NOT NULL DEFAULT 0,
    [WorkerFeeCodeId] uniqueidentifier NULL,
    [MachineFeeCodeId] uniqueidentifier NULL,
    [RegularCost] decimal(18,2) NOT NULL DEFAULT 0,
    [SocialIrregularCost] decimal(18,2) NOT NULL DEFAULT 0,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_TimeRegistrationSettings] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_TimeRegistrationSettings_FeeCode_MachineFeeCodeId] FOREIGN KEY ([MachineFeeCodeId]) REFERENCES [FeeCode] ([Id]),
    CONSTRAINT [FK_TimeRegistrationSettings_FeeCode_WorkerFeeCodeId] FOREIGN KEY ([WorkerFeeCodeId]) REFERENCES [FeeCode] ([Id])
);
GO

CREATE TABLE [ResourceAddition] (
    [Id] uniqueidentifier NOT NULL,
    [ResourceId] uniqueidentifier NOT NULL,
    [Quantity] decimal(18,2) NOT NULL DEFAULT 0,
    [SnapshotId] uniqueidentifier NULL,
    [Status] tinyint NOT NULL DEFAULT 0,
    [ExtensionId] uniqueidentifier NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_ResourceAddition] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ResourceAddition_ResourceAdditionExtension_ExtensionId] FOREIGN KEY ([ExtensionId]) REFERENCES [ResourceAdditionExtension] ([Id])
);
GO

CREATE TABLE [ResourcePackage] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [ResourceBankId] uniqueidentifier NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_ResourcePackage] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ResourcePackage_ResourceBank_ResourceBankId] FOREIGN KEY ([ResourceBankId]) REFERENCES [ResourceBank] ([Id])
);
GO

CREATE TABLE [ResourceSpreadsheetMapping] (
    [Id] uniqueidentifier NOT NULL,
    [TemplateName] nvarchar(max) NULL,
    [Map] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [ResourceBankId] uniqueidentifier NULL,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_ResourceSpreadsheetMapping] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ResourceSpreadsheetMapping_ResourceBank_ResourceBankId] FOREIGN KEY ([ResourceBankId]) REFERENCES [ResourceBank] ([Id])
);
GO

CREATE TABLE [ResourceGroupBankRelation] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ResourceGroupId] uniqueidentifier NOT NULL,
    [ResourceBankId] uniqueidentifier NOT NULL,
    CONSTRAINT [PK_ResourceGroupBankRelation] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ResourceGroupBankRelation_ResourceBank_ResourceBankId] FOREIGN KEY ([ResourceBankId]) REFERENCES [ResourceBank] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_ResourceGroupBankRelation_ResourceGroup_ResourceGroupId] FOREIGN KEY ([ResourceGroupId]) REFERENCES [ResourceGroup] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [WorkCode] (
    [Id] uniqueidentifier NOT NULL,
    [Code] nvarchar(max) NULL,
    [Name] nvarchar(max) NULL,
    [StandardId] uniqueidentifier NOT NULL,
    [QuantityRule] nvarchar(max) NULL,
    [UnderText] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [UnitName] nvarchar(max) NULL,
    [RowVersion] rowversion NULL,
    [Path] nvarchar(max) NULL,
    [Variables] nvarchar(max) NULL,
    CONSTRAINT [PK_WorkCode] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_WorkCode_Standard_StandardId] FOREIGN KEY ([StandardId]) REFERENCES [Standard] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [AdditionNs] (
    [Id] uniqueidentifier NOT NULL,
    [ReasonTextId] uniqueidentifier NULL,
    [ProgressConsequenceTextId] uniqueidentifier NULL,
    [CompensationConsequenceTextId] uniqueidentifier NULL,
    [AdditionReason] tinyint NOT NULL DEFAULT 0,
    [AdditionPriceChange] tinyint NOT NULL DEFAULT 0,
    [AdditionCostSpecification] tinyint NOT NULL DEFAULT 0,
    [AdditionCostBasis] tinyint NOT NULL DEFAULT 0,
    [AnswerDeadlineDate] datetime2 NULL,
    [DeadlineDelayReason] nvarchar(max) NULL,
    [IsPriceChanged] bit NOT NULL DEFAULT 0,
    [IsDeadlineChanged] bit NOT NULL DEFAULT 0,
    [IsBasisCostChanged] bit NOT NULL DEFAULT 0,
    [IsCostChanged] bit NOT NULL DEFAULT 0,
    [IsUnitPriceChanged] bit NOT NULL DEFAULT 0,
    [IsUnknownChanged] bit NOT NULL DEFAULT 0,
    [AdditionalOrderNr] nvarchar(max) NULL,
    [AdditionalOrderDate] datetime2 NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_AdditionNs] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_AdditionNs_Text_CompensationConsequenceTextId] FOREIGN KEY ([CompensationConsequenceTextId]) REFERENCES [Text] ([Id]),
    CONSTRAINT [FK_AdditionNs_Text_ProgressConsequenceTextId] FOREIGN KEY ([ProgressConsequenceTextId]) REFERENCES [Text] ([Id]),
    CONSTRAINT [FK_AdditionNs_Text_ReasonTextId] FOREIGN KEY ([ReasonTextId]) REFERENCES [Text] ([Id])
);
GO

CREATE TABLE [AdditionRegular] (
    [Id] uniqueidentifier NOT NULL,
    [PriceType] tinyint NOT NULL DEFAULT 0,
    [ReasonTextId] uniqueidentifier NULL,
    [ConsequenceTextId] uniqueidentifier NULL,
    [Comments] nvarchar(max) NULL,
    [ContractStandardId] uniqueidentifier NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [UserModified] datetime2 NULL,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_AdditionRegular] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_AdditionRegular_ContractStandard_ContractStandardId] FOREIGN KEY ([ContractStandardId]) REFERENCES [ContractStandard] ([Id]),
    CONSTRAINT [FK_AdditionRegular_Text_ConsequenceTextId] FOREIGN KEY ([ConsequenceTextId]) REFERENCES [Text] ([Id]),
    CONSTRAINT [FK_AdditionRegular_Text_ReasonTextId] FOREIGN KEY ([ReasonTextId]) REFERENCES [Text] ([Id])
);
GO

CREATE TABLE [UserRole] (
    [Id] uniqueidentifier NOT NULL,
    [UserId] uniqueidentifier NOT NULL,
    [RoleId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_UserRole] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_UserRole_Role_RoleId] FOREIGN KEY ([RoleId]) REFERENCES [Role] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_UserRole_User_UserId] FOREIGN KEY ([UserId]) REFERENCES [User] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [Project] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [OfferNumber] nvarchar(max) NULL,
    [Name] nvarchar(max) NULL,
    [Number] nvarchar(max) NULL,
    [CustomerNumber] nvarchar(max) NULL,
    [ProjectStatus] tinyint NOT NULL DEFAULT 0,
    [IsPriceImported] bit NOT NULL DEFAULT 0,
    [IsBudgetLocked] bit NOT NULL DEFAULT 0,
    [InvoiceCheckCustomerContactPersonId] uniqueidentifier NULL,
    [InvoiceCheckCustomerId] uniqueidentifier NULL,
    [DepositPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [IsPriceFixed] bit NOT NULL DEFAULT 0,
    [CustomerContactPersonId] uniqueidentifier NULL,
    [CustomerId] uniqueidentifier NULL,
    [MaxDepositPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [EndDate] datetime2 NULL,
    [OfferActualDate] datetime2 NULL,
    [StartDate] datetime2 NULL,
    [IsTextRedigationAllowed] bit NOT NULL DEFAULT 0,
    [CurrencyCode] nvarchar(max) NULL,
    [DefaultVatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [IsInSmartDok] bit NOT NULL DEFAULT 0,
    [CreatedByUserId] uniqueidentifier NULL,
    [ContractType] tinyint NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [ProjectPriority] bit NOT NULL DEFAULT 0,
    [UseAdditionGroups] bit NOT NULL DEFAULT 0,
    [MeasurementStatus] tinyint NOT NULL DEFAULT 0,
    [MeasurementReportPath] nvarchar(max) NULL,
    [MeasurementReportLocation] tinyint NOT NULL DEFAULT 0,
    [MeasurementReportFileTemplate] tinyint NOT NULL DEFAULT 0,
    [TenantRoleInProject] tinyint NOT NULL DEFAULT 0,
    [SmartDokProjectId] int NULL,
    [ParentId] uniqueidentifier NULL,
    [GeoJsonBoundary] nvarchar(max) NULL,
    [GeminiConnectedProjectId] uniqueidentifier NULL,
    [GeminiConnectedProjectStatus] tinyint NOT NULL DEFAULT 0,
    [SmartDokProjectName] nvarchar(max) NULL,
    [OfferDeadline] datetime2 NULL,
    [JsonProperties] nvarchar(max) NULL,
    [DitioProjectId] nvarchar(max) NULL,
    [ProjectNumber] nvarchar(max) NULL,
    [GeminiConnectedContractId] uniqueidentifier NULL,
    [IsMaster] bit NOT NULL DEFAULT 0,
    [GeminiConnectedContractStatus] tinyint NOT NULL DEFAULT 0,
    [XmlProjectId] nvarchar(max) NULL,
    [DitioParentTaskId] nvarchar(max) NULL,
    [LastOpenedDate] datetime2 NULL,
    [ProjectLeaderName] nvarchar(max) NULL,
    [AdditionMeasurementReportPath] nvarchar(max) NULL,
    [SmallProjectNo] nvarchar(max) NULL,
    [Year] int NULL,
    [XmlDataFormat] tinyint NOT NULL DEFAULT 0,
    [RevisionId] uniqueidentifier NULL,
    [OurReference] nvarchar(max) NULL,
    [PriceLevelIndex] int NULL,
    [SubcontractorRisk] decimal(18,2) NULL,
    [SplitOnPostLevel] bit NOT NULL DEFAULT 0,
    [SplitOn1StChapterLevel] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_Project] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Project_CustomerContactPerson_CustomerContactPersonId] FOREIGN KEY ([CustomerContactPersonId]) REFERENCES [CustomerContactPerson] ([Id]),
    CONSTRAINT [FK_Project_CustomerContactPerson_InvoiceCheckCustomerContactPersonId] FOREIGN KEY ([InvoiceCheckCustomerContactPersonId]) REFERENCES [CustomerContactPerson] ([Id]),
    CONSTRAINT [FK_Project_Customer_CustomerId] FOREIGN KEY ([CustomerId]) REFERENCES [Customer] ([Id]),
    CONSTRAINT [FK_Project_Customer_InvoiceCheckCustomerId] FOREIGN KEY ([InvoiceCheckCustomerId]) REFERENCES [Customer] ([Id])
);
GO

CREATE TABLE [IncomingInvoiceDocument] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [IncomingInvoiceId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    CONSTRAINT [PK_IncomingInvoiceDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_IncomingInvoiceDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_IncomingInvoiceDocument_IncomingInvoice_IncomingInvoiceId] FOREIGN KEY ([IncomingInvoiceId]) REFERENCES [IncomingInvoice] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [WorkCodeDocument] (
    [Id] uniqueidentifier NOT NULL,
    [Document] varbinary(max) NULL,
    [WorkCodeId] uniqueidentifier NOT NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_WorkCodeDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_WorkCodeDocument_WorkCode_WorkCodeId] FOREIGN KEY ([WorkCodeId]) REFERENCES [WorkCode] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [AccompanyLetter] (
    [Id] uniqueidentifier NOT NULL,
    [Letter1] nvarchar(max) NULL,
    [Letter2] nvarchar(max) NULL,
    [ProjectId] uniqueidentifier NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_AccompanyLetter] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_AccompanyLetter_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id])
);
GO

CREATE TABLE [AdditionGroup] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_AdditionGroup] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_AdditionGroup_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [InvoicingPlan] (
    [Id] uniqueidentifier NOT NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [IsClosing] bit NOT NULL DEFAULT 0,
    [Period] int NOT NULL DEFAULT 0,
    [PeriodAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [ExternalNotes] nvarchar(max) NULL,
    [InternalNotes] nvarchar(max) NULL,
    [RowVersion] rowversion NULL,
    [IsFixed] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_InvoicingPlan] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_InvoicingPlan_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [LinkedProject] (
    [Id] uniqueidentifier NOT NULL,
    [MasterProjectId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [SubprojectId] uniqueidentifier NOT NULL,
    CONSTRAINT [PK_LinkedProject] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_LinkedProject_Project_MasterProjectId] FOREIGN KEY ([MasterProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_LinkedProject_Project_SubprojectId] FOREIGN KEY ([SubprojectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [Logbook] (
    [Id] uniqueidentifier NOT NULL,
    [Activities] nvarchar(max) NULL,
    [LogDate] datetime2 NOT NULL,
    [RainFall] nvarchar(max) NULL,
    [Snow1Cm] decimal(18,2) NOT NULL DEFAULT 0,
    [Snow2Cm] decimal(18,2) NOT NULL DEFAULT 0,
    [Temperature1] decimal(18,2) NOT NULL DEFAULT 0,
    [Temperature2] decimal(18,2) NOT NULL DEFAULT 0,
    [Temperature3] decimal(18,2) NOT NULL DEFAULT 0,
    [WeatherDescription] nvarchar(max) NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_Logbook] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Logbook_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [MeasurementObject] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [GeminiConnectedMeasurementItemId] uniqueidentifier NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_MeasurementObject] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_MeasurementObject_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [OutgoingInvoice] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [OutgoingInvoiceType] tinyint NOT NULL DEFAULT 0,
    [InvoiceDate] datetime2 NOT NULL,
    [GeneralNotes] nvarchar(max) NULL,
    [InvoiceNotes] nvarchar(max) NULL,
    [DepositPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [MaxDepositPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [PrepaymentAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [PrepaymentPeriods] int NOT NULL DEFAULT 0,
    [IsClosed] bit NOT NULL DEFAULT 0,
    [DepositPeriodPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [BudgetPostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [Deposit] decimal(18,2) NOT NULL DEFAULT 0,
    [DepositPreviousAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [DepositPeriodAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [TotalAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [PreviousAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [PeriodAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [DepositAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [PrepaymentPeriodAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [PrepaymentTotalAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL,
    [InvoiceNr] nvarchar(max) NULL,
    [MeasurementsUntil] datetime2 NOT NULL,
    [CustomerFromAddition] bit NOT NULL DEFAULT 0,
    [VismaExportDate] datetime2 NULL,
    [VatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [VismaInvoiceSum] decimal(18,2) NOT NULL DEFAULT 0,
    [BudgetPostPriceDifferFromPrev] bit NOT NULL DEFAULT 0,
    [TransferDate] datetime2 NULL,
    [Number] int NULL,
    [InvoicePeriod] datetime2 NULL,
    [OutgoingInvoiceStatus] tinyint NOT NULL DEFAULT 0,
    [IsAnnouncement] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_OutgoingInvoice] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_OutgoingInvoice_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [ProjectDocument] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    CONSTRAINT [PK_ProjectDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ProjectDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_ProjectDocument_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [ProjectRecentOpen] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [UserId] uniqueidentifier NOT NULL,
    [Pinned] bit NOT NULL DEFAULT 0,
    [Date] datetime2 NOT NULL,
    CONSTRAINT [PK_ProjectRecentOpen] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ProjectRecentOpen_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_ProjectRecentOpen_User_UserId] FOREIGN KEY ([UserId]) REFERENCES [User] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [SmallProject] (
    [Id] uniqueidentifier NOT NULL,
    [ProjectId] uniqueidentifier NULL,
    [HeaderText] nvarchar(max) NULL,
    [FooterText] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [ReportDate] datetime2 NULL,
    CONSTRAINT [PK_SmallProject] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_SmallProject_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id])
);
GO

CREATE TABLE [UserProject] (
    [Id] uniqueidentifier NOT NULL,
    [UserId] uniqueidentifier NOT NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [RoleId] uniqueidentifier NULL,
    CONSTRAINT [PK_UserProject] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_UserProject_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_UserProject_Role_RoleId] FOREIGN KEY ([RoleId]) REFERENCES [Role] ([Id]),
    CONSTRAINT [FK_UserProject_User_UserId] FOREIGN KEY ([UserId]) REFERENCES [User] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [AccompanyLetterDocument] (
    [Id] uniqueidentifier NOT NULL,
    [AccompanyLetterId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_AccompanyLetterDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_AccompanyLetterDocument_AccompanyLetter_AccompanyLetterId] FOREIGN KEY ([AccompanyLetterId]) REFERENCES [AccompanyLetter] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_AccompanyLetterDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [SmallProjectDocument] (
    [Id] uniqueidentifier NOT NULL,
    [SmallProjectId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_SmallProjectDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_SmallProjectDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_SmallProjectDocument_SmallProject_SmallProjectId] FOREIGN KEY ([SmallProjectId]) REFERENCES [SmallProject] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [Addition] (
    [Id] uniqueidentifier NOT NULL,
    [AdditionType] tinyint NOT NULL DEFAULT 0,
    [AdditionStatus] tinyint NOT NULL DEFAULT 0,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [WarningDate] datetime2 NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [ProjectId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [WorkerId] uniqueidentifier NULL,
    [IsInSmartDok] bit NOT NULL DEFAULT 0,
    [Name] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [ModifiedByUserId] uniqueidentifier NULL,
    [CreatedByUserId] uniqueidentifier NULL,
    [Number] nvarchar(max) NULL,
    [ExportToSmartDok] bit NOT NULL DEFAULT 0,
    [AdditionNsId] uniqueidentifier NULL,
    [AdditionRegularId] uniqueidentifier NULL,
    [Reference] nvarchar(max) NULL,
    [Notes] nvarchar(max) NULL,
    [OfferActualPeriod] nvarchar(max) NULL,
    [DescriptionTextId] uniqueidentifier NULL,
    [ParentId] uniqueidentifier NULL,
    [AdditionGroupId] uniqueidentifier NULL,
    [SourceCreated] datetime2 NULL,
    [SourceModified] datetime2 NULL,
    [RowVersion] rowversion NULL,
    [SmartDokSubProjectNumber] nvarchar(max) NULL,
    [JsonProperties] nvarchar(max) NULL,
    [IsWarned] bit NOT NULL DEFAULT 0,
    [CustomerId] uniqueidentifier NULL,
    [InvoiceCheckCustomerId] uniqueidentifier NULL,
    [CustomerContactPersonId] uniqueidentifier NULL,
    [InvoiceCheckCustomerContactPersonId] uniqueidentifier NULL,
    [InvoiceAddress] nvarchar(max) NULL,
    [InvoiceCheckAddress] nvarchar(max) NULL,
    [AdditionSpec] tinyint NOT NULL DEFAULT 0,
    [AdditionSimpleId] uniqueidentifier NULL,
    [GeminiConnectedContractId] uniqueidentifier NULL,
    [GeminiConnectedContractStatus] tinyint NOT NULL DEFAULT 0,
    [DitioTaskId] nvarchar(max) NULL,
    [ExportToDitio] bit NOT NULL DEFAULT 0,
    [SmartDokSubProjectId] int NULL,
    [ApprovedAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [ItemCount] int NOT NULL DEFAULT 0,
    CONSTRAINT [PK_Addition] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Addition_AdditionGroup_AdditionGroupId] FOREIGN KEY ([AdditionGroupId]) REFERENCES [AdditionGroup] ([Id]),
    CONSTRAINT [FK_Addition_AdditionNs_AdditionNsId] FOREIGN KEY ([AdditionNsId]) REFERENCES [AdditionNs] ([Id]),
    CONSTRAINT [FK_Addition_AdditionRegular_AdditionRegularId] FOREIGN KEY ([AdditionRegularId]) REFERENCES [AdditionRegular] ([Id]),
    CONSTRAINT [FK_Addition_AdditionSimple_AdditionSimpleId] FOREIGN KEY ([AdditionSimpleId]) REFERENCES [AdditionSimple] ([Id]),
    CONSTRAINT [FK_Addition_Addition_ParentId] FOREIGN KEY ([ParentId]) REFERENCES [Addition] ([Id]),
    CONSTRAINT [FK_Addition_CustomerContactPerson_CustomerContactPersonId] FOREIGN KEY ([CustomerContactPersonId]) REFERENCES [CustomerContactPerson] ([Id]),
    CONSTRAINT [FK_Addition_CustomerContactPerson_InvoiceCheckCustomerContactPersonId] FOREIGN KEY ([InvoiceCheckCustomerContactPersonId]) REFERENCES [CustomerContactPerson] ([Id]),
    CONSTRAINT [FK_Addition_Customer_CustomerId] FOREIGN KEY ([CustomerId]) REFERENCES [Customer] ([Id]),
    CONSTRAINT [FK_Addition_Customer_InvoiceCheckCustomerId] FOREIGN KEY ([InvoiceCheckCustomerId]) REFERENCES [Customer] ([Id]),
    CONSTRAINT [FK_Addition_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Addition_Text_DescriptionTextId] FOREIGN KEY ([DescriptionTextId]) REFERENCES [Text] ([Id])
);
GO

CREATE TABLE [AdditionDocument] (
    [Id] uniqueidentifier NOT NULL,
    [AdditionId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [IsPrinted] bit NOT NULL DEFAULT 0,
    [SequenceNr] int NOT NULL DEFAULT 0,
    CONSTRAINT [PK_AdditionDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_AdditionDocument_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_AdditionDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION
);
GO

-- Not mapped by the Data context: the addition and accompany-letter document deletes remove a document's rows here by the
-- document's id (BusinessPartnerDocumentId).
CREATE TABLE [BusinessPartnerDocument] (
    [Id] uniqueidentifier NOT NULL,
    [BusinessPartnerDocumentId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_BusinessPartnerDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_BusinessPartnerDocument_Document_BusinessPartnerDocumentId] FOREIGN KEY ([BusinessPartnerDocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [Budget] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [PostNr] nvarchar(max) NULL,
    [PostId] nvarchar(max) NULL,
    [WorkCode] nvarchar(max) NULL,
    [WorkCodeDescription] nvarchar(max) NULL,
    [Quantity] decimal(18,2) NOT NULL DEFAULT 0,
    [UnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [RoundingPrecision] decimal(18,2) NOT NULL DEFAULT 0,
    [PostCost] decimal(18,2) NOT NULL DEFAULT 0,
    [MarkupPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [VatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [IsCompleted] bit NOT NULL DEFAULT 0,
    [IsPriceLocked] bit NOT NULL DEFAULT 0,
    [IsAlternative] bit NOT NULL DEFAULT 0,
    [PostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [UnitPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [CostGroupId] uniqueidentifier NULL,
    [FixedPostCost] decimal(18,2) NOT NULL DEFAULT 0,
    [FixedPostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [IsInvoiced] bit NOT NULL DEFAULT 0,
    [VatAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL,
    [PostPriceUnrounded] decimal(18,2) NOT NULL DEFAULT 0,
    [CanBePriced] bit NOT NULL DEFAULT 0,
    [DescriptionTextId] uniqueidentifier NULL,
    [ExternalNoteTextId] uniqueidentifier NULL,
    [AdditionId] uniqueidentifier NULL,
    [IsMeasurementCompleted] bit NOT NULL DEFAULT 0,
    [ExpiredRevNr] int NULL,
    [IsOptional] bit NOT NULL DEFAULT 0,
    [SequenceNr1] nvarchar(max) NULL,
    [SequenceNr2] nvarchar(max) NULL,
    [PostnrChapterId] uniqueidentifier NULL,
    [AddedRevNr] int NULL,
    [ParentId] uniqueidentifier NULL,
    [RoundingAppliedTo] tinyint NOT NULL DEFAULT 0,
    [XmlProjectId] nvarchar(max) NULL,
    [AlternativeId] nvarchar(max) NULL,
    [UnitName] nvarchar(max) NULL,
    [CreatedByUserId] uniqueidentifier NULL,
    [ChapterPath] nvarchar(max) NULL,
    [HasExternalNotes] bit NOT NULL DEFAULT 0,
    [SourceWorkCode] nvarchar(max) NULL,
    [Standard] nvarchar(max) NULL,
    [PrognosedQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [PrognosedPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [JsonProperties] nvarchar(max) NULL,
    [IsCostLocked] bit NOT NULL DEFAULT 0,
    [Risk1Percent] decimal(18,2) NOT NULL DEFAULT 0,
    [Risk2Percent] decimal(18,2) NOT NULL DEFAULT 0,
    [PriceInfoQuantities] nvarchar(max) NULL,
    [HasCalculations] bit NOT NULL DEFAULT 0,
    [RiskId] uniqueidentifier NULL,
    [IsActive] bit NOT NULL DEFAULT 0,
    [NewTaskPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [PrevProjectId] uniqueidentifier NOT NULL,
    [PrevAdditionId] uniqueidentifier NULL,
    [HasMeasurementAfterClosing] bit NOT NULL DEFAULT 0,
    [MarkupAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [CostForQuantityTypeId] uniqueidentifier NULL,
    [InvestigationProvision] decimal(18,2) NOT NULL DEFAULT 0,
    [RiskProvision] decimal(18,2) NOT NULL DEFAULT 0,
    CONSTRAINT [PK_Budget] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Budget_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id]),
    CONSTRAINT [FK_Budget_CostForQuantityType_CostForQuantityTypeId] FOREIGN KEY ([CostForQuantityTypeId]) REFERENCES [CostForQuantityType] ([Id]),
    CONSTRAINT [FK_Budget_CostGroup_CostGroupId] FOREIGN KEY ([CostGroupId]) REFERENCES [CostGroup] ([Id]),
    CONSTRAINT [FK_Budget_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Budget_Text_DescriptionTextId] FOREIGN KEY ([DescriptionTextId]) REFERENCES [Text] ([Id]),
    CONSTRAINT [FK_Budget_Text_ExternalNoteTextId] FOREIGN KEY ([ExternalNoteTextId]) REFERENCES [Text] ([Id])
);
GO

CREATE TABLE [PostnrChapter] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Code] nvarchar(max) NULL,
    [Name] nvarchar(max) NULL,
    [XmlProjectId] nvarchar(max) NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [AdditionId] uniqueidentifier NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [Path] nvarchar(max) NULL,
    [AddedRevNr] int NULL,
    [PostnrType] tinyint NOT NULL DEFAULT 0,
    [IsPredefined] bit NOT NULL DEFAULT 0,
    [IsProject] bit NOT NULL DEFAULT 0,
    [PrevChapterId] uniqueidentifier NULL,
    CONSTRAINT [PK_PostnrChapter] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_PostnrChapter_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id])
);
GO

CREATE TABLE [PostNrSchema] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [AdditionId] uniqueidentifier NULL,
    [SchemaJson] nvarchar(max) NULL,
    CONSTRAINT [PK_PostNrSchema] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_PostNrSchema_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id])
);
GO

CREATE TABLE [Revision] (
    [Id] uniqueidentifier NOT NULL,
    [XmlProjectName] nvarchar(max) NULL,
    [RevisionNr] int NOT NULL DEFAULT 0,
    [TotalPosts] int NOT NULL DEFAULT 0,
    [RepeatedPosts] int NOT NULL DEFAULT 0,
    [ExpiredPosts] int NOT NULL DEFAULT 0,
    [NewPosts] int NOT NULL DEFAULT 0,
    [ChangedPosts] int NOT NULL DEFAULT 0,
    [XmlProjectId] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL,
    [AdditionId] uniqueidentifier NULL,
    [RowVersion] rowversion NULL,
    [XmlProgramVersion] nvarchar(max) NULL,
    [XmlProgramName] nvarchar(max) NULL,
    [XmlStandardVersion] int NOT NULL DEFAULT 0,
    [SenderName] nvarchar(max) NULL,
    [CompanyName] nvarchar(max) NULL,
    [XmlProjectType] tinyint NOT NULL DEFAULT 0,
    [Status] tinyint NOT NULL DEFAULT 0,
    [Description] nvarchar(max) NULL,
    CONSTRAINT [PK_Revision] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Revision_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id]),
    CONSTRAINT [FK_Revision_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [BudgetDescription] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [BudgetId] uniqueidentifier NOT NULL,
    [JsonWorkCodeText] nvarchar(max) NULL,
    [QuantityRule] nvarchar(max) NULL,
    CONSTRAINT [PK_BudgetDescription] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_BudgetDescription_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [BudgetNoteRecipient] (
    [Id] uniqueidentifier NOT NULL,
    [BudgetId] uniqueidentifier NOT NULL,
    [UserId] uniqueidentifier NULL,
    [NoteId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [IsRead] bit NOT NULL DEFAULT 0,
    [ToProjectLeader] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_BudgetNoteRecipient] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_BudgetNoteRecipient_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_BudgetNoteRecipient_User_UserId] FOREIGN KEY ([UserId]) REFERENCES [User] ([Id])
);
GO

CREATE TABLE [BudgetXml] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [BudgetId] uniqueidentifier NOT NULL,
    [WorkCodeType] nvarchar(max) NULL,
    [WorkCodeText] nvarchar(max) NULL,
    [WorkCodeTitle] nvarchar(max) NULL,
    [AdditionalCodeId] nvarchar(max) NULL,
    [AdditionalCodeType] nvarchar(max) NULL,
    [AdditionalCodeText] nvarchar(max) NULL,
    [Title] nvarchar(max) NULL,
    CONSTRAINT [PK_BudgetXml] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_BudgetXml_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [MeasurementItem] (
    [Id] uniqueidentifier NOT NULL,
    [MeasurementObjectId] uniqueidentifier NULL,
    [Quantity] decimal(18,2) NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [PreviousQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [DescriptionTextId] uniqueidentifier NULL,
    [SourceCreated] datetime2 NULL,
    [SourceModified] datetime2 NULL,
    [GeminiConnectedMeasurementId] uniqueidentifier NULL,
    [IsSourceDeleted] bit NOT NULL DEFAULT 0,
    [ParentId] uniqueidentifier NULL,
    [RowVersion] rowversion NULL,
    [InternalNotes] nvarchar(max) NULL,
    [GeoJsonLocation] nvarchar(max) NULL,
    [BudgetId] uniqueidentifier NOT NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [Date] datetime2 NULL,
    [MeasurementStatus] tinyint NOT NULL DEFAULT 0,
    [Formula] nvarchar(max) NULL,
    [OutgoingInvoiceId] uniqueidentifier NULL,
    [IsClosing] bit NOT NULL DEFAULT 0,
    [SequenceNr2] int NOT NULL DEFAULT 0,
    [GeminiConnectedRelatedMeasurementId] uniqueidentifier NULL,
    CONSTRAINT [PK_MeasurementItem] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_MeasurementItem_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_MeasurementItem_MeasurementItem_ParentId] FOREIGN KEY ([ParentId]) REFERENCES [MeasurementItem] ([Id]),
    CONSTRAINT [FK_MeasurementItem_MeasurementObject_MeasurementObjectId] FOREIGN KEY ([MeasurementObjectId]) REFERENCES [MeasurementObject] ([Id]),
    CONSTRAINT [FK_MeasurementItem_OutgoingInvoice_OutgoingInvoiceId] FOREIGN KEY ([OutgoingInvoiceId]) REFERENCES [OutgoingInvoice] ([Id]),
    CONSTRAINT [FK_MeasurementItem_Text_DescriptionTextId] FOREIGN KEY ([DescriptionTextId]) REFERENCES [Text] ([Id])
);
GO

CREATE TABLE [OutgoingInvoiceItem] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [OutgoingInvoiceId] uniqueidentifier NOT NULL,
    [PostNr] nvarchar(max) NULL,
    [BudgetId] uniqueidentifier NOT NULL,
    [BudgetDescription] nvarchar(max) NULL,
    [OriginalQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [OriginalUnitPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [OriginalPostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [OriginalVatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [MeasurementsQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [PeriodQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [PeriodPostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [PeriodPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [TotalQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [TotalPostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [TotalPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [PreviousQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [PreviousPostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [IsPrinted] bit NOT NULL DEFAULT 0,
    [UnitName] nvarchar(max) NULL,
    [AdditionInfo] nvarchar(max) NULL,
    [Completed] datetime2 NULL,
    [CompletedByUserId] uniqueidentifier NULL,
    [Quantity] decimal(18,2) NOT NULL DEFAULT 0,
    [AdditionId] uniqueidentifier NULL,
    CONSTRAINT [PK_OutgoingInvoiceItem] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_OutgoingInvoiceItem_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_OutgoingInvoiceItem_OutgoingInvoice_OutgoingInvoiceId] FOREIGN KEY ([OutgoingInvoiceId]) REFERENCES [OutgoingInvoice] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [ProductionPlanItem] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [BudgetId] uniqueidentifier NOT NULL,
    [OriginalTaskQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [ProductionPlanId] uniqueidentifier NOT NULL,
    [TaskPercent] decimal(18,2) NOT NULL DEFAULT 0,
    CONSTRAINT [PK_ProductionPlanItem] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ProductionPlanItem_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_ProductionPlanItem_ProductionPlan_ProductionPlanId] FOREIGN KEY ([ProductionPlanId]) REFERENCES [ProductionPlan] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [ProjectSyncInfo] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ProjectId] uniqueidentifier NOT NULL,
    [Resource] tinyint NOT NULL DEFAULT 0,
    [MasterProjectId] uniqueidentifier NULL,
    [AdditionId] uniqueidentifier NULL,
    [BudgetId] uniqueidentifier NULL,
    [RequestBody] nvarchar(max) NULL,
    [UploadModified] datetime2 NULL,
    [DownloadModified] datetime2 NULL,
    [Conflict] nvarchar(max) NULL,
    CONSTRAINT [PK_ProjectSyncInfo] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ProjectSyncInfo_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id]),
    CONSTRAINT [FK_ProjectSyncInfo_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]),
    CONSTRAINT [FK_ProjectSyncInfo_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [Resource] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ResourceGroupId] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [ShortName] nvarchar(max) NULL,
    [UnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [ResourceType] tinyint NOT NULL DEFAULT 0,
    [VatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [MarkupPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [LastUsedDate] datetime2 NULL,
    [Notes] nvarchar(max) NULL,
    [ProjectId] uniqueidentifier NULL,
    [CustomerId] uniqueidentifier NULL,
    [ParentId] uniqueidentifier NULL,
    [ModifiedByUserId] uniqueidentifier NULL,
    [CreatedByUserId] uniqueidentifier NULL,
    [IsActive] bit NOT NULL DEFAULT 0,
    [ArticleNr] nvarchar(max) NULL,
    [NobbNr] nvarchar(max) NULL,
    [ProductId] nvarchar(max) NULL,
    [JsonProperties] nvarchar(max) NULL,
    [UnitName] nvarchar(max) NULL,
    [UnitCostChangedDate] datetime2 NULL,
    [ProductionCode] nvarchar(max) NULL,
    [PriceRequest] nvarchar(max) NULL,
    [IsCalculated] bit NOT NULL DEFAULT 0,
    [IsFavorite] bit NOT NULL DEFAULT 0,
    [UnitCostChangedByUserId] uniqueidentifier NULL,
    [Description] nvarchar(max) NULL,
    [Number] nvarchar(max) NULL,
    [UnspecType] tinyint NOT NULL DEFAULT 0,
    [SignatureTextId] uniqueidentifier NULL,
    [IsCalculationResource] bit NOT NULL DEFAULT 0,
    [IsBankable] bit NOT NULL DEFAULT 0,
    [CostMethodCode] tinyint NOT NULL DEFAULT 0,
    [IsMarkupPercentInherited] bit NOT NULL DEFAULT 0,
    [GenCost] decimal(18,2) NOT NULL DEFAULT 0,
    [FreightRate] decimal(18,2) NOT NULL DEFAULT 0,
    [RelRisk] decimal(18,2) NOT NULL DEFAULT 0,
    [MeasureUnitId] uniqueidentifier NULL,
    [WholePackUnitView] nvarchar(max) NULL,
    [LastCalibrationDate] datetime2 NULL,
    [LastChangedDate] datetime2 NULL,
    [IsSummary] bit NOT NULL DEFAULT 0,
    [IsOnReceive] bit NOT NULL DEFAULT 0,
    [ExportByAsize] bit NOT NULL DEFAULT 0,
    [InCostCalculation] bit NOT NULL DEFAULT 0,
    [InVatTaxCalculation] bit NOT NULL DEFAULT 0,
    [VatTaxRate] decimal(18,2) NULL,
    [InCurrencyCalculation] bit NOT NULL DEFAULT 0,
    [InProfitCalculation] bit NOT NULL DEFAULT 0,
    [MinimalSaleQuantityView] decimal(18,2) NULL,
    [UnitPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [OriginalName] nvarchar(max) NULL,
    [BasicUnitId] uniqueidentifier NULL,
    CONSTRAINT [PK_Resource] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Resource_Customer_CustomerId] FOREIGN KEY ([CustomerId]) REFERENCES [Customer] ([Id]),
    CONSTRAINT [FK_Resource_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]),
    CONSTRAINT [FK_Resource_ResourceGroup_ResourceGroupId] FOREIGN KEY ([ResourceGroupId]) REFERENCES [ResourceGroup] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Resource_Resource_ParentId] FOREIGN KEY ([ParentId]) REFERENCES [Resource] ([Id])
);
GO

CREATE TABLE [RevisionXml] (
    [Id] uniqueidentifier NOT NULL,
    [Xml] varbinary(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [SchemaValidationErrors] nvarchar(max) NULL,
    CONSTRAINT [PK_RevisionXml] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_RevisionXml_Revision_Id] FOREIGN KEY ([Id]) REFERENCES [Revision] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [MeasurementItemDocument] (
    [Id] uniqueidentifier NOT NULL,
    [MeasurementItemId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [GeminiConnectedAttachmentId] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [Url] nvarchar(max) NULL,
    [RowVersion] rowversion NULL,
    [IsPrinted] bit NOT NULL DEFAULT 0,
    [SequenceNr] int NOT NULL DEFAULT 0,
    CONSTRAINT [PK_MeasurementItemDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_MeasurementItemDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_MeasurementItemDocument_MeasurementItem_MeasurementItemId] FOREIGN KEY ([MeasurementItemId]) REFERENCES [MeasurementItem] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [MeasurementItemPicture] (
    [Id] uniqueidentifier NOT NULL,
    [MeasurementItemId] uniqueidentifier NOT NULL,
    [PictureId] uniqueidentifier NOT NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Description] nvarchar(max) NULL,
    [GeminiConnectedAttachmentId] nvarchar(max) NULL,
    [Url] nvarchar(max) NULL,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_MeasurementItemPicture] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_MeasurementItemPicture_MeasurementItem_MeasurementItemId] FOREIGN KEY ([MeasurementItemId]) REFERENCES [MeasurementItem] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_MeasurementItemPicture_Picture_PictureId] FOREIGN KEY ([PictureId]) REFERENCES [Picture] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [Calculation] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [ResourceId] uniqueidentifier NOT NULL,
    [Formula] nvarchar(max) NULL,
    [UnitQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [ResourceQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [PostCost] decimal(18,2) NOT NULL DEFAULT 0,
    [BudgetId] uniqueidentifier NOT NULL,
    [LossPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [ResourceSelfCost] decimal(18,2) NOT NULL DEFAULT 0,
    [PostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [MarkupPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [VatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [ResourceName] nvarchar(max) NULL,
    [ResourceShortName] nvarchar(max) NULL,
    [ResourceNotes] nvarchar(max) NULL,
    [PostPriceUnrounded] decimal(18,2) NOT NULL DEFAULT 0,
    [OriginalMarkupPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [IsInvoiced] bit NOT NULL DEFAULT 0,
    [Formula2] nvarchar(max) NULL,
    [CreatedByUserId] uniqueidentifier NULL,
    [ParentId] uniqueidentifier NULL,
    [Frequency] nvarchar(max) NULL,
    [CalculationGroupId] uniqueidentifier NULL,
    [UnitName] nvarchar(max) NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [Sequence] decimal(18,2) NOT NULL DEFAULT 0,
    [FormulaValue] decimal(18,2) NOT NULL DEFAULT 0,
    [FormulaValue2] decimal(18,2) NOT NULL DEFAULT 0,
    [IsPriceRequest] bit NOT NULL DEFAULT 0,
    [OriginalId] uniqueidentifier NULL,
    [Name] nvarchar(max) NULL,
    [Number] nvarchar(max) NULL,
    [HasPredefinedResource] bit NOT NULL DEFAULT 0,
    [BudgetUnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [RegBudgetUnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    CONSTRAINT [PK_Calculation] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Calculation_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Calculation_CalculationGroup_CalculationGroupId] FOREIGN KEY ([CalculationGroupId]) REFERENCES [CalculationGroup] ([Id]),
    CONSTRAINT [FK_Calculation_Resource_ResourceId] FOREIGN KEY ([ResourceId]) REFERENCES [Resource] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [Machine] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [ResourceId] uniqueidentifier NULL,
    [UnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [ActualDate] datetime2 NULL,
    [Code] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [UnitName] nvarchar(max) NULL,
    [DitioResourceId] nvarchar(max) NULL,
    CONSTRAINT [PK_Machine] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Machine_Resource_ResourceId] FOREIGN KEY ([ResourceId]) REFERENCES [Resource] ([Id])
);
GO

CREATE TABLE [ResourcePackageRelation] (
    [Id] uniqueidentifier NOT NULL,
    [ResourceId] uniqueidentifier NOT NULL,
    [ResourcePackageId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_ResourcePackageRelation] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ResourcePackageRelation_ResourcePackage_ResourcePackageId] FOREIGN KEY ([ResourcePackageId]) REFERENCES [ResourcePackage] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_ResourcePackageRelation_Resource_ResourceId] FOREIGN KEY ([ResourceId]) REFERENCES [Resource] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [ResourceResourceRelation] (
    [Id] uniqueidentifier NOT NULL,
    [ResourceId] uniqueidentifier NOT NULL,
    [RelatedResourceId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [Quantity] decimal(18,2) NOT NULL DEFAULT 0,
    CONSTRAINT [PK_ResourceResourceRelation] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ResourceResourceRelation_Resource_RelatedResourceId] FOREIGN KEY ([RelatedResourceId]) REFERENCES [Resource] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_ResourceResourceRelation_Resource_ResourceId] FOREIGN KEY ([ResourceId]) REFERENCES [Resource] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [SpecificationRevisionPosition] (
    [Id] uniqueidentifier NOT NULL,
    [SpecificationRevisionId] uniqueidentifier NOT NULL,
    [PostNr] nvarchar(max) NULL,
    [ResourceGroupId] uniqueidentifier NOT NULL,
    [ContractorId] uniqueidentifier NULL,
    [ResourceId] uniqueidentifier NULL,
    [AdditionId] uniqueidentifier NULL,
    [Description] nvarchar(max) NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_SpecificationRevisionPosition] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_SpecificationRevisionPosition_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id]),
    CONSTRAINT [FK_SpecificationRevisionPosition_Customer_ContractorId] FOREIGN KEY ([ContractorId]) REFERENCES [Customer] ([Id]),
    CONSTRAINT [FK_SpecificationRevisionPosition_Resource_ResourceId] FOREIGN KEY ([ResourceId]) REFERENCES [Resource] ([Id])
);
GO

CREATE TABLE [Worker] (
    [Id] uniqueidentifier NOT NULL,
    [Firstname] nvarchar(max) NULL,
    [Lastname] nvarchar(max) NULL,
    [UnitSalary] decimal(18,2) NOT NULL DEFAULT 0,
    [ActualDate] datetime2 NULL,
    [Position] nvarchar(max) NULL,
    [Email] nvarchar(max) NULL,
    [PersonalPhone] nvarchar(max) NULL,
    [Phone] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL,
    [ResourceId] uniqueidentifier NULL,
    [Address] nvarchar(max) NULL,
    [Zip] nvarchar(max) NULL,
    [Place] nvarchar(max) NULL,
    [UnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [UnitName] nvarchar(max) NULL,
    CONSTRAINT [PK_Worker] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Worker_Resource_ResourceId] FOREIGN KEY ([ResourceId]) REFERENCES [Resource] ([Id])
);
GO

CREATE TABLE [OutgoingInvoiceSubItem] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [PeriodQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [PeriodPostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [OriginalUnitPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [PeriodPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [OriginalPostPrice] decimal(18,2) NOT NULL DEFAULT 0,
    [OriginalQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [CalculationId] uniqueidentifier NULL,
    [OutgoingInvoiceItemId] uniqueidentifier NOT NULL,
    [ResourceName] nvarchar(max) NULL,
    [OriginalVatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [ResourceId] uniqueidentifier NOT NULL,
    [ResourceShortName] nvarchar(max) NULL,
    CONSTRAINT [PK_OutgoingInvoiceSubItem] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_OutgoingInvoiceSubItem_Calculation_CalculationId] FOREIGN KEY ([CalculationId]) REFERENCES [Calculation] ([Id]),
    CONSTRAINT [FK_OutgoingInvoiceSubItem_OutgoingInvoiceItem_OutgoingInvoiceItemId] FOREIGN KEY ([OutgoingInvoiceItemId]) REFERENCES [OutgoingInvoiceItem] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_OutgoingInvoiceSubItem_Resource_ResourceId] FOREIGN KEY ([ResourceId]) REFERENCES [Resource] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [Tender] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(max) NULL,
    [TenderType] tinyint NOT NULL DEFAULT 0,
    [TenderStatus] tinyint NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL,
    [SequenceNr] int NOT NULL DEFAULT 0,
    [DeliveryAddress] nvarchar(max) NULL,
    [Place] nvarchar(max) NULL,
    [Zip] nvarchar(max) NULL,
    [DeliveryDeadline] datetime2 NULL,
    [DescriptionTextId] uniqueidentifier NULL,
    [OfferDeadline] datetime2 NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [WorkerId] uniqueidentifier NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [AdditionId] uniqueidentifier NULL,
    [JsonProperties] nvarchar(max) NULL,
    [ProductionCode] nvarchar(max) NULL,
    [TenderSpecificationId] uniqueidentifier NULL,
    CONSTRAINT [PK_Tender] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Tender_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id]),
    CONSTRAINT [FK_Tender_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Tender_TenderSpecification_TenderSpecificationId] FOREIGN KEY ([TenderSpecificationId]) REFERENCES [TenderSpecification] ([Id]),
    CONSTRAINT [FK_Tender_Text_DescriptionTextId] FOREIGN KEY ([DescriptionTextId]) REFERENCES [Text] ([Id]),
    CONSTRAINT [FK_Tender_Worker_WorkerId] FOREIGN KEY ([WorkerId]) REFERENCES [Worker] ([Id])
);
GO

CREATE TABLE [Timework] (
    [Id] uniqueidentifier NOT NULL,
    [ParentId] uniqueidentifier NULL,
    [WorkerId] uniqueidentifier NULL,
    [WorktimeFrom] datetime2 NULL,
    [WorktimeTo] datetime2 NULL,
    [Quantity] decimal(18,2) NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL,
    [CostGroupId] uniqueidentifier NULL,
    [FeeCodeId] uniqueidentifier NOT NULL,
    [TotalSalary] decimal(18,2) NOT NULL DEFAULT 0,
    [UnitSalary] decimal(18,2) NOT NULL DEFAULT 0,
    [UnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [TotalCost] decimal(18,2) NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [OutgoingInvoiceId] uniqueidentifier NULL,
    [AdditionId] uniqueidentifier NULL,
    [IsInvoiceAccepted] bit NOT NULL DEFAULT 0,
    [ExportDate] datetime2 NULL,
    [QuantityPrinted] decimal(18,2) NOT NULL DEFAULT 0,
    [WorktimeFromPrinted] datetime2 NULL,
    [WorktimeToPrinted] datetime2 NULL,
    [IsQuantityPrintedModified] bit NOT NULL DEFAULT 0,
    [IsWorktimeFromPrintedModified] bit NOT NULL DEFAULT 0,
    [IsWorktimeToPrintedModified] bit NOT NULL DEFAULT 0,
    [MachineId] uniqueidentifier NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [CreatedByUserId] uniqueidentifier NULL,
    [RowVersion] rowversion NULL,
    [SmartDokWorkHourId] int NULL,
    [DitioId] nvarchar(max) NULL,
    CONSTRAINT [PK_Timework] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Timework_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id]),
    CONSTRAINT [FK_Timework_CostGroup_CostGroupId] FOREIGN KEY ([CostGroupId]) REFERENCES [CostGroup] ([Id]),
    CONSTRAINT [FK_Timework_FeeCode_FeeCodeId] FOREIGN KEY ([FeeCodeId]) REFERENCES [FeeCode] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Timework_Machine_MachineId] FOREIGN KEY ([MachineId]) REFERENCES [Machine] ([Id]),
    CONSTRAINT [FK_Timework_OutgoingInvoice_OutgoingInvoiceId] FOREIGN KEY ([OutgoingInvoiceId]) REFERENCES [OutgoingInvoice] ([Id]),
    CONSTRAINT [FK_Timework_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Timework_Timework_ParentId] FOREIGN KEY ([ParentId]) REFERENCES [Timework] ([Id]),
    CONSTRAINT [FK_Timework_Worker_WorkerId] FOREIGN KEY ([WorkerId]) REFERENCES [Worker] ([Id])
);
GO

CREATE TABLE [WorkerAdditionalCost] (
    [Id] uniqueidentifier NOT NULL,
    [WorkerId] uniqueidentifier NOT NULL,
    [CostAmount] decimal(18,2) NOT NULL DEFAULT 0,
    [CostDescription] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_WorkerAdditionalCost] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_WorkerAdditionalCost_Worker_WorkerId] FOREIGN KEY ([WorkerId]) REFERENCES [Worker] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [WorkerAdditionalFeeCode] (
    [Id] uniqueidentifier NOT NULL,
    [WorkerId] uniqueidentifier NOT NULL,
    [FeeCodeId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_WorkerAdditionalFeeCode] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_WorkerAdditionalFeeCode_FeeCode_FeeCodeId] FOREIGN KEY ([FeeCodeId]) REFERENCES [FeeCode] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_WorkerAdditionalFeeCode_Worker_WorkerId] FOREIGN KEY ([WorkerId]) REFERENCES [Worker] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [WorkerAddress] (
    [Id] uniqueidentifier NOT NULL,
    [WorkerId] uniqueidentifier NOT NULL,
    [AddressData] nvarchar(max) NULL,
    [AddressCategory] tinyint NOT NULL DEFAULT 0,
    [AddressSpecifier] nvarchar(max) NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_WorkerAddress] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_WorkerAddress_Worker_WorkerId] FOREIGN KEY ([WorkerId]) REFERENCES [Worker] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [IncomingInvoiceItem] (
    [Id] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    [IncomingInvoiceId] uniqueidentifier NOT NULL,
    [ProportionPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NULL,
    [Amount] decimal(18,2) NOT NULL DEFAULT 0,
    [TenderId] uniqueidentifier NULL,
    [AdditionId] uniqueidentifier NULL,
    [CostGroupId] uniqueidentifier NULL,
    [VismaId] int NULL,
    [VismaCreated] datetime2 NULL,
    [JsonProperties] nvarchar(max) NULL,
    [ResourceGroupId] uniqueidentifier NULL,
    [ImportedCostGroup] nvarchar(max) NULL,
    CONSTRAINT [PK_IncomingInvoiceItem] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_IncomingInvoiceItem_Addition_AdditionId] FOREIGN KEY ([AdditionId]) REFERENCES [Addition] ([Id]),
    CONSTRAINT [FK_IncomingInvoiceItem_CostGroup_CostGroupId] FOREIGN KEY ([CostGroupId]) REFERENCES [CostGroup] ([Id]),
    CONSTRAINT [FK_IncomingInvoiceItem_IncomingInvoice_IncomingInvoiceId] FOREIGN KEY ([IncomingInvoiceId]) REFERENCES [IncomingInvoice] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_IncomingInvoiceItem_Project_ProjectId] FOREIGN KEY ([ProjectId]) REFERENCES [Project] ([Id]),
    CONSTRAINT [FK_IncomingInvoiceItem_Tender_TenderId] FOREIGN KEY ([TenderId]) REFERENCES [Tender] ([Id])
);
GO

CREATE TABLE [Subcontractor] (
    [Id] uniqueidentifier NOT NULL,
    [CustomerId] uniqueidentifier NULL,
    [CustomerContactPersonId] uniqueidentifier NULL,
    [InvitationDate] datetime2 NULL,
    [FirstOfferDate] datetime2 NULL,
    [SecondOfferDate] datetime2 NULL,
    [Notes] nvarchar(max) NULL,
    [TenderId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [MarkupPercent] decimal(18,2) NOT NULL DEFAULT 0,
    [OrderNr] nvarchar(max) NULL,
    [RowVersion] rowversion NULL,
    [JsonProperties] nvarchar(max) NULL,
    CONSTRAINT [PK_Subcontractor] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Subcontractor_CustomerContactPerson_CustomerContactPersonId] FOREIGN KEY ([CustomerContactPersonId]) REFERENCES [CustomerContactPerson] ([Id]),
    CONSTRAINT [FK_Subcontractor_Customer_CustomerId] FOREIGN KEY ([CustomerId]) REFERENCES [Customer] ([Id]),
    CONSTRAINT [FK_Subcontractor_Tender_TenderId] FOREIGN KEY ([TenderId]) REFERENCES [Tender] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [TenderBudget] (
    [Id] uniqueidentifier NOT NULL,
    [TenderId] uniqueidentifier NOT NULL,
    [BudgetId] uniqueidentifier NULL,
    [ResourceId] uniqueidentifier NULL,
    [RiskId] uniqueidentifier NULL,
    [PostNr] nvarchar(max) NULL,
    [PostId] nvarchar(max) NULL,
    [RequestedUnitName] nvarchar(max) NULL,
    [RequestedQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [DescriptionTextId] uniqueidentifier NULL,
    [WorkCode] nvarchar(max) NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [SourceBudgetId] uniqueidentifier NULL,
    [AcceptedBudgetId] uniqueidentifier NULL,
    [CalculationCulture] nvarchar(max) NULL,
    [AddedRevNr] int NULL,
    [AdjustRevNr] int NULL,
    [CancelRevNr] int NULL,
    [CancelRevNrBy] int NULL,
    [AddedRevisionId] uniqueidentifier NULL,
    [AdjustRevisionId] uniqueidentifier NULL,
    [CancelRevisionId] uniqueidentifier NULL,
    [SubcontractorId] uniqueidentifier NULL,
    [OfferRevisionId] uniqueidentifier NULL,
    [IsUsed] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_TenderBudget] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_TenderBudget_Budget_AcceptedBudgetId] FOREIGN KEY ([AcceptedBudgetId]) REFERENCES [Budget] ([Id]),
    CONSTRAINT [FK_TenderBudget_Budget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [Budget] ([Id]),
    CONSTRAINT [FK_TenderBudget_Budget_SourceBudgetId] FOREIGN KEY ([SourceBudgetId]) REFERENCES [Budget] ([Id]),
    CONSTRAINT [FK_TenderBudget_Resource_ResourceId] FOREIGN KEY ([ResourceId]) REFERENCES [Resource] ([Id]),
    CONSTRAINT [FK_TenderBudget_Revision_AddedRevisionId] FOREIGN KEY ([AddedRevisionId]) REFERENCES [Revision] ([Id]),
    CONSTRAINT [FK_TenderBudget_Revision_AdjustRevisionId] FOREIGN KEY ([AdjustRevisionId]) REFERENCES [Revision] ([Id]),
    CONSTRAINT [FK_TenderBudget_Revision_CancelRevisionId] FOREIGN KEY ([CancelRevisionId]) REFERENCES [Revision] ([Id]),
    CONSTRAINT [FK_TenderBudget_Risk_RiskId] FOREIGN KEY ([RiskId]) REFERENCES [Risk] ([Id]),
    CONSTRAINT [FK_TenderBudget_Tender_TenderId] FOREIGN KEY ([TenderId]) REFERENCES [Tender] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_TenderBudget_Text_DescriptionTextId] FOREIGN KEY ([DescriptionTextId]) REFERENCES [Text] ([Id])
);
GO

CREATE TABLE [TenderCallDocument] (
    [Id] uniqueidentifier NOT NULL,
    [TenderId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [DeletedBy] nvarchar(max) NULL,
    [DeletedAt] datetimeoffset NULL,
    CONSTRAINT [PK_TenderCallDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_TenderCallDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_TenderCallDocument_Tender_TenderId] FOREIGN KEY ([TenderId]) REFERENCES [Tender] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [TenderDocument] (
    [Id] uniqueidentifier NOT NULL,
    [TenderId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [IsOrder] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_TenderDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_TenderDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_TenderDocument_Tender_TenderId] FOREIGN KEY ([TenderId]) REFERENCES [Tender] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [OfferRevision] (
    [Id] uniqueidentifier NOT NULL,
    [SubcontractorId] uniqueidentifier NOT NULL,
    [Notes] nvarchar(max) NULL,
    [IsWinner] bit NOT NULL DEFAULT 0,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [IsActive] bit NOT NULL DEFAULT 0,
    [Date] datetime2 NULL,
    [AcceptedSubcontractorId] uniqueidentifier NULL,
    [AcceptedBy] nvarchar(max) NULL,
    [AcceptedDate] datetime2 NULL,
    [OrderNr] nvarchar(max) NULL,
    [ProjectOrderDate] datetime2 NULL,
    [ProjectOrderExpiryDate] datetime2 NULL,
    [CustomerTenderExpiryDate] datetime2 NULL,
    CONSTRAINT [PK_OfferRevision] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_OfferRevision_Subcontractor_SubcontractorId] FOREIGN KEY ([SubcontractorId]) REFERENCES [Subcontractor] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [SubcontractorDocument] (
    [Id] uniqueidentifier NOT NULL,
    [SubcontractorId] uniqueidentifier NOT NULL,
    [DocumentId] uniqueidentifier NOT NULL,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [RowVersion] rowversion NULL,
    [DeletedBy] nvarchar(max) NULL,
    [DeletedAt] datetimeoffset NULL,
    CONSTRAINT [PK_SubcontractorDocument] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_SubcontractorDocument_Document_DocumentId] FOREIGN KEY ([DocumentId]) REFERENCES [Document] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_SubcontractorDocument_Subcontractor_SubcontractorId] FOREIGN KEY ([SubcontractorId]) REFERENCES [Subcontractor] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [ControlPost] (
    [Id] uniqueidentifier NOT NULL,
    [BudgetId] uniqueidentifier NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_ControlPost] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_ControlPost_TenderBudget_BudgetId] FOREIGN KEY ([BudgetId]) REFERENCES [TenderBudget] ([Id])
);
GO

CREATE TABLE [Offer] (
    [Id] uniqueidentifier NOT NULL,
    [UnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [PostCost] decimal(18,2) NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [SubcontractorId] uniqueidentifier NOT NULL,
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [VatRate] decimal(18,2) NOT NULL DEFAULT 0,
    [OfferedQuantity] decimal(18,2) NOT NULL DEFAULT 0,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [CreatedByUserId] uniqueidentifier NULL,
    [OriginalUnitCost] decimal(18,2) NOT NULL DEFAULT 0,
    [TenderBudgetId] uniqueidentifier NOT NULL,
    [RowVersion] rowversion NULL,
    [OfferedUnitName] nvarchar(max) NULL,
    [OfferRevisionId] uniqueidentifier NOT NULL,
    [Formula] nvarchar(max) NULL,
    [UnitGenCost] decimal(18,2) NOT NULL DEFAULT 0,
    [SubcontractorLoss] decimal(18,2) NOT NULL DEFAULT 0,
    [InvestigationProvisionCost] decimal(18,2) NOT NULL DEFAULT 0,
    CONSTRAINT [PK_Offer] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_Offer_OfferRevision_OfferRevisionId] FOREIGN KEY ([OfferRevisionId]) REFERENCES [OfferRevision] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Offer_Subcontractor_SubcontractorId] FOREIGN KEY ([SubcontractorId]) REFERENCES [Subcontractor] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Offer_TenderBudget_TenderBudgetId] FOREIGN KEY ([TenderBudgetId]) REFERENCES [TenderBudget] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [PostControl] (
    [Id] uniqueidentifier NOT NULL,
    [PostId] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_PostControl] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_PostControl_ControlPost_PostId] FOREIGN KEY ([PostId]) REFERENCES [ControlPost] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [TenderCalculationRelation] (
    [Id] uniqueidentifier NOT NULL,
    [TenderId] uniqueidentifier NOT NULL,
    [CalculationId] uniqueidentifier NOT NULL,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [OfferId] uniqueidentifier NULL,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_TenderCalculationRelation] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_TenderCalculationRelation_Calculation_CalculationId] FOREIGN KEY ([CalculationId]) REFERENCES [Calculation] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_TenderCalculationRelation_Offer_OfferId] FOREIGN KEY ([OfferId]) REFERENCES [Offer] ([Id]),
    CONSTRAINT [FK_TenderCalculationRelation_Tender_TenderId] FOREIGN KEY ([TenderId]) REFERENCES [Tender] ([Id]) ON DELETE NO ACTION
);
GO

CREATE TABLE [PostControlTask] (
    [Id] uniqueidentifier NOT NULL,
    [PostControlId] uniqueidentifier NOT NULL,
    [TaskPostControlId] uniqueidentifier NULL,
    [TenderBudgetId] uniqueidentifier NULL,
    [CustomerId] uniqueidentifier NULL,
    [TenderId] uniqueidentifier NULL,
    [ResourceGroupId] uniqueidentifier NULL,
    [Amount] decimal(18,2) NOT NULL DEFAULT 0,
    [Quantity] decimal(18,2) NOT NULL DEFAULT 0,
    [Created] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [Modified] datetime2 NOT NULL DEFAULT (GETUTCDATE()),
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [RowVersion] rowversion NULL,
    CONSTRAINT [PK_PostControlTask] PRIMARY KEY NONCLUSTERED ([Id]),
    CONSTRAINT [FK_PostControlTask_PostControl_PostControlId] FOREIGN KEY ([PostControlId]) REFERENCES [PostControl] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_PostControlTask_PostControl_TaskPostControlId] FOREIGN KEY ([TaskPostControlId]) REFERENCES [PostControl] ([Id])
);
GO

CREATE INDEX [IX_AccompanyLetter_ProjectId] ON [AccompanyLetter] ([ProjectId]);
GO

CREATE INDEX [IX_AccompanyLetterDocument_AccompanyLetterId] ON [AccompanyLetterDocument] ([AccompanyLetterId]);
GO

CREATE INDEX [IX_AccompanyLetterDocument_DocumentId] ON [AccompanyLetterDocument] ([DocumentId]);
GO

CREATE INDEX [IX_Addition_AdditionGroupId] ON [Addition] ([AdditionGroupId]);
GO

CREATE INDEX [IX_Addition_AdditionNsId] ON [Addition] ([AdditionNsId]);
GO

CREATE INDEX [IX_Addition_AdditionRegularId] ON [Addition] ([AdditionRegularId]);
GO

CREATE INDEX [IX_Addition_AdditionSimpleId] ON [Addition] ([AdditionSimpleId]);
GO

CREATE INDEX [IX_Addition_CustomerContactPersonId] ON [Addition] ([CustomerContactPersonId]);
GO

CREATE INDEX [IX_Addition_CustomerId] ON [Addition] ([CustomerId]);
GO

CREATE INDEX [IX_Addition_DescriptionTextId] ON [Addition] ([DescriptionTextId]);
GO

CREATE INDEX [IX_Addition_InvoiceCheckCustomerContactPersonId] ON [Addition] ([InvoiceCheckCustomerContactPersonId]);
GO

CREATE INDEX [IX_Addition_InvoiceCheckCustomerId] ON [Addition] ([InvoiceCheckCustomerId]);
GO

CREATE INDEX [IX_Addition_ParentId] ON [Addition] ([ParentId]);
GO

CREATE INDEX [IX_Addition_ProjectId] ON [Addition] ([ProjectId]);
GO

CREATE INDEX [IX_Addition_WorkerId] ON [Addition] ([WorkerId]);
GO

CREATE INDEX [IX_AdditionDocument_AdditionId] ON [AdditionDocument] ([AdditionId]);
GO

CREATE INDEX [IX_AdditionDocument_DocumentId] ON [AdditionDocument] ([DocumentId]);
GO

CREATE INDEX [IX_AdditionGroup_ProjectId] ON [AdditionGroup] ([ProjectId]);
GO

CREATE INDEX [IX_AdditionNs_CompensationConsequenceTextId] ON [AdditionNs] ([CompensationConsequenceTextId]);
GO

CREATE INDEX [IX_AdditionNs_ProgressConsequenceTextId] ON [AdditionNs] ([ProgressConsequenceTextId]);
GO

CREATE INDEX [IX_AdditionNs_ReasonTextId] ON [AdditionNs] ([ReasonTextId]);
GO

CREATE INDEX [IX_AdditionRegular_ConsequenceTextId] ON [AdditionRegular] ([ConsequenceTextId]);
GO

CREATE INDEX [IX_AdditionRegular_ContractStandardId] ON [AdditionRegular] ([ContractStandardId]);
GO

CREATE INDEX [IX_AdditionRegular_ReasonTextId] ON [AdditionRegular] ([ReasonTextId]);
GO

CREATE INDEX [IX_Budget_AdditionId] ON [Budget] ([AdditionId]);
GO

CREATE INDEX [IX_Budget_CostForQuantityTypeId] ON [Budget] ([CostForQuantityTypeId]);
GO

CREATE INDEX [IX_Budget_CostGroupId] ON [Budget] ([CostGroupId]);
GO

CREATE INDEX [IX_Budget_DescriptionTextId] ON [Budget] ([DescriptionTextId]);
GO

CREATE INDEX [IX_Budget_ExternalNoteTextId] ON [Budget] ([ExternalNoteTextId]);
GO

CREATE INDEX [IX_Budget_ProjectId] ON [Budget] ([ProjectId]);
GO

CREATE INDEX [IX_BudgetDescription_BudgetId] ON [BudgetDescription] ([BudgetId]);
GO

CREATE INDEX [IX_BudgetNoteRecipient_BudgetId] ON [BudgetNoteRecipient] ([BudgetId]);
GO

CREATE INDEX [IX_BudgetNoteRecipient_UserId] ON [BudgetNoteRecipient] ([UserId]);
GO

CREATE INDEX [IX_BudgetXml_BudgetId] ON [BudgetXml] ([BudgetId]);
GO

CREATE INDEX [IX_BusinessPartnerDocument_BusinessPartnerDocumentId] ON [BusinessPartnerDocument] ([BusinessPartnerDocumentId]);
GO

CREATE INDEX [IX_Calculation_BudgetId] ON [Calculation] ([BudgetId]);
GO

CREATE INDEX [IX_Calculation_CalculationGroupId] ON [Calculation] ([CalculationGroupId]);
GO

CREATE INDEX [IX_Calculation_ResourceId] ON [Calculation] ([ResourceId]);
GO

CREATE INDEX [IX_Company_AdministrativeAreaId] ON [Company] ([AdministrativeAreaId]);
GO

CREATE INDEX [IX_ControlPost_BudgetId] ON [ControlPost] ([BudgetId]);
GO

CREATE INDEX [IX_CustomerContactPerson_CustomerId] ON [CustomerContactPerson] ([CustomerId]);
GO

CREATE INDEX [IX_IncomingInvoice_CustomerId] ON [IncomingInvoice] ([CustomerId]);
GO

CREATE INDEX [IX_IncomingInvoiceDocument_DocumentId] ON [IncomingInvoiceDocument] ([DocumentId]);
GO

CREATE INDEX [IX_IncomingInvoiceDocument_IncomingInvoiceId] ON [IncomingInvoiceDocument] ([IncomingInvoiceId]);
GO

CREATE INDEX [IX_IncomingInvoiceItem_AdditionId] ON [IncomingInvoiceItem] ([AdditionId]);
GO

CREATE INDEX [IX_IncomingInvoiceItem_CostGroupId] ON [IncomingInvoiceItem] ([CostGroupId]);
GO

CREATE INDEX [IX_IncomingInvoiceItem_IncomingInvoiceId] ON [IncomingInvoiceItem] ([IncomingInvoiceId]);
GO

CREATE INDEX [IX_IncomingInvoiceItem_ProjectId] ON [IncomingInvoiceItem] ([ProjectId]);
GO

CREATE INDEX [IX_IncomingInvoiceItem_TenderId] ON [IncomingInvoiceItem] ([TenderId]);
GO

CREATE INDEX [IX_InvoicingPlan_ProjectId] ON [InvoicingPlan] ([ProjectId]);
GO

CREATE INDEX [IX_LinkedProject_MasterProjectId] ON [LinkedProject] ([MasterProjectId]);
GO

CREATE INDEX [IX_LinkedProject_SubprojectId] ON [LinkedProject] ([SubprojectId]);
GO

CREATE INDEX [IX_Logbook_ProjectId] ON [Logbook] ([ProjectId]);
GO

CREATE INDEX [IX_Machine_ResourceId] ON [Machine] ([ResourceId]);
GO

CREATE INDEX [IX_MeasurementItem_BudgetId] ON [MeasurementItem] ([BudgetId]);
GO

CREATE INDEX [IX_MeasurementItem_DescriptionTextId] ON [MeasurementItem] ([DescriptionTextId]);
GO

CREATE INDEX [IX_MeasurementItem_MeasurementObjectId] ON [MeasurementItem] ([MeasurementObjectId]);
GO

CREATE INDEX [IX_MeasurementItem_OutgoingInvoiceId] ON [MeasurementItem] ([OutgoingInvoiceId]);
GO

CREATE INDEX [IX_MeasurementItem_ParentId] ON [MeasurementItem] ([ParentId]);
GO

CREATE INDEX [IX_MeasurementItemDocument_DocumentId] ON [MeasurementItemDocument] ([DocumentId]);
GO

CREATE INDEX [IX_MeasurementItemDocument_MeasurementItemId] ON [MeasurementItemDocument] ([MeasurementItemId]);
GO

CREATE INDEX [IX_MeasurementItemPicture_MeasurementItemId] ON [MeasurementItemPicture] ([MeasurementItemId]);
GO

CREATE INDEX [IX_MeasurementItemPicture_PictureId] ON [MeasurementItemPicture] ([PictureId]);
GO

CREATE INDEX [IX_MeasurementObject_ProjectId] ON [MeasurementObject] ([ProjectId]);
GO

CREATE INDEX [IX_Offer_OfferRevisionId] ON [Offer] ([OfferRevisionId]);
GO

CREATE INDEX [IX_Offer_SubcontractorId] ON [Offer] ([SubcontractorId]);
GO

CREATE INDEX [IX_Offer_TenderBudgetId] ON [Offer] ([TenderBudgetId]);
GO

CREATE INDEX [IX_OfferRevision_SubcontractorId] ON [OfferRevision] ([SubcontractorId]);
GO

CREATE INDEX [IX_OutgoingInvoice_ProjectId] ON [OutgoingInvoice] ([ProjectId]);
GO

CREATE INDEX [IX_OutgoingInvoiceDocument_DocumentId] ON [OutgoingInvoiceDocument] ([DocumentId]);
GO

CREATE INDEX [IX_OutgoingInvoiceItem_BudgetId] ON [OutgoingInvoiceItem] ([BudgetId]);
GO

CREATE INDEX [IX_OutgoingInvoiceItem_OutgoingInvoiceId] ON [OutgoingInvoiceItem] ([OutgoingInvoiceId]);
GO

CREATE INDEX [IX_OutgoingInvoiceSubItem_CalculationId] ON [OutgoingInvoiceSubItem] ([CalculationId]);
GO

CREATE INDEX [IX_OutgoingInvoiceSubItem_OutgoingInvoiceItemId] ON [OutgoingInvoiceSubItem] ([OutgoingInvoiceItemId]);
GO

CREATE INDEX [IX_OutgoingInvoiceSubItem_ResourceId] ON [OutgoingInvoiceSubItem] ([ResourceId]);
GO

CREATE INDEX [IX_PostControl_PostId] ON [PostControl] ([PostId]);
GO

CREATE INDEX [IX_PostControlTask_PostControlId] ON [PostControlTask] ([PostControlId]);
GO

CREATE INDEX [IX_PostControlTask_TaskPostControlId] ON [PostControlTask] ([TaskPostControlId]);
GO

CREATE INDEX [IX_PostnrChapter_AdditionId] ON [PostnrChapter] ([AdditionId]);
GO

CREATE INDEX [IX_PostNrSchema_AdditionId] ON [PostNrSchema] ([AdditionId]);
GO

CREATE INDEX [IX_ProductionPlanItem_BudgetId] ON [ProductionPlanItem] ([BudgetId]);
GO

CREATE INDEX [IX_ProductionPlanItem_ProductionPlanId] ON [ProductionPlanItem] ([ProductionPlanId]);
GO

CREATE INDEX [IX_Project_CustomerContactPersonId] ON [Project] ([CustomerContactPersonId]);
GO

CREATE INDEX [IX_Project_CustomerId] ON [Project] ([CustomerId]);
GO

CREATE INDEX [IX_Project_InvoiceCheckCustomerContactPersonId] ON [Project] ([InvoiceCheckCustomerContactPersonId]);
GO

CREATE INDEX [IX_Project_InvoiceCheckCustomerId] ON [Project] ([InvoiceCheckCustomerId]);
GO

CREATE INDEX [IX_ProjectDocument_DocumentId] ON [ProjectDocument] ([DocumentId]);
GO

CREATE INDEX [IX_ProjectDocument_ProjectId] ON [ProjectDocument] ([ProjectId]);
GO

CREATE INDEX [IX_ProjectRecentOpen_ProjectId] ON [ProjectRecentOpen] ([ProjectId]);
GO

CREATE INDEX [IX_ProjectRecentOpen_UserId] ON [ProjectRecentOpen] ([UserId]);
GO

CREATE INDEX [IX_ProjectSyncInfo_AdditionId] ON [ProjectSyncInfo] ([AdditionId]);
GO

CREATE INDEX [IX_ProjectSyncInfo_BudgetId] ON [ProjectSyncInfo] ([BudgetId]);
GO

CREATE INDEX [IX_ProjectSyncInfo_ProjectId] ON [ProjectSyncInfo] ([ProjectId]);
GO

CREATE INDEX [IX_Resource_CustomerId] ON [Resource] ([CustomerId]);
GO

CREATE INDEX [IX_Resource_ParentId] ON [Resource] ([ParentId]);
GO

CREATE INDEX [IX_Resource_ProjectId] ON [Resource] ([ProjectId]);
GO

CREATE INDEX [IX_Resource_ResourceGroupId] ON [Resource] ([ResourceGroupId]);
GO

CREATE INDEX [IX_ResourceAddition_ExtensionId] ON [ResourceAddition] ([ExtensionId]);
GO

CREATE INDEX [IX_ResourceGroupBankRelation_ResourceBankId] ON [ResourceGroupBankRelation] ([ResourceBankId]);
GO

CREATE INDEX [IX_ResourceGroupBankRelation_ResourceGroupId] ON [ResourceGroupBankRelation] ([ResourceGroupId]);
GO

CREATE INDEX [IX_ResourcePackage_ResourceBankId] ON [ResourcePackage] ([ResourceBankId]);
GO

CREATE INDEX [IX_ResourcePackageRelation_ResourceId] ON [ResourcePackageRelation] ([ResourceId]);
GO

CREATE INDEX [IX_ResourcePackageRelation_ResourcePackageId] ON [ResourcePackageRelation] ([ResourcePackageId]);
GO

CREATE INDEX [IX_ResourceResourceRelation_RelatedResourceId] ON [ResourceResourceRelation] ([RelatedResourceId]);
GO

CREATE INDEX [IX_ResourceResourceRelation_ResourceId] ON [ResourceResourceRelation] ([ResourceId]);
GO

CREATE INDEX [IX_ResourceSpreadsheetMapping_ResourceBankId] ON [ResourceSpreadsheetMapping] ([ResourceBankId]);
GO

CREATE INDEX [IX_Revision_AdditionId] ON [Revision] ([AdditionId]);
GO

CREATE INDEX [IX_Revision_ProjectId] ON [Revision] ([ProjectId]);
GO

CREATE INDEX [IX_SmallProject_ProjectId] ON [SmallProject] ([ProjectId]);
GO

CREATE INDEX [IX_SmallProjectDocument_DocumentId] ON [SmallProjectDocument] ([DocumentId]);
GO

CREATE INDEX [IX_SmallProjectDocument_SmallProjectId] ON [SmallProjectDocument] ([SmallProjectId]);
GO

CREATE INDEX [IX_SpecificationRevisionPosition_AdditionId] ON [SpecificationRevisionPosition] ([AdditionId]);
GO

CREATE INDEX [IX_SpecificationRevisionPosition_ContractorId] ON [SpecificationRevisionPosition] ([ContractorId]);
GO

CREATE INDEX [IX_SpecificationRevisionPosition_ResourceId] ON [SpecificationRevisionPosition] ([ResourceId]);
GO

CREATE INDEX [IX_Subcontractor_CustomerContactPersonId] ON [Subcontractor] ([CustomerContactPersonId]);
GO

CREATE INDEX [IX_Subcontractor_CustomerId] ON [Subcontractor] ([CustomerId]);
GO

CREATE INDEX [IX_Subcontractor_TenderId] ON [Subcontractor] ([TenderId]);
GO

CREATE INDEX [IX_SubcontractorDocument_DocumentId] ON [SubcontractorDocument] ([DocumentId]);
GO

CREATE INDEX [IX_SubcontractorDocument_SubcontractorId] ON [SubcontractorDocument] ([SubcontractorId]);
GO

CREATE INDEX [IX_Tender_AdditionId] ON [Tender] ([AdditionId]);
GO

CREATE INDEX [IX_Tender_DescriptionTextId] ON [Tender] ([DescriptionTextId]);
GO

CREATE INDEX [IX_Tender_ProjectId] ON [Tender] ([ProjectId]);
GO

CREATE INDEX [IX_Tender_TenderSpecificationId] ON [Tender] ([TenderSpecificationId]);
GO

CREATE INDEX [IX_Tender_WorkerId] ON [Tender] ([WorkerId]);
GO

CREATE INDEX [IX_TenderBudget_AcceptedBudgetId] ON [TenderBudget] ([AcceptedBudgetId]);
GO

CREATE INDEX [IX_TenderBudget_AddedRevisionId] ON [TenderBudget] ([AddedRevisionId]);
GO

CREATE INDEX [IX_TenderBudget_AdjustRevisionId] ON [TenderBudget] ([AdjustRevisionId]);
GO

CREATE INDEX [IX_TenderBudget_BudgetId] ON [TenderBudget] ([BudgetId]);
GO

CREATE INDEX [IX_TenderBudget_CancelRevisionId] ON [TenderBudget] ([CancelRevisionId]);
GO

CREATE INDEX [IX_TenderBudget_DescriptionTextId] ON [TenderBudget] ([DescriptionTextId]);
GO

CREATE INDEX [IX_TenderBudget_ResourceId] ON [TenderBudget] ([ResourceId]);
GO

CREATE INDEX [IX_TenderBudget_RiskId] ON [TenderBudget] ([RiskId]);
GO

CREATE INDEX [IX_TenderBudget_SourceBudgetId] ON [TenderBudget] ([SourceBudgetId]);
GO

CREATE INDEX [IX_TenderBudget_TenderId] ON [TenderBudget] ([TenderId]);
GO

CREATE INDEX [IX_TenderCalculationRelation_CalculationId] ON [TenderCalculationRelation] ([CalculationId]);
GO

CREATE INDEX [IX_TenderCalculationRelation_OfferId] ON [TenderCalculationRelation] ([OfferId]);
GO

CREATE INDEX [IX_TenderCalculationRelation_TenderId] ON [TenderCalculationRelation] ([TenderId]);
GO

CREATE INDEX [IX_TenderCallDocument_DocumentId] ON [TenderCallDocument] ([DocumentId]);
GO

CREATE INDEX [IX_TenderCallDocument_TenderId] ON [TenderCallDocument] ([TenderId]);
GO

CREATE INDEX [IX_TenderDocument_DocumentId] ON [TenderDocument] ([DocumentId]);
GO

CREATE INDEX [IX_TenderDocument_TenderId] ON [TenderDocument] ([TenderId]);
GO

CREATE INDEX [IX_TimeRegistrationSettings_MachineFeeCodeId] ON [TimeRegistrationSettings] ([MachineFeeCodeId]);
GO

CREATE INDEX [IX_TimeRegistrationSettings_WorkerFeeCodeId] ON [TimeRegistrationSettings] ([WorkerFeeCodeId]);
GO

CREATE INDEX [IX_Timework_AdditionId] ON [Timework] ([AdditionId]);
GO

CREATE INDEX [IX_Timework_CostGroupId] ON [Timework] ([CostGroupId]);
GO

CREATE INDEX [IX_Timework_FeeCodeId] ON [Timework] ([FeeCodeId]);
GO

CREATE INDEX [IX_Timework_MachineId] ON [Timework] ([MachineId]);
GO

CREATE INDEX [IX_Timework_OutgoingInvoiceId] ON [Timework] ([OutgoingInvoiceId]);
GO

CREATE INDEX [IX_Timework_ParentId] ON [Timework] ([ParentId]);
GO

CREATE INDEX [IX_Timework_ProjectId] ON [Timework] ([ProjectId]);
GO

CREATE INDEX [IX_Timework_WorkerId] ON [Timework] ([WorkerId]);
GO

CREATE INDEX [IX_UserProject_ProjectId] ON [UserProject] ([ProjectId]);
GO

CREATE INDEX [IX_UserProject_RoleId] ON [UserProject] ([RoleId]);
GO

CREATE INDEX [IX_UserProject_UserId] ON [UserProject] ([UserId]);
GO

CREATE INDEX [IX_UserRole_RoleId] ON [UserRole] ([RoleId]);
GO

CREATE INDEX [IX_UserRole_UserId] ON [UserRole] ([UserId]);
GO

CREATE INDEX [IX_WorkCode_StandardId] ON [WorkCode] ([StandardId]);
GO

CREATE INDEX [IX_WorkCodeDocument_WorkCodeId] ON [WorkCodeDocument] ([WorkCodeId]);
GO

CREATE INDEX [IX_Worker_ResourceId] ON [Worker] ([ResourceId]);
GO

CREATE INDEX [IX_WorkerAdditionalCost_WorkerId] ON [WorkerAdditionalCost] ([WorkerId]);
GO

CREATE INDEX [IX_WorkerAdditionalFeeCode_FeeCodeId] ON [WorkerAdditionalFeeCode] ([FeeCodeId]);
GO

CREATE INDEX [IX_WorkerAdditionalFeeCode_WorkerId] ON [WorkerAdditionalFeeCode] ([WorkerId]);
GO

CREATE INDEX [IX_WorkerAddress_WorkerId] ON [WorkerAddress] ([WorkerId]);
GO

ALTER TABLE [Addition] ADD CONSTRAINT [FK_Addition_Worker_WorkerId] FOREIGN KEY ([WorkerId]) REFERENCES [Worker] ([Id]);
GO

-- the message-bus tables, as ServiceBus.sql (M20240405115449, which migration 1 marks as applied) creates them
CREATE TABLE [dbo].[ServiceBus] ([id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY, [headers] varbinary(max) NOT NULL, [body] varbinary(max) NOT NULL);
CREATE TABLE [dbo].[ServiceBusError] ([id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY, [headers] varbinary(max) NOT NULL, [body] varbinary(max) NOT NULL);
CREATE TABLE [dbo].[ServiceBusSubscription] ([topic] nvarchar(200) NOT NULL, [address] nvarchar(200) NOT NULL, PRIMARY KEY ([topic], [address]));
GO

-- reference data the NS 3459 2023 export reads: the quantity cost type a post without one takes
INSERT INTO [CostForQuantityType] ([Id], [Name]) VALUES (NEWID(), N'Inkludert mengde');
GO
