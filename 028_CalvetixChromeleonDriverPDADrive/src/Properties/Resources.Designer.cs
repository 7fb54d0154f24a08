namespace Calvetix.ChromeleonDriver.PDA.Driver.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.PDA.Driver.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   (この厳密に型指定されたリソース クラスを使用して、すべてのリソース ルックアップを実行します)。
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
        
        internal static string FORMAT_MutexName {
            get {
                return ResourceManager.GetString("FORMAT_MutexName", resourceCulture);
            }
        }
        
        internal static string DefaultFalseLabel {
            get {
                return ResourceManager.GetString("DefaultFalseLabel", resourceCulture);
            }
        }
        
        internal static string DefaultTrueLabel {
            get {
                return ResourceManager.GetString("DefaultTrueLabel", resourceCulture);
            }
        }
        
        internal static string ModelVariantOnline {
            get {
                return ResourceManager.GetString("ModelVariantOnline", resourceCulture);
            }
        }
        
        internal static string ModelVariantSimulation {
            get {
                return ResourceManager.GetString("ModelVariantSimulation", resourceCulture);
            }
        }
        
        internal static string Polarity_FalseLabel {
            get {
                return ResourceManager.GetString("Polarity_FalseLabel", resourceCulture);
            }
        }
        
        internal static string Polarity_TrueLabel {
            get {
                return ResourceManager.GetString("Polarity_TrueLabel", resourceCulture);
            }
        }
        
        internal static string Ready_FalseLabel {
            get {
                return ResourceManager.GetString("Ready_FalseLabel", resourceCulture);
            }
        }
        
        internal static string Ready_TrueLabel {
            get {
                return ResourceManager.GetString("Ready_TrueLabel", resourceCulture);
            }
        }
    }
}
