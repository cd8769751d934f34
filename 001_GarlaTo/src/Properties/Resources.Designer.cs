namespace GarlaTo.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("GarlaTo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string strCashClose {
            get {
                return ResourceManager.GetString("strCashClose", resourceCulture);
            }
        }
        
        internal static string strCashClosed {
            get {
                return ResourceManager.GetString("strCashClosed", resourceCulture);
            }
        }
        
        internal static string strCashOpen {
            get {
                return ResourceManager.GetString("strCashOpen", resourceCulture);
            }
        }
        
        internal static string strCashOpened {
            get {
                return ResourceManager.GetString("strCashOpened", resourceCulture);
            }
        }
        
        internal static string strCashRecorderError {
            get {
                return ResourceManager.GetString("strCashRecorderError", resourceCulture);
            }
        }
        
        internal static string strConfirmation {
            get {
                return ResourceManager.GetString("strConfirmation", resourceCulture);
            }
        }
        
        internal static string strError {
            get {
                return ResourceManager.GetString("strError", resourceCulture);
            }
        }
        
        internal static string strIncorrectBaudRateValue {
            get {
                return ResourceManager.GetString("strIncorrectBaudRateValue", resourceCulture);
            }
        }
        
        internal static string strIncorrectComPortName {
            get {
                return ResourceManager.GetString("strIncorrectComPortName", resourceCulture);
            }
        }
        
        internal static string strClosingCashCheck {
            get {
                return ResourceManager.GetString("strClosingCashCheck", resourceCulture);
            }
        }
    }
}
