namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Driver.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Error_InvalidCommand {
            get {
                return ResourceManager.GetString("Error_InvalidCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This command or property can not be set..
        /// </summary>
        internal static string Error_InvalidPropertyOrCommandIsSet {
            get {
                return ResourceManager.GetString("Error_InvalidPropertyOrCommandIsSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time setting is wrong..
        /// </summary>
        internal static string Error_InvalidTimeStep {
            get {
                return ResourceManager.GetString("Error_InvalidTimeStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command is not available on Demo Mode..
        /// </summary>
        internal static string Error_NotAvalilableOnDemo {
            get {
                return ResourceManager.GetString("Error_NotAvalilableOnDemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Program Commands are not available in Initial Time-Program..
        /// </summary>
        internal static string Error_TimeProgramInInitial {
            get {
                return ResourceManager.GetString("Error_TimeProgramInInitial", resourceCulture);
            }
        }
    }
}
