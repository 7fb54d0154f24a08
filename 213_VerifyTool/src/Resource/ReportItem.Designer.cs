namespace VerifyTool.Resource {
    /// <summary>
    ///   The ReportItem strings (ReportItem.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportItem {
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VerifyTool.Resource.ReportItem", typeof(ReportItem).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string ComputerInformation {
            get {
                return ResourceManager.GetString("ComputerInformation");
            }
        }
        
        internal static string FileResult {
            get {
                return ResourceManager.GetString("FileResult");
            }
        }
        
        internal static string OverallResult {
            get {
                return ResourceManager.GetString("OverallResult");
            }
        }
        
        internal static string Overallresult_Title {
            get {
                return ResourceManager.GetString("Overallresult_Title");
            }
        }
        
        internal static string ProductInformation {
            get {
                return ResourceManager.GetString("ProductInformation");
            }
        }
        
        internal static string ProductResult {
            get {
                return ResourceManager.GetString("ProductResult");
            }
        }
        
        internal static string VerifyInformation {
            get {
                return ResourceManager.GetString("VerifyInformation");
            }
        }
    }
}
