namespace Calvetix.BELRARO.CBM20A.CbmNet.Resources {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class VPReport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VPReport() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.CbmNet.Resources.VPReport", typeof(VPReport).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての資格情報ルックアップのカレント スレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        ///   ID No. に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellInfo_IDNumber {
            get {
                return ResourceManager.GetString("CellInfo_IDNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellInfo_Type {
            get {
                return ResourceManager.GetString("CellInfo_Type", resourceCulture);
            }
        }
        
        
        
        /// <summary>
        ///   (Fail) に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Result_Fail {
            get {
                return ResourceManager.GetString("Result_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (-) に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Result_NoResult {
            get {
                return ResourceManager.GetString("Result_NoResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (Pass) に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Result_Pass {
            get {
                return ResourceManager.GetString("Result_Pass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (Warning) に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Result_Warning {
            get {
                return ResourceManager.GetString("Result_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目情報を取得するためのXML定義のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STRTBL_XML {
            get {
                return ResourceManager.GetString("STRTBL_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   波長確認試験に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaveCheck_DataTitle {
            get {
                return ResourceManager.GetString("WaveCheck_DataTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   波長確認試験\n(D2ランプ192.5nm光強度)に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaveCheck_DataTitle_D2 {
            get {
                return ResourceManager.GetString("WaveCheck_DataTitle_D2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   波長確認試験\n(Hoランプ656.1nm光強度)に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaveCheck_DataTitle_Ho {
            get {
                return ResourceManager.GetString("WaveCheck_DataTitle_Ho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   波長確認試験-単位に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaveCheck_DataUnit {
            get {
                return ResourceManager.GetString("WaveCheck_DataUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   波長確認試験-単位(%)に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaveCheck_DataUnit_Abs {
            get {
                return ResourceManager.GetString("WaveCheck_DataUnit_Abs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   波長確認試験-吸光度に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaveCheck_Name {
            get {
                return ResourceManager.GetString("WaveCheck_Name", resourceCulture);
            }
        }
    }
}
