namespace Misazo.MeldeVan.Shell.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::Misazo.MeldeVan.Localization.LocalizedResourceManager("Misazo.MeldeVan.Shell.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string ChooseServer {
            get {
                return ResourceManager.GetString("ChooseServer", resourceCulture);
            }
        }

        internal static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }

        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string InactiveAccount {
            get {
                return ResourceManager.GetString("InactiveAccount", resourceCulture);
            }
        }

        internal static string NewerVersionDetected {
            get {
                return ResourceManager.GetString("NewerVersionDetected", resourceCulture);
            }
        }

        internal static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }

        internal static string ProAmdIsAlreadyRunning {
            get {
                return ResourceManager.GetString("ProAmdIsAlreadyRunning", resourceCulture);
            }
        }

        internal static string ProductChanged {
            get {
                return ResourceManager.GetString("ProductChanged", resourceCulture);
            }
        }

        internal static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }

        internal static string SignOut {
            get {
                return ResourceManager.GetString("SignOut", resourceCulture);
            }
        }

        internal static string SwitchToTenant {
            get {
                return ResourceManager.GetString("SwitchToTenant", resourceCulture);
            }
        }

        internal static string TenantMismatch {
            get {
                return ResourceManager.GetString("TenantMismatch", resourceCulture);
            }
        }

        internal static string TenantMismatchText {
            get {
                return ResourceManager.GetString("TenantMismatchText", resourceCulture);
            }
        }

        internal static string UpdateConcurrencyError {
            get {
                return ResourceManager.GetString("UpdateConcurrencyError", resourceCulture);
            }
        }

        internal static string Updates {
            get {
                return ResourceManager.GetString("Updates", resourceCulture);
            }
        }

        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        internal static string YouWhereSignedOutOfGeminiConnected {
            get {
                return ResourceManager.GetString("YouWhereSignedOutOfGeminiConnected", resourceCulture);
            }
        }
    }
}
