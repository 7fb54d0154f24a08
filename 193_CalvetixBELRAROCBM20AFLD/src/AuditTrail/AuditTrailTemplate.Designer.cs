namespace Calvetix.BELRARO.CBM20A.FLD.AuditTrail {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronlyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AuditTrailTemplate {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AuditTrailTemplate() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.FLD.AuditTrail.AuditTrailTemplate", typeof(AuditTrailTemplate).Assembly);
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
        ///   Em まで類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_EmissionWavelength {
            get {
                return ResourceManager.GetString("Rename_EmissionWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ex まで類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_ExcitationWavelength {
            get {
                return ResourceManager.GetString("Rename_ExcitationWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength 1 まで類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_Wavelength1 {
            get {
                return ResourceManager.GetString("Rename_Title_Wavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength 2 まで類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_Wavelength2 {
            get {
                return ResourceManager.GetString("Rename_Title_Wavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength 3 まで類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_Wavelength3 {
            get {
                return ResourceManager.GetString("Rename_Title_Wavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength 4 まで類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rename_Title_Wavelength4 {
            get {
                return ResourceManager.GetString("Rename_Title_Wavelength4", resourceCulture);
            }
        }
    }
}
