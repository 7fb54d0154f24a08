namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索したりするなどの、リソースに対する
    ///   型指定されたプロパティを提供します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが
    // ResGen または Visual Studio のようなツールを使用して自動生成しました。
    // メンバーを追加または削除するには .ResX ファイルを編集してから、/str オプションを指定して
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Property.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてに対し、この厳密に型指定されたリソース クラスを使用して、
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
        ///    NG に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DDKBoolPropertyNG {
            get {
                return ResourceManager.GetString("DDKBoolPropertyNG", resourceCulture);
            }
        }

        internal static string DDKBoolPropertyNo {
            get {
                return ResourceManager.GetString("DDKBoolPropertyNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Off に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DDKBoolPropertyOff {
            get {
                return ResourceManager.GetString("DDKBoolPropertyOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///    OK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DDKBoolPropertyOK {
            get {
                return ResourceManager.GetString("DDKBoolPropertyOK", resourceCulture);
            }
        }

        internal static string DDKBoolPropertyOn {
            get {
                return ResourceManager.GetString("DDKBoolPropertyOn", resourceCulture);
            }
        }

        internal static string DDKBoolPropertyYes {
            get {
                return ResourceManager.GetString("DDKBoolPropertyYes", resourceCulture);
            }
        }

        internal static string DDKPolarityStateNegative {
            get {
                return ResourceManager.GetString("DDKPolarityStateNegative", resourceCulture);
            }
        }

        internal static string DDKPolarityStatePositive {
            get {
                return ResourceManager.GetString("DDKPolarityStatePositive", resourceCulture);
            }
        }

        internal static string DefaultRunStateFalse {
            get {
                return ResourceManager.GetString("DefaultRunStateFalse", resourceCulture);
            }
        }

        internal static string DefaultRunStateTrue {
            get {
                return ResourceManager.GetString("DefaultRunStateTrue", resourceCulture);
            }
        }

        internal static string DefaultWaitSignalStateFalse {
            get {
                return ResourceManager.GetString("DefaultWaitSignalStateFalse", resourceCulture);
            }
        }

        internal static string DefaultWaitSignalStateTrue {
            get {
                return ResourceManager.GetString("DefaultWaitSignalStateTrue", resourceCulture);
            }
        }

        internal static string UnitBar {
            get {
                return ResourceManager.GetString("UnitBar", resourceCulture);
            }
        }

        internal static string UnitDegree {
            get {
                return ResourceManager.GetString("UnitDegree", resourceCulture);
            }
        }

        internal static string UnitHour {
            get {
                return ResourceManager.GetString("UnitHour", resourceCulture);
            }
        }

        internal static string UnitMin {
            get {
                return ResourceManager.GetString("UnitMin", resourceCulture);
            }
        }

        internal static string UnitML {
            get {
                return ResourceManager.GetString("UnitML", resourceCulture);
            }
        }

        internal static string UnitMPa {
            get {
                return ResourceManager.GetString("UnitMPa", resourceCulture);
            }
        }

        internal static string UnitMs {
            get {
                return ResourceManager.GetString("UnitMs", resourceCulture);
            }
        }


        internal static string UnitmV {
            get {
                return ResourceManager.GetString("UnitmV", resourceCulture);
            }
        }

        /// <summary>
        ///    % に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitPercent {
            get {
                return ResourceManager.GetString("UnitPercent", resourceCulture);
            }
        }

        internal static string UnitPsi {
            get {
                return ResourceManager.GetString("UnitPsi", resourceCulture);
            }
        }

        internal static string UnitSec {
            get {
                return ResourceManager.GetString("UnitSec", resourceCulture);
            }
        }

        internal static string UnituRIU {
            get {
                return ResourceManager.GetString("UnituRIU", resourceCulture);
            }
        }
    }
}
