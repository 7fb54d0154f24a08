namespace GC2030HwErr {
    /// <summary>
    ///   The error information table read by ErrorInformationList (ErrorInformationResource.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorInformationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("GC2030HwErr.ErrorInformationResource", typeof(ErrorInformationResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   The XML of a List&lt;ErrorInformation&gt; (Code, Level, UnitType of each hardware error).
        /// </summary>
        internal static string ErrorInformation {
            get {
                return ResourceManager.GetString("ErrorInformation");
            }
        }
    }
}
