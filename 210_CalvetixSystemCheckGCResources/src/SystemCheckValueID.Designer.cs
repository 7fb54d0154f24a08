namespace Calvetix.SystemCheck.GCResources
{
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するために使用される、strongly-typed リソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SystemCheckValueID {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SystemCheckValueID() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.SystemCheck.GCResources.SystemCheckValueID", typeof(SystemCheckValueID).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべて
        ///   オーバーライドします。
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
        ///   AMC#1#2 に類似した文字列を検索します。
        /// </summary>
        internal static string AMC1to2 {
            get {
                return ResourceManager.GetString("AMC1to2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AMC#3#4 に類似した文字列を検索します。
        /// </summary>
        internal static string AMC3to4 {
            get {
                return ResourceManager.GetString("AMC3to4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AMC#5#6 に類似した文字列を検索します。
        /// </summary>
        internal static string AMC5to6 {
            get {
                return ResourceManager.GetString("AMC5to6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AMC#7#8 に類似した文字列を検索します。
        /// </summary>
        internal static string AMC7to8 {
            get {
                return ResourceManager.GetString("AMC7to8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AMC#9#10 に類似した文字列を検索します。
        /// </summary>
        internal static string AMC9to10 {
            get {
                return ResourceManager.GetString("AMC9to10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APC#1#2#3 に類似した文字列を検索します。
        /// </summary>
        internal static string APC1to3 {
            get {
                return ResourceManager.GetString("APC1to3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APC#10#11#12 に類似した文字列を検索します。
        /// </summary>
        internal static string APC10to12 {
            get {
                return ResourceManager.GetString("APC10to12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APC#13#14#15 に類似した文字列を検索します。
        /// </summary>
        internal static string APC13to15 {
            get {
                return ResourceManager.GetString("APC13to15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APC#16#17#18 に類似した文字列を検索します。
        /// </summary>
        internal static string APC16to18 {
            get {
                return ResourceManager.GetString("APC16to18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APC#4#5#6 に類似した文字列を検索します。
        /// </summary>
        internal static string APC4to6 {
            get {
                return ResourceManager.GetString("APC4to6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APC#7#8#9 に類似した文字列を検索します。
        /// </summary>
        internal static string APC7to9 {
            get {
                return ResourceManager.GetString("APC7to9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   大気圧 に類似した文字列を検索します。
        /// </summary>
        internal static string AtomosphericPressure {
            get {
                return ResourceManager.GetString("AtomosphericPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AUX#3 に類似した文字列を検索します。
        /// </summary>
        internal static string AUX3 {
            get {
                return ResourceManager.GetString("AUX3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AUX#4 に類似した文字列を検索します。
        /// </summary>
        internal static string AUX4 {
            get {
                return ResourceManager.GetString("AUX4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AUX#5 に類似した文字列を検索します。
        /// </summary>
        internal static string AUX5 {
            get {
                return ResourceManager.GetString("AUX5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column に類似した文字列を検索します。
        /// </summary>
        internal static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CPU に類似した文字列を検索します。
        /// </summary>
        internal static string CPU {
            get {
                return ResourceManager.GetString("CPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DC24V に類似した文字列を検索します。
        /// </summary>
        internal static string DC24V {
            get {
                return ResourceManager.GetString("DC24V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DC5V に類似した文字列を検索します。
        /// </summary>
        internal static string DC5V {
            get {
                return ResourceManager.GetString("DC5V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DC-15V に類似した文字列を検索します。
        /// </summary>
        internal static string DCm15V {
            get {
                return ResourceManager.GetString("DCm15V", resourceCulture);
            }
        }

        /// <summary>
        ///   Fan に類似した文字列を検索します。
        /// </summary>
        internal static string Fan {
            get {
                return ResourceManager.GetString("Fan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FT-DDC24V に類似した文字列を検索します。
        /// </summary>
        internal static string FTDDC24V {
            get {
                return ResourceManager.GetString("FTDDC24V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LCD に類似した文字列を検索します。
        /// </summary>
        internal static string LCD {
            get {
                return ResourceManager.GetString("LCD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None に類似した文字列を検索します。
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OverHeat_%1 に類似した文字列を検索します。
        /// </summary>
        internal static string OverHeat {
            get {
                return ResourceManager.GetString("OverHeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   室温 に類似した文字列を検索します。
        /// </summary>
        internal static string RoomTemperature {
            get {
                return ResourceManager.GetString("RoomTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RTC に類似した文字列を検索します。
        /// </summary>
        internal static string RTC {
            get {
                return ResourceManager.GetString("RTC", resourceCulture);
            }
        }
    }
}
