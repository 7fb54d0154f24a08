namespace Calvetix.GCGenericData {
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
    internal class GenericDataResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GenericDataResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCGenericData.GenericDataResource", typeof(GenericDataResource).Assembly);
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
        ///   値が正しくありません。
        /// </summary>
        internal static string Message_ValueIsNotCorrect {
            get {
                return ResourceManager.GetString("Message_ValueIsNotCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}/{1}
        /// </summary>
        internal static string Range_BoolValue {
            get {
                return ResourceManager.GetString("Range_BoolValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} 以降の日時
        /// </summary>
        internal static string Range_DateTime {
            get {
                return ResourceManager.GetString("Range_DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPアドレスとしてふさわしい形にしてください
        /// </summary>
        internal static string Range_IPAddress {
            get {
                return ResourceManager.GetString("Range_IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字数は ({0}) （文字）をご使用になれます。
        /// </summary>
        internal static string Range_Length {
            get {
                return ResourceManager.GetString("Range_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字数は {0}～{1} （文字）の範囲でご使用になれます。
        /// </summary>
        internal static string Range_LengthMinMax {
            get {
                return ResourceManager.GetString("Range_LengthMinMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} 以上 、 最大値{1} 以内かつ{2} の整数値の入力可能
        /// </summary>
        internal static string Range_MinIncrement {
            get {
                return ResourceManager.GetString("Range_MinIncrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} ～ {1} の範囲で入力
        /// </summary>
        internal static string Range_MinMax {
            get {
                return ResourceManager.GetString("Range_MinMax", resourceCulture);
            }
        }
        
        internal static string Range_MinMaxAllowed {
            get {
                return ResourceManager.GetString("Range_MinMaxAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} ～ {1} の範囲で{2} の整数値の入力可能
        /// </summary>
        internal static string Range_MinMaxAllowedIncrement {
            get {
                return ResourceManager.GetString("Range_MinMaxAllowedIncrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} ～ {1} の範囲で{2} の整数値の入力可能
        /// </summary>
        internal static string Range_MinMaxIncrement {
            get {
                return ResourceManager.GetString("Range_MinMaxIncrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字数、半角英数字のみ。{0} から始める
        /// </summary>
        internal static string Range_PossibleValue {
            get {
                return ResourceManager.GetString("Range_PossibleValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} または {1} または {2}
        /// </summary>
        internal static string Range_PossibleValue_Delimiter {
            get {
                return ResourceManager.GetString("Range_PossibleValue_Delimiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された未定義文字で変換できませんでした。
        /// </summary>
        internal static string ValidationError_InvalidCharacter {
            get {
                return ResourceManager.GetString("ValidationError_InvalidCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型が正しくありません。
        /// </summary>
        internal static string ValidationError_InvalidType {
            get {
                return ResourceManager.GetString("ValidationError_InvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未入力エラー
        /// </summary>
        internal static string ValidationError_InvalidValue {
            get {
                return ResourceManager.GetString("ValidationError_InvalidValue", resourceCulture);
            }
        }
    }
}
