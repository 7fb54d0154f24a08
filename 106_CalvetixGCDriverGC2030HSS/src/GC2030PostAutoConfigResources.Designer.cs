namespace Calvetix.GCDriver.GC2030HSS {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GC2030PostAutoConfigResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GC2030PostAutoConfigResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030HSS.GC2030PostAutoConfigResources", typeof(GC2030PostAutoConfigResources).Assembly);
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

        internal static string AFTModel_BackFlush {
            get {
                return ResourceManager.GetString("AFTModel_BackFlush", resourceCulture);
            }
        }

        internal static string AFTModel_BackFlush_x2 {
            get {
                return ResourceManager.GetString("AFTModel_BackFlush_x2", resourceCulture);
            }
        }

        internal static string AFTModel_Divider2_APC {
            get {
                return ResourceManager.GetString("AFTModel_Divider2_APC", resourceCulture);
            }
        }

        internal static string AFTModel_Divider2_NoAPC {
            get {
                return ResourceManager.GetString("AFTModel_Divider2_NoAPC", resourceCulture);
            }
        }

        internal static string AFTModel_Divider3 {
            get {
                return ResourceManager.GetString("AFTModel_Divider3", resourceCulture);
            }
        }

        internal static string AFTModel_HeartCut {
            get {
                return ResourceManager.GetString("AFTModel_HeartCut", resourceCulture);
            }
        }

        internal static string AFTModel_None {
            get {
                return ResourceManager.GetString("AFTModel_None", resourceCulture);
            }
        }

        internal static string AFTModel_Switch {
            get {
                return ResourceManager.GetString("AFTModel_Switch", resourceCulture);
            }
        }

        internal static string DemoModel_AF {
            get {
                return ResourceManager.GetString("DemoModel_AF", resourceCulture);
            }
        }

        internal static string DemoModel_AFBID {
            get {
                return ResourceManager.GetString("DemoModel_AFBID", resourceCulture);
            }
        }

        internal static string DemoModel_AFDual {
            get {
                return ResourceManager.GetString("DemoModel_AFDual", resourceCulture);
            }
        }

        internal static string DemoModel_AT {
            get {
                return ResourceManager.GetString("DemoModel_AT", resourceCulture);
            }
        }

        internal static string DemoModel_ATF {
            get {
                return ResourceManager.GetString("DemoModel_ATF", resourceCulture);
            }
        }

        internal static string DemoModel_Custom {
            get {
                return ResourceManager.GetString("DemoModel_Custom", resourceCulture);
            }
        }

        internal static string DetModel_AD {
            get {
                return ResourceManager.GetString("DetModel_AD", resourceCulture);
            }
        }

        internal static string DetModel_ADWide {
            get {
                return ResourceManager.GetString("DetModel_ADWide", resourceCulture);
            }
        }

        internal static string DetModel_BID {
            get {
                return ResourceManager.GetString("DetModel_BID", resourceCulture);
            }
        }

        internal static string DetModel_ECD {
            get {
                return ResourceManager.GetString("DetModel_ECD", resourceCulture);
            }
        }

        internal static string DetModel_FID {
            get {
                return ResourceManager.GetString("DetModel_FID", resourceCulture);
            }
        }

        internal static string DetModel_FPD {
            get {
                return ResourceManager.GetString("DetModel_FPD", resourceCulture);
            }
        }

        internal static string DetModel_FTD {
            get {
                return ResourceManager.GetString("DetModel_FTD", resourceCulture);
            }
        }

        internal static string DetModel_None {
            get {
                return ResourceManager.GetString("DetModel_None", resourceCulture);
            }
        }

        internal static string DetModel_TCD_S {
            get {
                return ResourceManager.GetString("DetModel_TCD_S", resourceCulture);
            }
        }

        internal static string InjModel_Flow {
            get {
                return ResourceManager.GetString("InjModel_Flow", resourceCulture);
            }
        }

        internal static string InjModel_None {
            get {
                return ResourceManager.GetString("InjModel_None", resourceCulture);
            }
        }

        internal static string InjModel_OCI {
            get {
                return ResourceManager.GetString("InjModel_OCI", resourceCulture);
            }
        }

        internal static string InjModel_PTV {
            get {
                return ResourceManager.GetString("InjModel_PTV", resourceCulture);
            }
        }

        internal static string InjModel_SINJ {
            get {
                return ResourceManager.GetString("InjModel_SINJ", resourceCulture);
            }
        }

        internal static string InjModel_SPL {
            get {
                return ResourceManager.GetString("InjModel_SPL", resourceCulture);
            }
        }

        internal static string InjModel_WBI {
            get {
                return ResourceManager.GetString("InjModel_WBI", resourceCulture);
            }
        }

        internal static string OptionRelay_AB {
            get {
                return ResourceManager.GetString("OptionRelay_AB", resourceCulture);
            }
        }

        internal static string OptionRelay_AC {
            get {
                return ResourceManager.GetString("OptionRelay_AC", resourceCulture);
            }
        }

        internal static string OptionRelay_None {
            get {
                return ResourceManager.GetString("OptionRelay_None", resourceCulture);
            }
        }
    }
}
