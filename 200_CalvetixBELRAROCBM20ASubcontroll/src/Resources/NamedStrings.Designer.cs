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
    internal class NamedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedStrings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.Resources.NamedStrings", typeof(NamedStrings).Assembly);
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
        ///   DGU の有無 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_DegassingUnit_Installed {
            get {
                return ResourceManager.GetString("DESC_DegassingUnit_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DGU 製品名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_DegassingUnit_Model {
            get {
                return ResourceManager.GetString("DESC_DegassingUnit_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DGU製造番号 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_DegassingUnit_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_DegassingUnit_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DGU装置名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_DegassingUnit_UnitID {
            get {
                return ResourceManager.GetString("DESC_DegassingUnit_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DGUの状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_DegassingUnitMode {
            get {
                return ResourceManager.GetString("DESC_DegassingUnitMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Subcontrollerエラー状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ErrorState {
            get {
                return ResourceManager.GetString("DESC_ErrorState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ModelName に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ModelName {
            get {
                return ResourceManager.GetString("DESC_ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Subcontroller 制御状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ReadyState {
            get {
                return ResourceManager.GetString("DESC_ReadyState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ROM版数 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ROMVersion {
            get {
                return ResourceManager.GetString("DESC_ROMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Subcontroller測定状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RunState {
            get {
                return ResourceManager.GetString("DESC_RunState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Subcontroller の製造番号 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電磁バルブの有無 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValve_Installed {
            get {
                return ResourceManager.GetString("DESC_SolenoidValve_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電磁バルブ 製品名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValve_Model {
            get {
                return ResourceManager.GetString("DESC_SolenoidValve_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電磁バルブ開閉状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValve_Position {
            get {
                return ResourceManager.GetString("DESC_SolenoidValve_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電磁バルブシリアル番号 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValve_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_SolenoidValve_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電磁バルブ装置名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValve_UnitID {
            get {
                return ResourceManager.GetString("DESC_SolenoidValve_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   unitID に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UnitID {
            get {
                return ResourceManager.GetString("DESC_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveA の有無 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveA_Installed {
            get {
                return ResourceManager.GetString("DESC_ValveA_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveA 製品名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveA_Model {
            get {
                return ResourceManager.GetString("DESC_ValveA_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブAポジション状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveA_Position {
            get {
                return ResourceManager.GetString("DESC_ValveA_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveA シリアル番号 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveA_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_ValveA_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveA 装置名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveA_UnitID {
            get {
                return ResourceManager.GetString("DESC_ValveA_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveB の有無 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveB_Installed {
            get {
                return ResourceManager.GetString("DESC_ValveB_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveB 製品名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveB_Model {
            get {
                return ResourceManager.GetString("DESC_ValveB_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブBポジション状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveB_Position {
            get {
                return ResourceManager.GetString("DESC_ValveB_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveB シリアル番号 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveB_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_ValveB_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveB 装置名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveB_UnitID {
            get {
                return ResourceManager.GetString("DESC_ValveB_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveC の有無 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveC_Installed {
            get {
                return ResourceManager.GetString("DESC_ValveC_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveC 製品名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveC_Model {
            get {
                return ResourceManager.GetString("DESC_ValveC_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブCポジション状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveC_Position {
            get {
                return ResourceManager.GetString("DESC_ValveC_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveC シリアル番号 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveC_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_ValveC_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveC 装置名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveC_UnitID {
            get {
                return ResourceManager.GetString("DESC_ValveC_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveD の有無 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveD_Installed {
            get {
                return ResourceManager.GetString("DESC_ValveD_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveD 製品名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveD_Model {
            get {
                return ResourceManager.GetString("DESC_ValveD_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブDポジション状態 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveD_Position {
            get {
                return ResourceManager.GetString("DESC_ValveD_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveD シリアル番号 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveD_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_ValveD_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ValveD 装置名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveD_UnitID {
            get {
                return ResourceManager.GetString("DESC_ValveD_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SDU-10A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DGU10A {
            get {
                return ResourceManager.GetString("DGU10A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-10A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV10AL {
            get {
                return ResourceManager.GetString("FCV10AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-10Avp に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV10ALvp {
            get {
                return ResourceManager.GetString("FCV10ALvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-11A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV11AL {
            get {
                return ResourceManager.GetString("FCV11AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-11AS に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV11ALS {
            get {
                return ResourceManager.GetString("FCV11ALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-12A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV12AH {
            get {
                return ResourceManager.GetString("FCV12AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-13A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV13AL {
            get {
                return ResourceManager.GetString("FCV13AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-14A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV14AH {
            get {
                return ResourceManager.GetString("FCV14AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-15A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV15AL {
            get {
                return ResourceManager.GetString("FCV15AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV-32A に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV32AH {
            get {
                return ResourceManager.GetString("FCV32AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not installed に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
    }
}
