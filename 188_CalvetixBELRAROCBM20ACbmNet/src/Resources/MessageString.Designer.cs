namespace Calvetix.BELRARO.CBM20A.CbmNet.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MessageString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString", typeof(MessageString).Assembly);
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
        ///   DetZero に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DetZero {
            get {
                return ResourceManager.GetString("DetZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DoorClose に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DoorClose {
            get {
                return ResourceManager.GetString("DoorClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DoorOpen に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DoorOpen {
            get {
                return ResourceManager.GetString("DoorOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーメッセージを取得するためのXML定義 (LC-2050 時間／LC-2050 距離／LC-2030) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_MSG_XML {
            get {
                return ResourceManager.GetString("ERROR_MSG_XML", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   OvenOff に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenOff {
            get {
                return ResourceManager.GetString("OvenOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OvenOffInput に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenOffInput {
            get {
                return ResourceManager.GetString("OvenOffInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OvenOn に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenOn {
            get {
                return ResourceManager.GetString("OvenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OvenOnInput に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenOnInput {
            get {
                return ResourceManager.GetString("OvenOnInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PumpOff に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PumpOff {
            get {
                return ResourceManager.GetString("PumpOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PumpOffInput に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PumpOffInput {
            get {
                return ResourceManager.GetString("PumpOffInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PumpOn に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PumpOn {
            get {
                return ResourceManager.GetString("PumpOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PumpOnInput に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PumpOnInput {
            get {
                return ResourceManager.GetString("PumpOnInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PumpPurge に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PumpPurge {
            get {
                return ResourceManager.GetString("PumpPurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RidBalance に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RidBalance {
            get {
                return ResourceManager.GetString("RidBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RidRflowOff に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RidRflowOff {
            get {
                return ResourceManager.GetString("RidRflowOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RidRflowOn に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RidRflowOn {
            get {
                return ResourceManager.GetString("RidRflowOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RinseStart に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseStart {
            get {
                return ResourceManager.GetString("RinseStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SilDoorClose に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SilDoorClose {
            get {
                return ResourceManager.GetString("SilDoorClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SilDoorOpen に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SilDoorOpen {
            get {
                return ResourceManager.GetString("SilDoorOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SilPanelClose に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SilPanelClose {
            get {
                return ResourceManager.GetString("SilPanelClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SilPanelOpen に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SilPanelOpen {
            get {
                return ResourceManager.GetString("SilPanelOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SilPurge に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SilPurge {
            get {
                return ResourceManager.GetString("SilPurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SilPurgeOff に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SilPurgeOff {
            get {
                return ResourceManager.GetString("SilPurgeOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SilRackDoorClose に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SilRackDoorClose {
            get {
                return ResourceManager.GetString("SilRackDoorClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SilRackDoorOpen に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SilRackDoorOpen {
            get {
                return ResourceManager.GetString("SilRackDoorOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UndefinedError に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UndefinedError {
            get {
                return ResourceManager.GetString("UndefinedError", resourceCulture);
            }
        }
    }
}
