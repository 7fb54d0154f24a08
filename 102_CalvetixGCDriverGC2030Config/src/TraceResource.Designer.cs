namespace Calvetix.GCDriver.GC2030Config {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TraceResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TraceResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030Config.TraceResource", typeof(TraceResource).Assembly);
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

        /// <summary>
        ///   Looks up a localized string similar to Add insert flow({0} {1}).
        /// </summary>
        internal static string AUX_AddFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_AddFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add insert flow &amp; Pressure({0} {1}, {2} {3}).
        /// </summary>
        internal static string AUX_AddFlowPress_FORMAT {
            get {
                return ResourceManager.GetString("AUX_AddFlowPress_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AFT APC pressure({0} {1}).
        /// </summary>
        internal static string AUX_AFTApcpress_FORMAT {
            get {
                return ResourceManager.GetString("AUX_AFTApcpress_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAR column flow({0} {1}).
        /// </summary>
        internal static string AUX_CarColumnFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_CarColumnFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Car flow({0} {1}).
        /// </summary>
        internal static string AUX_CarFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_CarFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAR linear velocity({0} {1}).
        /// </summary>
        internal static string AUX_CarLVeleocity_FORMAT {
            get {
                return ResourceManager.GetString("AUX_CarLVeleocity_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAR pressure({0} {1}).
        /// </summary>
        internal static string AUX_CarPress_FORMAT {
            get {
                return ResourceManager.GetString("AUX_CarPress_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAR reference flow({0} {1}).
        /// </summary>
        internal static string AUX_CarRFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_CarRFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Det air flow({0} {1}).
        /// </summary>
        internal static string AUX_DetAirFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_DetAirFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Det discharge flow({0} {1}).
        /// </summary>
        internal static string AUX_DetDischargeFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_DetDischargeFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Det ECD gas flow({0} {1}).
        /// </summary>
        internal static string AUX_DetEcdGasFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_DetEcdGasFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Det H2 flow({0} {1}).
        /// </summary>
        internal static string AUX_DetH2Flow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_DetH2Flow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Det make-up gas flow({0} {1}).
        /// </summary>
        internal static string AUX_DetMakeup_FORMAT {
            get {
                return ResourceManager.GetString("AUX_DetMakeup_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Det reference flow({0} {1}).
        /// </summary>
        internal static string AUX_DetReferenceFlow {
            get {
                return ResourceManager.GetString("AUX_DetReferenceFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INJ linear velocity({0} {1}).
        /// </summary>
        internal static string AUX_InjLinearVerocity_FORMAT {
            get {
                return ResourceManager.GetString("AUX_InjLinearVerocity_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INJ purge flow(1 mL/min).
        /// </summary>
        internal static string AUX_InjPurgeFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_InjPurgeFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INJ reference flow({0} {1}).
        /// </summary>
        internal static string AUX_InjReferenceFlow_FORMAT {
            get {
                return ResourceManager.GetString("AUX_InjReferenceFlow_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INJ split ratio({0}).
        /// </summary>
        internal static string AUX_InjSplitRatio_FORMAT {
            get {
                return ResourceManager.GetString("AUX_InjSplitRatio_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INJ temperature({0} {1}).
        /// </summary>
        internal static string AUX_InjTemp_FORMAT {
            get {
                return ResourceManager.GetString("AUX_InjTemp_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oven temperature.
        /// </summary>
        internal static string AUX_OvenTemp {
            get {
                return ResourceManager.GetString("AUX_OvenTemp", resourceCulture);
            }
        }
    }
}
