namespace VerifyTool.Resource {
    /// <summary>
    ///   The UnitResource strings (UnitResource.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UnitResource {
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VerifyTool.Resource.UnitResource", typeof(UnitResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Byte {
            get {
                return ResourceManager.GetString("Byte");
            }
        }
        
        internal static string Failed {
            get {
                return ResourceManager.GetString("Failed");
            }
        }
        
        internal static string Missing {
            get {
                return ResourceManager.GetString("Missing");
            }
        }
        
        internal static string NotApplicable {
            get {
                return ResourceManager.GetString("NotApplicable");
            }
        }
        
        internal static string Passed {
            get {
                return ResourceManager.GetString("Passed");
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning");
            }
        }
        
        internal static string X64 {
            get {
                return ResourceManager.GetString("X64");
            }
        }
        
        internal static string X86 {
            get {
                return ResourceManager.GetString("X86");
            }
        }
    }
}
