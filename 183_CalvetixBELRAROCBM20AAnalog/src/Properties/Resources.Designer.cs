namespace Calvetix.BELRARO.CBM20A.Analog.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのキー付きのリソース クラスです。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        ///   ゼロ点補正取消しを指示する処理を実行する。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Action_Desc_Free {
            get {
                return ResourceManager.GetString("Action_Desc_Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ゼロ点補正を指示する処理を実行する。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Action_Desc_Zero {
            get {
                return ResourceManager.GetString("Action_Desc_Zero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ゼロ点補正取消し に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Action_Name_Free {
            get {
                return ResourceManager.GetString("Action_Name_Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ゼロ点補正 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Action_Name_Zero {
            get {
                return ResourceManager.GetString("Action_Name_Zero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AD_AD_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AD_AD_N {
            get {
                object obj = ResourceManager.GetObject("AD_AD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AD_Zero_cancel_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AD_Zero_cancel_D {
            get {
                object obj = ResourceManager.GetObject("AD_Zero_cancel_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AD_Zero_cancel_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AD_Zero_cancel_N {
            get {
                object obj = ResourceManager.GetObject("AD_Zero_cancel_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AD_Zero_cancel_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AD_Zero_cancel_S {
            get {
                object obj = ResourceManager.GetObject("AD_Zero_cancel_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Det_Zero_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Det_Zero_D {
            get {
                object obj = ResourceManager.GetObject("Det_Zero_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Det_Zero_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Det_Zero_N {
            get {
                object obj = ResourceManager.GetObject("Det_Zero_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Det_Zero_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Det_Zero_S {
            get {
                object obj = ResourceManager.GetObject("Det_Zero_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   入力値が範囲外です。
        ///入力可能な設定範囲は{0}～{1}{2}です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   icon_detector に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_detector {
            get {
                object obj = ResourceManager.GetObject("icon_detector", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   L_AD_AD_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_AD_AD_N {
            get {
                object obj = ResourceManager.GetObject("L_AD_AD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   L_AD_Zero_cancel_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_AD_Zero_cancel_D {
            get {
                object obj = ResourceManager.GetObject("L_AD_Zero_cancel_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   L_AD_Zero_cancel_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_AD_Zero_cancel_N {
            get {
                object obj = ResourceManager.GetObject("L_AD_Zero_cancel_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   L_AD_Zero_cancel_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_AD_Zero_cancel_S {
            get {
                object obj = ResourceManager.GetObject("L_AD_Zero_cancel_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   L_Det_Zero_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_Det_Zero_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Zero_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   L_Det_Zero_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_Det_Zero_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Zero_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   L_Det_Zero_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_Det_Zero_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Zero_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hz に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sampling_1000msec {
            get {
                return ResourceManager.GetString("Sampling_1000msec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   msec に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sampling_100msec {
            get {
                return ResourceManager.GetString("Sampling_100msec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hz に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sampling_10Hz {
            get {
                return ResourceManager.GetString("Sampling_10Hz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hz に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sampling_1Hz {
            get {
                return ResourceManager.GetString("Sampling_1Hz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   msec に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sampling_20msec {
            get {
                return ResourceManager.GetString("Sampling_20msec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hz に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sampling_50Hz {
            get {
                return ResourceManager.GetString("Sampling_50Hz", resourceCulture);
            }
        }
        
        /// <summary>
        ///  {0}、 {1}(例：最大幅200・シミュレーションで存在しないユニット) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TabLabel_Format {
            get {
                return ResourceManager.GetString("TabLabel_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal_{0}_{1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TraceName_Signal_Format {
            get {
                return ResourceManager.GetString("TraceName_Signal_Format", resourceCulture);
            }
        }
    }
}
