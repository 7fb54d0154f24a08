namespace Calvetix.GCDriver.GC2030.GenericItem {
    /// <summary>
    ///   ŒŸõ‚³‚ê‚½—~‚µ‚¢‘ã—ðƒ^ƒCƒv‚È‚Ç‚ðŽæ“¾‚·‚é‚½‚ß‚Ì Strongly Typed Resource ƒNƒ‰ƒXB
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GenericItemResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GenericItemResource() {
        }
        
        /// <summary>
        ///   ‚±‚ÌƒNƒ‰ƒX‚ÅŽg—p‚³‚ê‚Ä‚¢‚éƒLƒƒƒbƒVƒ…ÏÝŒ©o‚µ ResourceManager ƒCƒ“ƒXƒ^ƒ“ƒX‚ð•Ô‚µ‚Ü‚·B
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030.GenericItem.GenericItemResource", typeof(GenericItemResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   ‚±‚ÌÏÝŒ©o‚µ ResourceManager ‚ðŽg—p‚µ‚‚½ Strongly Typed Resource ‚ÌŒÅ—L‚ÌƒJƒŒƒ“ƒgƒJƒ‹ƒ`ƒƒ[‚ðƒI[ƒo[ƒ‰ƒCƒh‚µ‚Ü‚·B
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
        
        /// <summary>
        ///   ‚·‚×‚Ä‚Ì•¶Žš—ñ‚ðŒŸõB
        /// </summary>
        internal static string Relay {
            get {
                return ResourceManager.GetString("Relay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ‚·‚×‚Ä‚Ì•¶Žš—ñ‚ðŒŸõB
        /// </summary>
        internal static string SystemCheck {
            get {
                return ResourceManager.GetString("SystemCheck", resourceCulture);
            }
        }
    }
}
