namespace Calvetix.GCDriver.GCAutoInjectorDomain {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GCAutoInjectorDomain.Resource", typeof(Resource).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to Line{0}.
        /// </summary>
        internal static string LineNameFormat {
            get {
                return ResourceManager.GetString("LineNameFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample loop.
        /// </summary>
        internal static string SampleLoop {
            get {
                return ResourceManager.GetString("SampleLoop", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Failed
        /// </summary>
        internal static string SystemCheckOverallResult_Failed
        {
            get
            {
                return ResourceManager.GetString("SystemCheckOverallResult_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to eImpossible
        /// </summary>
        internal static string SystemCheckOverallResult_Impossible
        {
            get
            {
                return ResourceManager.GetString("SystemCheckOverallResult_Impossible", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to eNoCheck
        /// </summary>
        internal static string SystemCheckOverallResult_NoCheck
        {
            get
            {
                return ResourceManager.GetString("SystemCheckOverallResult_NoCheck", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Passed
        /// </summary>
        internal static string SystemCheckOverallResult_Passed
        {
            get
            {
                return ResourceManager.GetString("SystemCheckOverallResult_Passed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {2}-{3}.
        /// </summary>
        internal static string VialRangeFormat {
            get {
                return ResourceManager.GetString("VialRangeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} (Step {1}).
        /// </summary>
        internal static string VolumeRangeAOCFormat {
            get {
                return ResourceManager.GetString("VolumeRangeAOCFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} ({1}-{2}).
        /// </summary>
        internal static string VolumeRangeAOCNoStepFormat {
            get {
                return ResourceManager.GetString("VolumeRangeAOCNoStepFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}-{1}.
        /// </summary>
        internal static string VolumeRangeFormat {
            get {
                return ResourceManager.GetString("VolumeRangeFormat", resourceCulture);
            }
        }
    }
}
