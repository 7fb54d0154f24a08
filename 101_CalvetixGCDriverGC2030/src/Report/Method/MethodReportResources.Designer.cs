namespace Calvetix.GCDriver.GC2030.Report.Method {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MethodReportResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MethodReportResources() {
        }
        
        /// <summary>
        ///   このクラスが使用する、キャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030.Report.Method.MethodReportResources", typeof(MethodReportResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   AFTSwPrg_ColName_Det に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AFTSwPrg_ColName_Det {
            get {
                return ResourceManager.GetString("AFTSwPrg_ColName_Det", resourceCulture);
            }
        }

        /// <summary>
        ///   AFTSwPrg_ColName_End に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AFTSwPrg_ColName_End {
            get {
                return ResourceManager.GetString("AFTSwPrg_ColName_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AFTSwPrg_ColName_Start に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AFTSwPrg_ColName_Start {
            get {
                return ResourceManager.GetString("AFTSwPrg_ColName_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AFTSwPrg_DetName_1st に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AFTSwPrg_DetName_1st {
            get {
                return ResourceManager.GetString("AFTSwPrg_DetName_1st", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AFTSwPrg_DetName_2nd に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AFTSwPrg_DetName_2nd {
            get {
                return ResourceManager.GetString("AFTSwPrg_DetName_2nd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AnalyticalLine に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalyticalLine {
            get {
                return ResourceManager.GetString("AnalyticalLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APCFlow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APCFlow {
            get {
                return ResourceManager.GetString("APCFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APCPressure に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APCPressure {
            get {
                return ResourceManager.GetString("APCPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HeaterTemp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeaterTemp {
            get {
                return ResourceManager.GetString("HeaterTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Method {
            get {
                return ResourceManager.GetString("Method", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TimePrg_Device に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimePrg_Device {
            get {
                return ResourceManager.GetString("TimePrg_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TimePrg_Event に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimePrg_Event {
            get {
                return ResourceManager.GetString("TimePrg_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TimePrg_Time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimePrg_Time {
            get {
                return ResourceManager.GetString("TimePrg_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TimePrg_Value に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimePrg_Value {
            get {
                return ResourceManager.GetString("TimePrg_Value", resourceCulture);
            }
        }
    }
}
