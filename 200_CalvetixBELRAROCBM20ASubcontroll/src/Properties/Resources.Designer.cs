namespace Calvetix.BELRARO.CBM20A.Subcontroller.Properties {
    
    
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
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.Properties.Resources", typeof(Resources).Assembly);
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
        ///   PUNE1 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DegassingType_DGU10A10B {
            get {
                return ResourceManager.GetString("DegassingType_DGU10A10B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OFF に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DegassingUnit_Off {
            get {
                return ResourceManager.GetString("DegassingUnit_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RUN に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DegassingUnit_Operate {
            get {
                return ResourceManager.GetString("DegassingUnit_Operate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Empty に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DegassingUnit_Purge {
            get {
                return ResourceManager.GetString("DegassingUnit_Purge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効範囲外です に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリアル番号が不正です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SerialNumber {
            get {
                return ResourceManager.GetString("ErrorMessage_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   icon_subcon に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_subcon {
            get {
                object obj = ResourceManager.GetObject("icon_subcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   簡易表示 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusUI_TabLabel_Simple {
            get {
                return ResourceManager.GetString("StatusUI_TabLabel_Simple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通常表示 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusUI_TabLavelNormal {
            get {
                return ResourceManager.GetString("StatusUI_TabLavelNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUBCON-vp に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SubcontrollerType_VP {
            get {
                return ResourceManager.GetString("SubcontrollerType_VP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUBCON-vp-B に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SubcontrollerType_VP_B {
            get {
                return ResourceManager.GetString("SubcontrollerType_VP_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Degassing Unit に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_DegassingUnit {
            get {
                return ResourceManager.GetString("TimeProgram_DegassingUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUBCON に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Module_Subcon {
            get {
                return ResourceManager.GetString("TimeProgram_Module_Subcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUBCON-B に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Module_SubconB {
            get {
                return ResourceManager.GetString("TimeProgram_Module_SubconB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Solenoid Valve に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_SolenoidValve {
            get {
                return ResourceManager.GetString("TimeProgram_SolenoidValve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_ValveA_Position {
            get {
                return ResourceManager.GetString("TimeProgram_ValveA_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve B に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_ValveB_Position {
            get {
                return ResourceManager.GetString("TimeProgram_ValveB_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve C に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_ValveC_Position {
            get {
                return ResourceManager.GetString("TimeProgram_ValveC_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve D に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_ValveD_Position {
            get {
                return ResourceManager.GetString("TimeProgram_ValveD_Position", resourceCulture);
            }
        }
    }
}
