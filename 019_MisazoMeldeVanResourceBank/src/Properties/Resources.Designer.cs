namespace Misazo.MeldeVan.ResourceBank.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Misazo.MeldeVan.Localization.LocalizationAttribute("eac68e6a-1739-42dc-a364-ad7c6520e9bb")]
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
                    global::System.Resources.ResourceManager temp = new global::Misazo.MeldeVan.Localization.LocalizedResourceManager("Misazo.MeldeVan.ResourceBank.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string Active
        {
            get
            {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }

        internal static string AddAllResToBudget
        {
            get
            {
                return ResourceManager.GetString("AddAllResToBudget", resourceCulture);
            }
        }

        internal static string Added
        {
            get
            {
                return ResourceManager.GetString("Added", resourceCulture);
            }
        }

        internal static string AddNewTemplate
        {
            get
            {
                return ResourceManager.GetString("AddNewTemplate", resourceCulture);
            }
        }

        internal static string AddRemovePackage
        {
            get
            {
                return ResourceManager.GetString("AddRemovePackage", resourceCulture);
            }
        }

        internal static string All
        {
            get
            {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }

        internal static string AllOpt
        {
            get
            {
                return ResourceManager.GetString("AllOpt", resourceCulture);
            }
        }

        internal static string ArticleNr
        {
            get
            {
                return ResourceManager.GetString("ArticleNr", resourceCulture);
            }
        }

        internal static string BrowseExcelFile
        {
            get
            {
                return ResourceManager.GetString("BrowseExcelFile", resourceCulture);
            }
        }

        internal static string CalculateResource
        {
            get
            {
                return ResourceManager.GetString("CalculateResource", resourceCulture);
            }
        }

        internal static string CannotDeleteGroup
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteGroup", resourceCulture);
            }
        }

        internal static string CannotDeleteMachine
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteMachine", resourceCulture);
            }
        }

        internal static string CannotDeleteResourceInUse
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteResourceInUse", resourceCulture);
            }
        }

        internal static string CannotDeleteWorker
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteWorker", resourceCulture);
            }
        }

        internal static string ChangeMarkupInRes
        {
            get
            {
                return ResourceManager.GetString("ChangeMarkupInRes", resourceCulture);
            }
        }

        internal static string ChangeName
        {
            get
            {
                return ResourceManager.GetString("ChangeName", resourceCulture);
            }
        }

        internal static string ChooseRelatedResources
        {
            get
            {
                return ResourceManager.GetString("ChooseRelatedResources", resourceCulture);
            }
        }

        internal static string ClearGroup
        {
            get
            {
                return ResourceManager.GetString("ClearGroup", resourceCulture);
            }
        }

        internal static string ClearGroupWarning
        {
            get
            {
                return ResourceManager.GetString("ClearGroupWarning", resourceCulture);
            }
        }

        internal static string Code
        {
            get
            {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }

        internal static string CodeMustBeUnique
        {
            get
            {
                return ResourceManager.GetString("CodeMustBeUnique", resourceCulture);
            }
        }

        internal static string ConfermResourceDeletion
        {
            get
            {
                return ResourceManager.GetString("ConfermResourceDeletion", resourceCulture);
            }
        }

        internal static string Date
        {
            get
            {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }

        internal static string Default
        {
            get
            {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }

        internal static string DeleteAssignedMachines
        {
            get
            {
                return ResourceManager.GetString("DeleteAssignedMachines", resourceCulture);
            }
        }

        internal static string Deleted
        {
            get
            {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }

        internal static string DeleteSelectedMachines
        {
            get
            {
                return ResourceManager.GetString("DeleteSelectedMachines", resourceCulture);
            }
        }

        internal static string DeleteSelectedWorkers
        {
            get
            {
                return ResourceManager.GetString("DeleteSelectedWorkers", resourceCulture);
            }
        }

        internal static string DeleteUnusedMachines
        {
            get
            {
                return ResourceManager.GetString("DeleteUnusedMachines", resourceCulture);
            }
        }

        internal static string DeleteUnusedWorkers
        {
            get
            {
                return ResourceManager.GetString("DeleteUnusedWorkers", resourceCulture);
            }
        }

        internal static string DeleteWorkerAddCost
        {
            get
            {
                return ResourceManager.GetString("DeleteWorkerAddCost", resourceCulture);
            }
        }

        internal static string DeleteWorkerAddFeeCode
        {
            get
            {
                return ResourceManager.GetString("DeleteWorkerAddFeeCode", resourceCulture);
            }
        }

        internal static string DeleteWorkerAddresses
        {
            get
            {
                return ResourceManager.GetString("DeleteWorkerAddresses", resourceCulture);
            }
        }

        internal static string Discount
        {
            get
            {
                return ResourceManager.GetString("Discount", resourceCulture);
            }
        }

        internal static string DoubleNamesProhibited
        {
            get
            {
                return ResourceManager.GetString("DoubleNamesProhibited", resourceCulture);
            }
        }

        internal static string DuplicateName
        {
            get
            {
                return ResourceManager.GetString("DuplicateName", resourceCulture);
            }
        }

        internal static string Edit
        {
            get
            {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }

        internal static string EnterTemplateName
        {
            get
            {
                return ResourceManager.GetString("EnterTemplateName", resourceCulture);
            }
        }

        internal static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string ErrorDeletingDefaultBank
        {
            get
            {
                return ResourceManager.GetString("ErrorDeletingDefaultBank", resourceCulture);
            }
        }

        internal static string ErrorGroupMissing
        {
            get
            {
                return ResourceManager.GetString("ErrorGroupMissing", resourceCulture);
            }
        }

        internal static string ErrorNameMissing
        {
            get
            {
                return ResourceManager.GetString("ErrorNameMissing", resourceCulture);
            }
        }

        internal static string FeeCodeCantBeEmpty
        {
            get
            {
                return ResourceManager.GetString("FeeCodeCantBeEmpty", resourceCulture);
            }
        }

        internal static string FirstName
        {
            get
            {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }

        internal static string GroupWithSubresourceCannotDeactivate
        {
            get
            {
                return ResourceManager.GetString("GroupWithSubresourceCannotDeactivate", resourceCulture);
            }
        }

        internal static string Help
        {
            get
            {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }

        internal static string HideProjectRes
        {
            get
            {
                return ResourceManager.GetString("HideProjectRes", resourceCulture);
            }
        }

        internal static string IdentityOverlapping
        {
            get
            {
                return ResourceManager.GetString("IdentityOverlapping", resourceCulture);
            }
        }

        internal static string InvoicedPostResourcesCantChange
        {
            get
            {
                return ResourceManager.GetString("InvoicedPostResourcesCantChange", resourceCulture);
            }
        }

        internal static string LastName
        {
            get
            {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }

        internal static string MachineCodeCantBeEmpty
        {
            get
            {
                return ResourceManager.GetString("MachineCodeCantBeEmpty", resourceCulture);
            }
        }

        internal static string MachineCodeShouldBeUnique
        {
            get
            {
                return ResourceManager.GetString("MachineCodeShouldBeUnique", resourceCulture);
            }
        }

        internal static string ManageResourceBanks
        {
            get
            {
                return ResourceManager.GetString("ManageResourceBanks", resourceCulture);
            }
        }

        internal static string Mandatory
        {
            get
            {
                return ResourceManager.GetString("Mandatory", resourceCulture);
            }
        }

        internal static string MarkupPercent
        {
            get
            {
                return ResourceManager.GetString("MarkupPercent", resourceCulture);
            }
        }

        internal static string MenuItemManageGlobalRB
        {
            get
            {
                return ResourceManager.GetString("MenuItemManageGlobalRB", resourceCulture);
            }
        }

        internal static string Modified
        {
            get
            {
                return ResourceManager.GetString("Modified", resourceCulture);
            }
        }

        internal static string Name
        {
            get
            {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        internal static string NameIsMandatory
        {
            get
            {
                return ResourceManager.GetString("NameIsMandatory", resourceCulture);
            }
        }

        internal static string NameMustBeFilled
        {
            get
            {
                return ResourceManager.GetString("NameMustBeFilled", resourceCulture);
            }
        }

        internal static string NOBBNr
        {
            get
            {
                return ResourceManager.GetString("NOBBNr", resourceCulture);
            }
        }

        internal static string Notes
        {
            get
            {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }

        internal static string Optional
        {
            get
            {
                return ResourceManager.GetString("Optional", resourceCulture);
            }
        }

        internal static string ParentResources
        {
            get
            {
                return ResourceManager.GetString("ParentResources", resourceCulture);
            }
        }

        internal static string PleaseSelectFile
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectFile", resourceCulture);
            }
        }

        internal static string PleaseSelectTemplate
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectTemplate", resourceCulture);
            }
        }

        internal static string PreviousResName
        {
            get
            {
                return ResourceManager.GetString("PreviousResName", resourceCulture);
            }
        }

        internal static string MeldeVan5
        {
            get
            {
                return ResourceManager.GetString("MeldeVan5", resourceCulture);
            }
        }

        internal static string Print
        {
            get
            {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }

        internal static string ProductID
        {
            get
            {
                return ResourceManager.GetString("ProductID", resourceCulture);
            }
        }

        internal static string ProjectRB
        {
            get
            {
                return ResourceManager.GetString("ProjectRB", resourceCulture);
            }
        }

        internal static string ProjectResourceBank
        {
            get
            {
                return ResourceManager.GetString("ProjectResourceBank", resourceCulture);
            }
        }

        internal static string ProjectX
        {
            get
            {
                return ResourceManager.GetString("ProjectX", resourceCulture);
            }
        }

        internal static string PurchasePrice
        {
            get
            {
                return ResourceManager.GetString("PurchasePrice", resourceCulture);
            }
        }

        internal static string Resource
        {
            get
            {
                return ResourceManager.GetString("Resource", resourceCulture);
            }
        }

        internal static string ResourceGroup
        {
            get
            {
                return ResourceManager.GetString("ResourceGroup", resourceCulture);
            }
        }

        internal static string ResourcePackage
        {
            get
            {
                return ResourceManager.GetString("ResourcePackage", resourceCulture);
            }
        }

        internal static string ResourcesInFile
        {
            get
            {
                return ResourceManager.GetString("ResourcesInFile", resourceCulture);
            }
        }

        internal static string RetailPrice
        {
            get
            {
                return ResourceManager.GetString("RetailPrice", resourceCulture);
            }
        }

        internal static string RowsToImportWithTemplate
        {
            get
            {
                return ResourceManager.GetString("RowsToImportWithTemplate", resourceCulture);
            }
        }

        internal static string SaveAs
        {
            get
            {
                return ResourceManager.GetString("SaveAs", resourceCulture);
            }
        }

        internal static string SaveChangesToTemplate
        {
            get
            {
                return ResourceManager.GetString("SaveChangesToTemplate", resourceCulture);
            }
        }

        internal static string ShortName
        {
            get
            {
                return ResourceManager.GetString("ShortName", resourceCulture);
            }
        }

        internal static string ShowAllOpt
        {
            get
            {
                return ResourceManager.GetString("ShowAllOpt", resourceCulture);
            }
        }

        internal static string ShowAllResources
        {
            get
            {
                return ResourceManager.GetString("ShowAllResources", resourceCulture);
            }
        }

        internal static string ShowProjectRes
        {
            get
            {
                return ResourceManager.GetString("ShowProjectRes", resourceCulture);
            }
        }

        internal static string ShowRelatedResources
        {
            get
            {
                return ResourceManager.GetString("ShowRelatedResources", resourceCulture);
            }
        }

        internal static string SubresourceCannotDeactivate
        {
            get
            {
                return ResourceManager.GetString("SubresourceCannotDeactivate", resourceCulture);
            }
        }

        internal static string SubResources
        {
            get
            {
                return ResourceManager.GetString("SubResources", resourceCulture);
            }
        }

        internal static string SuccessfulImport
        {
            get
            {
                return ResourceManager.GetString("SuccessfulImport", resourceCulture);
            }
        }

        internal static string ToEditMode
        {
            get
            {
                return ResourceManager.GetString("ToEditMode", resourceCulture);
            }
        }

        internal static string Tools
        {
            get
            {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }

        internal static string ToSelectMode
        {
            get
            {
                return ResourceManager.GetString("ToSelectMode", resourceCulture);
            }
        }

        internal static string Type
        {
            get
            {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }

        internal static string Unchanged
        {
            get
            {
                return ResourceManager.GetString("Unchanged", resourceCulture);
            }
        }

        internal static string Unit
        {
            get
            {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }

        internal static string UnitCost
        {
            get
            {
                return ResourceManager.GetString("UnitCost", resourceCulture);
            }
        }

        internal static string Unspecified
        {
            get
            {
                return ResourceManager.GetString("Unspecified", resourceCulture);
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
    }
}
