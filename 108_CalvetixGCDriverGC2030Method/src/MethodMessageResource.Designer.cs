namespace Calvetix.GCDriver.GC2030Method {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MethodMessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal MethodMessageResource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030Method.MethodMessageResource", typeof(MethodMessageResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of the value is not correct.
        /// </summary>
        internal static string Error_InvalidDataType {
            get {
                return ResourceManager.GetString("Error_InvalidDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The program is not valid.
        /// </summary>
        internal static string Error_InvalidProgram {
            get {
                return ResourceManager.GetString("Error_InvalidProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value is not valid. {0}
        /// </summary>
        internal static string Error_InvalidValue {
            get {
                return ResourceManager.GetString("Error_InvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Possible values: {0}
        /// </summary>
        internal static string Range_PossibleValue {
            get {
                return ResourceManager.GetString("Range_PossibleValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to , 
        /// </summary>
        internal static string Range_PossibleValue_Delimiter {
            get {
                return ResourceManager.GetString("Range_PossibleValue_Delimiter", resourceCulture);
            }
        }
    }
}
