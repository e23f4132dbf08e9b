namespace Misazo.MeldeVan.Budgeting.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Misazo.MeldeVan.Localization.LocalizationAttribute("2c576f8d-7be7-41fc-a5db-2fc06bbe4f20")]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::Misazo.MeldeVan.Localization.LocalizedResourceManager("Misazo.MeldeVan.Budgeting.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AddCustomerPerson
        {
            get
            {
                return ResourceManager.GetString("AddCustomerPerson", resourceCulture);
            }
        }

        internal static string AddedManually
        {
            get
            {
                return ResourceManager.GetString("AddedManually", resourceCulture);
            }
        }

        internal static string AffectedPriceRequestsPosts
        {
            get
            {
                return ResourceManager.GetString("AffectedPriceRequestsPosts", resourceCulture);
            }
        }

        internal static string AllowedImportXmlSameVer
        {
            get
            {
                return ResourceManager.GetString("AllowedImportXmlSameVer", resourceCulture);
            }
        }

        internal static string Budget
        {
            get
            {
                return ResourceManager.GetString("Budget", resourceCulture);
            }
        }

        internal static string BudgetIsCostLocked
        {
            get
            {
                return ResourceManager.GetString("BudgetIsCostLocked", resourceCulture);
            }
        }

        internal static string BudgetMeasurement
        {
            get
            {
                return ResourceManager.GetString("BudgetMeasurement", resourceCulture);
            }
        }

        internal static string ChangePercent
        {
            get
            {
                return ResourceManager.GetString("ChangePercent", resourceCulture);
            }
        }

        internal static string CheckBudget
        {
            get
            {
                return ResourceManager.GetString("CheckBudget", resourceCulture);
            }
        }

        internal static string ChoosePosts
        {
            get
            {
                return ResourceManager.GetString("ChoosePosts", resourceCulture);
            }
        }

        internal static string ChooseResources
        {
            get
            {
                return ResourceManager.GetString("ChooseResources", resourceCulture);
            }
        }

        internal static string Close
        {
            get
            {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        internal static string CompanyNameRequired
        {
            get
            {
                return ResourceManager.GetString("CompanyNameRequired", resourceCulture);
            }
        }

        internal static string ConfirmOpenMeasurement
        {
            get
            {
                return ResourceManager.GetString("ConfirmOpenMeasurement", resourceCulture);
            }
        }

        internal static string Correct
        {
            get
            {
                return ResourceManager.GetString("Correct", resourceCulture);
            }
        }

        internal static string Correction
        {
            get
            {
                return ResourceManager.GetString("Correction", resourceCulture);
            }
        }

        internal static string CorrectionNotice
        {
            get
            {
                return ResourceManager.GetString("CorrectionNotice", resourceCulture);
            }
        }

        internal static string CorrectionNoticeClosing
        {
            get
            {
                return ResourceManager.GetString("CorrectionNoticeClosing", resourceCulture);
            }
        }

        internal static string Created
        {
            get
            {
                return ResourceManager.GetString("Created", resourceCulture);
            }
        }

        internal static string CreateResource
        {
            get
            {
                return ResourceManager.GetString("CreateResource", resourceCulture);
            }
        }

        internal static string CustomerRequired
        {
            get
            {
                return ResourceManager.GetString("CustomerRequired", resourceCulture);
            }
        }

        internal static string DeleteOfferRevision
        {
            get
            {
                return ResourceManager.GetString("DeleteOfferRevision", resourceCulture);
            }
        }

        internal static string DeleteResCalcFromPriceRequest
        {
            get
            {
                return ResourceManager.GetString("DeleteResCalcFromPriceRequest", resourceCulture);
            }
        }

        internal static string DeleteSelectedTenderBudgets
        {
            get
            {
                return ResourceManager.GetString("DeleteSelectedTenderBudgets", resourceCulture);
            }
        }

        internal static string DeleteSubcontractor
        {
            get
            {
                return ResourceManager.GetString("DeleteSubcontractor", resourceCulture);
            }
        }

        internal static string DeletingNotAllowed
        {
            get
            {
                return ResourceManager.GetString("DeletingNotAllowed", resourceCulture);
            }
        }

        internal static string DeletingOffersNotAllowed
        {
            get
            {
                return ResourceManager.GetString("DeletingOffersNotAllowed", resourceCulture);
            }
        }

        internal static string DeletingTenderBudgetNotAllowed
        {
            get
            {
                return ResourceManager.GetString("DeletingTenderBudgetNotAllowed", resourceCulture);
            }
        }

        internal static string DisputedMeasurements
        {
            get
            {
                return ResourceManager.GetString("DisputedMeasurements", resourceCulture);
            }
        }

        internal static string DoYouWishChangeProjectName
        {
            get
            {
                return ResourceManager.GetString("DoYouWishChangeProjectName", resourceCulture);
            }
        }

        internal static string CurrentChapter
        {
            get
            {
                return ResourceManager.GetString("CurrentChapter", resourceCulture);
            }
        }

        internal static string Empty
        {
            get
            {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }

        internal static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string ErrorsDetectedWhenTryingDeserializeXmlFile
        {
            get
            {
                return ResourceManager.GetString("ErrorsDetectedWhenTryingDeserializeXmlFile", resourceCulture);
            }
        }

        internal static string ErrorsDetectedWhenTryingSerializeXmlFile
        {
            get
            {
                return ResourceManager.GetString("ErrorsDetectedWhenTryingSerializeXmlFile", resourceCulture);
            }
        }

        internal static string ErrorTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorTitle", resourceCulture);
            }
        }

        internal static string Excel
        {
            get
            {
                return ResourceManager.GetString("Excel", resourceCulture);
            }
        }

        internal static string ExportToXlsx
        {
            get
            {
                return ResourceManager.GetString("ExportToXlsx", resourceCulture);
            }
        }

        internal static string FileCannotBeImported
        {
            get
            {
                return ResourceManager.GetString("FileCannotBeImported", resourceCulture);
            }
        }

        internal static string GeminiConnected
        {
            get
            {
                return ResourceManager.GetString("GeminiConnected", resourceCulture);
            }
        }

        internal static string GenerateNewOrderNr
        {
            get
            {
                return ResourceManager.GetString("GenerateNewOrderNr", resourceCulture);
            }
        }

        internal static string GeoLocation
        {
            get
            {
                return ResourceManager.GetString("GeoLocation", resourceCulture);
            }
        }

        internal static string HasAttachmentsNotes
        {
            get
            {
                return ResourceManager.GetString("HasAttachmentsNotes", resourceCulture);
            }
        }

        internal static string Import2
        {
            get
            {
                return ResourceManager.GetString("Import2", resourceCulture);
            }
        }

        internal static string ImportCorrections
        {
            get
            {
                return ResourceManager.GetString("ImportCorrections", resourceCulture);
            }
        }

        internal static string ImportFromXlsx
        {
            get
            {
                return ResourceManager.GetString("ImportFromXlsx", resourceCulture);
            }
        }

        internal static string ImportDescriptions
        {
            get
            {
                return ResourceManager.GetString("ImportDescriptions", resourceCulture);
            }
        }

        internal static string ImportNewPosts
        {
            get
            {
                return ResourceManager.GetString("ImportNewPosts", resourceCulture);
            }
        }

        internal static string ImportPrices
        {
            get
            {
                return ResourceManager.GetString("ImportPrices", resourceCulture);
            }
        }

        internal static string ImportProject
        {
            get
            {
                return ResourceManager.GetString("ImportProject", resourceCulture);
            }
        }

        internal static string InvalidData
        {
            get
            {
                return ResourceManager.GetString("InvalidData", resourceCulture);
            }
        }

        internal static string InvalidXmlFile
        {
            get
            {
                return ResourceManager.GetString("InvalidXmlFile", resourceCulture);
            }
        }

        internal static string KeepExistingOrderNr
        {
            get
            {
                return ResourceManager.GetString("KeepExistingOrderNr", resourceCulture);
            }
        }

        internal static string MeasurementItem
        {
            get
            {
                return ResourceManager.GetString("MeasurementItem", resourceCulture);
            }
        }

        internal static string MeasurementList
        {
            get
            {
                return ResourceManager.GetString("MeasurementList", resourceCulture);
            }
        }

        internal static string MeasurementObjects
        {
            get
            {
                return ResourceManager.GetString("MeasurementObjects", resourceCulture);
            }
        }

        internal static string MeasurementObjectsOpt
        {
            get
            {
                return ResourceManager.GetString("MeasurementObjectsOpt", resourceCulture);
            }
        }

        internal static string MeasurementOriginOpt
        {
            get
            {
                return ResourceManager.GetString("MeasurementOriginOpt", resourceCulture);
            }
        }

        internal static string MeasurementOverview
        {
            get
            {
                return ResourceManager.GetString("MeasurementOverview", resourceCulture);
            }
        }

        internal static string MeasurementStatusesOpt
        {
            get
            {
                return ResourceManager.GetString("MeasurementStatusesOpt", resourceCulture);
            }
        }

        internal static string MenuItemViewCostGroups
        {
            get
            {
                return ResourceManager.GetString("MenuItemViewCostGroups", resourceCulture);
            }
        }

        internal static string Name
        {
            get
            {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        internal static string NotInvoicedOpt
        {
            get
            {
                return ResourceManager.GetString("NotInvoicedOpt", resourceCulture);
            }
        }

        internal static string Number
        {
            get
            {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }

        internal static string NumberOfRecipients
        {
            get
            {
                return ResourceManager.GetString("NumberOfRecipients", resourceCulture);
            }
        }

        internal static string OfferContainsChangedPost
        {
            get
            {
                return ResourceManager.GetString("OfferContainsChangedPost", resourceCulture);
            }
        }

        internal static string OfferContainsExpiredPost
        {
            get
            {
                return ResourceManager.GetString("OfferContainsExpiredPost", resourceCulture);
            }
        }

        internal static string OfferedPostCost
        {
            get
            {
                return ResourceManager.GetString("OfferedPostCost", resourceCulture);
            }
        }

        internal static string OfferedQuantity
        {
            get
            {
                return ResourceManager.GetString("OfferedQuantity", resourceCulture);
            }
        }

        internal static string OfferedUnit
        {
            get
            {
                return ResourceManager.GetString("OfferedUnit", resourceCulture);
            }
        }

        internal static string OfferedUnitCost
        {
            get
            {
                return ResourceManager.GetString("OfferedUnitCost", resourceCulture);
            }
        }

        internal static string OfferFrom
        {
            get
            {
                return ResourceManager.GetString("OfferFrom", resourceCulture);
            }
        }

        internal static string OpenProjectInConnected
        {
            get
            {
                return ResourceManager.GetString("OpenProjectInConnected", resourceCulture);
            }
        }

        internal static string OutgoingInvoicesOpt
        {
            get
            {
                return ResourceManager.GetString("OutgoingInvoicesOpt", resourceCulture);
            }
        }

        internal static string Pdf
        {
            get
            {
                return ResourceManager.GetString("Pdf", resourceCulture);
            }
        }

        internal static string PostChangedInBudget
        {
            get
            {
                return ResourceManager.GetString("PostChangedInBudget", resourceCulture);
            }
        }

        internal static string PostExpiredInBudget
        {
            get
            {
                return ResourceManager.GetString("PostExpiredInBudget", resourceCulture);
            }
        }

        internal static string PostPricesImported
        {
            get
            {
                return ResourceManager.GetString("PostPricesImported", resourceCulture);
            }
        }

        internal static string PriceRequest
        {
            get
            {
                return ResourceManager.GetString("PriceRequest", resourceCulture);
            }
        }

        internal static string ProjectImported
        {
            get
            {
                return ResourceManager.GetString("ProjectImported", resourceCulture);
            }
        }

        internal static string ProjectResourcesHide
        {
            get
            {
                return ResourceManager.GetString("ProjectResourcesHide", resourceCulture);
            }
        }

        internal static string ProjectResourcesShow
        {
            get
            {
                return ResourceManager.GetString("ProjectResourcesShow", resourceCulture);
            }
        }

        internal static string ProjectX
        {
            get
            {
                return ResourceManager.GetString("ProjectX", resourceCulture);
            }
        }

        internal static string ResourcesAddedToBudget
        {
            get
            {
                return ResourceManager.GetString("ResourcesAddedToBudget", resourceCulture);
            }
        }

        internal static string ReviewBlockingPosts
        {
            get
            {
                return ResourceManager.GetString("ReviewBlockingPosts", resourceCulture);
            }
        }

        internal static string RevisionControl1
        {
            get
            {
                return ResourceManager.GetString("RevisionControl1", resourceCulture);
            }
        }

        internal static string RevisionControl2
        {
            get
            {
                return ResourceManager.GetString("RevisionControl2", resourceCulture);
            }
        }

        internal static string SaveFileSystemError
        {
            get
            {
                return ResourceManager.GetString("SaveFileSystemError", resourceCulture);
            }
        }

        internal static string SelectResToTender
        {
            get
            {
                return ResourceManager.GetString("SelectResToTender", resourceCulture);
            }
        }

        internal static string SelectedRows
        {
            get
            {
                return ResourceManager.GetString("SelectedRows", resourceCulture);
            }
        }

        internal static string Send
        {
            get
            {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }

        internal static string SendOrder
        {
            get
            {
                return ResourceManager.GetString("SendOrder", resourceCulture);
            }
        }

        internal static string SendPriceRequest
        {
            get
            {
                return ResourceManager.GetString("SendPriceRequest", resourceCulture);
            }
        }

        internal static string ShowAll
        {
            get
            {
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }

        internal static string ShowAllOpt
        {
            get
            {
                return ResourceManager.GetString("ShowAllOpt", resourceCulture);
            }
        }

        internal static string ShowPostMeasurements
        {
            get
            {
                return ResourceManager.GetString("ShowPostMeasurements", resourceCulture);
            }
        }

        internal static string Status
        {
            get
            {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }

        internal static string Subcontracting
        {
            get
            {
                return ResourceManager.GetString("Subcontracting", resourceCulture);
            }
        }

        internal static string TenderBudgetNoDelete
        {
            get
            {
                return ResourceManager.GetString("TenderBudgetNoDelete", resourceCulture);
            }
        }

        internal static string TenderPostRequireReview
        {
            get
            {
                return ResourceManager.GetString("TenderPostRequireReview", resourceCulture);
            }
        }

        internal static string Type
        {
            get
            {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }

        internal static string UnitCostChange
        {
            get
            {
                return ResourceManager.GetString("UnitCostChange", resourceCulture);
            }
        }

        internal static string UnspecifiedOpt
        {
            get
            {
                return ResourceManager.GetString("UnspecifiedOpt", resourceCulture);
            }
        }

        internal static string Warning
        {
            get
            {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        internal static string WarningAddingPostToTender
        {
            get
            {
                return ResourceManager.GetString("WarningAddingPostToTender", resourceCulture);
            }
        }

        internal static string WarningAddingResToTender
        {
            get
            {
                return ResourceManager.GetString("WarningAddingResToTender", resourceCulture);
            }
        }

        internal static string WorkCodes
        {
            get
            {
                return ResourceManager.GetString("WorkCodes", resourceCulture);
            }
        }

        internal static string XlsDublicatePostNr
        {
            get
            {
                return ResourceManager.GetString("XlsDublicatePostNr", resourceCulture);
            }
        }

        internal static string XlsExportDone
        {
            get
            {
                return ResourceManager.GetString("XlsExportDone", resourceCulture);
            }
        }

        internal static string XlsImportDone
        {
            get
            {
                return ResourceManager.GetString("XlsImportDone", resourceCulture);
            }
        }

        internal static string XlsImportPrices
        {
            get
            {
                return ResourceManager.GetString("XlsImportPrices", resourceCulture);
            }
        }

        internal static string XlsMissingColumns
        {
            get
            {
                return ResourceManager.GetString("XlsMissingColumns", resourceCulture);
            }
        }

        internal static string XlsMissingPrices
        {
            get
            {
                return ResourceManager.GetString("XlsMissingPrices", resourceCulture);
            }
        }

        internal static string Xml
        {
            get
            {
                return ResourceManager.GetString("Xml", resourceCulture);
            }
        }

        internal static string XmlFileSchemaValidationFailed
        {
            get
            {
                return ResourceManager.GetString("XmlFileSchemaValidationFailed", resourceCulture);
            }
        }

        internal static string XmlImportFailed
        {
            get
            {
                return ResourceManager.GetString("XmlImportFailed", resourceCulture);
            }
        }
    }
}
