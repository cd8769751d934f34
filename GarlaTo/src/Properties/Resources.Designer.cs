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
        
        internal static string strClose {
            get {
                return ResourceManager.GetString("strClose", resourceCulture);
            }
        }
        
        internal static string strConfirmation {
            get {
                return ResourceManager.GetString("strConfirmation", resourceCulture);
            }
        }
        
        internal static string strDeleteDoc {
            get {
                return ResourceManager.GetString("strDeleteDoc", resourceCulture);
            }
        }
        
        internal static string strDeleteDocLine {
            get {
                return ResourceManager.GetString("strDeleteDocLine", resourceCulture);
            }
        }
        
        internal static string strDocIsChanged {
            get {
                return ResourceManager.GetString("strDocIsChanged", resourceCulture);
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
        
        internal static string strLoadTable {
            get {
                return ResourceManager.GetString("strLoadTable", resourceCulture);
            }
        }
        
        internal static string strDownloadTable {
            get {
                return ResourceManager.GetString("strDownloadTable", resourceCulture);
            }
        }
        
        internal static string strDeleteTableRows {
            get {
                return ResourceManager.GetString("strDeleteTableRows", resourceCulture);
            }
        }
        
        internal static string strNewDisgatherDoc {
            get {
                return ResourceManager.GetString("strNewDisgatherDoc", resourceCulture);
            }
        }
        
        internal static string strUploadTable {
            get {
                return ResourceManager.GetString("strUploadTable", resourceCulture);
            }
        }
        
        internal static string strSaveTable {
            get {
                return ResourceManager.GetString("strSaveTable", resourceCulture);
            }
        }
        
        internal static string strTemplateInsertUpdate {
            get {
                return ResourceManager.GetString("strTemplateInsertUpdate", resourceCulture);
            }
        }
        
        internal static string strTemplateDeleteLog {
            get {
                return ResourceManager.GetString("strTemplateDeleteLog", resourceCulture);
            }
        }
        internal static string strInsertDocLine {
            get {
                return ResourceManager.GetString("strInsertDocLine", resourceCulture);
            }
        }

        internal static string strDeleteRequisition {
            get {
                return ResourceManager.GetString("strDeleteRequisition", resourceCulture);
            }
        }
        
        internal static string strNoDepartments {
            get {
                return ResourceManager.GetString("strNoDepartments", resourceCulture);
            }
        }
        
        internal static string strOrderIsChanged {
            get {
                return ResourceManager.GetString("strOrderIsChanged", resourceCulture);
            }
        }
        
        internal static string strRowChanged {
            get {
                return ResourceManager.GetString("strRowChanged", resourceCulture);
            }
        }
        
        internal static string strUndefined {
            get {
                return ResourceManager.GetString("strUndefined", resourceCulture);
            }
        }
        
        internal static string strUpdateDocLine {
            get {
                return ResourceManager.GetString("strUpdateDocLine", resourceCulture);
            }
        }

        internal static string strClosingCashCheck {
            get {
                return ResourceManager.GetString("strClosingCashCheck", resourceCulture);
            }
        }
        
        internal static string strDeleteShiftIn {
            get {
                return ResourceManager.GetString("strDeleteShiftIn", resourceCulture);
            }
        }
        
        internal static string strDeleteShiftsIn {
            get {
                return ResourceManager.GetString("strDeleteShiftsIn", resourceCulture);
            }
        }
        
        internal static string strDeleteShiftOut {
            get {
                return ResourceManager.GetString("strDeleteShiftOut", resourceCulture);
            }
        }
        
        internal static string strDeleteShiftsOut {
            get {
                return ResourceManager.GetString("strDeleteShiftsOut", resourceCulture);
            }
        }
        
        internal static string strShiftOutUploadDepartmentError {
            get {
                return ResourceManager.GetString("strShiftOutUploadDepartmentError", resourceCulture);
            }
        }
    }
}
