namespace Misazo.MeldeVan.Statistics.Properties {
    using Misazo.MeldeVan.Localization;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [LocalizationAttribute("6d432565-07ce-4202-8e91-813456996d11")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::Misazo.MeldeVan.Localization.LocalizedResourceManager("Misazo.MeldeVan.Statistics.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _PriceRequest {
            get {
                return ResourceManager.GetString("_PriceRequest", resourceCulture);
            }
        }

        internal static string Addition {
            get {
                return ResourceManager.GetString("Addition", resourceCulture);
            }
        }
        
        internal static string AdditionsBudget {
            get {
                return ResourceManager.GetString("AdditionsBudget", resourceCulture);
            }
        }
        
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        internal static string Budget {
            get {
                return ResourceManager.GetString("Budget", resourceCulture);
            }
        }
        
        internal static string Corrections {
            get {
                return ResourceManager.GetString("Corrections", resourceCulture);
            }
        }
        
        internal static string CostgroupMissing {
            get {
                return ResourceManager.GetString("CostgroupMissing", resourceCulture);
            }
        }
        
        internal static string EconomyReport {
            get {
                return ResourceManager.GetString("EconomyReport", resourceCulture);
            }
        }
        
        internal static string ExportToXlsx {
            get {
                return ResourceManager.GetString("ExportToXlsx", resourceCulture);
            }
        }
        
        internal static string LeftHoursTip {
            get {
                return ResourceManager.GetString("LeftHoursTip", resourceCulture);
            }
        }
        
        internal static string LeftToProduceTip {
            get {
                return ResourceManager.GetString("LeftToProduceTip", resourceCulture);
            }
        }
        
        internal static string LocationCodeStatistics {
            get {
                return ResourceManager.GetString("LocationCodeStatistics", resourceCulture);
            }
        }
        
        internal static string MachineHours {
            get {
                return ResourceManager.GetString("MachineHours", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string OriginalBudget {
            get {
                return ResourceManager.GetString("OriginalBudget", resourceCulture);
            }
        }
        
        internal static string ProdCodeStat {
            get {
                return ResourceManager.GetString("ProdCodeStat", resourceCulture);
            }
        }
        
        internal static string PrognosisTip {
            get {
                return ResourceManager.GetString("PrognosisTip", resourceCulture);
            }
        }
        
        internal static string ResourceStatistics {
            get {
                return ResourceManager.GetString("ResourceStatistics", resourceCulture);
            }
        }
        
        internal static string TimeStatistics {
            get {
                return ResourceManager.GetString("TimeStatistics", resourceCulture);
            }
        }
        
        internal static string TotalHours {
            get {
                return ResourceManager.GetString("TotalHours", resourceCulture);
            }
        }
        
        internal static string Unspecified {
            get {
                return ResourceManager.GetString("Unspecified", resourceCulture);
            }
        }
        
        internal static string UnspecifiedHours {
            get {
                return ResourceManager.GetString("UnspecifiedHours", resourceCulture);
            }
        }
        
        internal static string WorkerHours {
            get {
                return ResourceManager.GetString("WorkerHours", resourceCulture);
            }
        }
        
        internal static string WorkingFolderNotSet {
            get {
                return ResourceManager.GetString("WorkingFolderNotSet", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
