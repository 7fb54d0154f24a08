namespace Calvetix.ChromeleonGCDriver.DeviceControl.Resources {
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
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.DeviceControl.Resources.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対
        ///   する現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   デバイスとの接続が失われているときにスローされるエラーを検索します。
        /// </summary>
        internal static string ERROR_DeviceDisconnected {
            get {
                return ResourceManager.GetString("ERROR_DeviceDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティがデバイスで見つからないときにスローされるエラーを検索します。
        /// </summary>
        internal static string ERROR_FailedToGetProperty {
            get {
                return ResourceManager.GetString("ERROR_FailedToGetProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの現在の状態はプロパティ値を読み取ることはできませんというエラーメッセージを検索します。
        ///クエリは後でお試しください。
        /// </summary>
        internal static string ERROR_GetPropertyUnavailableNow {
            get {
                return ResourceManager.GetString("ERROR_GetPropertyUnavailableNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DDKコンポーネントに対して正しくない指定がされているときにスローされるエラーを検索します。
        /// </summary>
        internal static string ERROR_InvalidDDKConfig {
            get {
                return ResourceManager.GetString("ERROR_InvalidDDKConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信エラーが起きたときにスローされるエラーを検索します。
        /// </summary>
        internal static string ERROR_LostCommunication {
            get {
                return ResourceManager.GetString("ERROR_LostCommunication", resourceCulture);
            }
        }
    }
}
