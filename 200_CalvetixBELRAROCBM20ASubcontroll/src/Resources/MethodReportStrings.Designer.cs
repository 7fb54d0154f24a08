namespace Calvetix.BELRARO.CBM20A.Subcontroller.Resources {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MethodReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MethodReportStrings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.Resources.MethodReportStrings", typeof(MethodReportStrings).Assembly);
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
        ///   Degassing unit に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DegassingUnit {
            get {
                return ResourceManager.GetString("DegassingUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Degassing unit に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DegassingUnit_StateTitle {
            get {
                return ResourceManager.GetString("DegassingUnit_StateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DGU Type に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DGUType {
            get {
                return ResourceManager.GetString("DGUType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A-A-B に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter_Mode {
            get {
                return ResourceManager.GetString("Parameter_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter_Position {
            get {
                return ResourceManager.GetString("Parameter_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rinsing pump に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinsingPump {
            get {
                return ResourceManager.GetString("RinsingPump", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Solenoid valve に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve {
            get {
                return ResourceManager.GetString("SolenoidValve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveA_Position {
            get {
                return ResourceManager.GetString("ValveA_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveB_Position {
            get {
                return ResourceManager.GetString("ValveB_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveC_Position {
            get {
                return ResourceManager.GetString("ValveC_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveD_Position {
            get {
                return ResourceManager.GetString("ValveD_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve type に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveType {
            get {
                return ResourceManager.GetString("ValveType", resourceCulture);
            }
        }
    }
}
