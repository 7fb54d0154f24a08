namespace Calvetix.BELRARO.CBM20A.Oven.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder が ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資料の現在のスレッドの CurrentUICulture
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
        ///   {0}ポートが接続されました。\nシングルバルブを切り換えてください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmMessage_ChangeValveL {
            get {
                return ResourceManager.GetString("ConfirmMessage_ChangeValveL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmMessage_Title {
            get {
                return ResourceManager.GetString("ConfirmMessage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   数値入力エリアの入力可能範囲を超えています。
        ///数値入力エリア：({0})設定可能範囲：({1}～{2}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven_ATemperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExpectedTraceInfo_OvenATemperature {
            get {
                return ResourceManager.GetString("ExpectedTraceInfo_OvenATemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven_Temperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExpectedTraceInfo_OvenTemperature {
            get {
                return ResourceManager.GetString("ExpectedTraceInfo_OvenTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeatCompensation_AUTO {
            get {
                return ResourceManager.GetString("HeatCompensation_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeatCompensation_MANUAL {
            get {
                return ResourceManager.GetString("HeatCompensation_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_expand_down {
            get {
                object obj = ResourceManager.GetObject("icon_expand_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_expand_right {
            get {
                object obj = ResourceManager.GetObject("icon_expand_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_oven {
            get {
                object obj = ResourceManager.GetObject("icon_oven", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_Line_H_M {
            get {
                object obj = ResourceManager.GetObject("L_Line_H_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_O_Oven_N {
            get {
                object obj = ResourceManager.GetObject("L_O_Oven_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_S_Cooler_D {
            get {
                object obj = ResourceManager.GetObject("L_S_Cooler_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_S_Cooler_N {
            get {
                object obj = ResourceManager.GetObject("L_S_Cooler_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_S_Cooler_S {
            get {
                object obj = ResourceManager.GetObject("L_S_Cooler_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Line_H_M {
            get {
                object obj = ResourceManager.GetObject("Line_H_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap O_Oven_N {
            get {
                object obj = ResourceManager.GetObject("O_Oven_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ready チェックオフ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Oven_ReadyCheckOff {
            get {
                return ResourceManager.GetString("Oven_ReadyCheckOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ready チェックオン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Oven_ReadyCheckOn {
            get {
                return ResourceManager.GetString("Oven_ReadyCheckOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度制御 オフ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenTempCtrl_Off {
            get {
                return ResourceManager.GetString("OvenTempCtrl_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap S_Cooler_D {
            get {
                object obj = ResourceManager.GetObject("S_Cooler_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap S_Cooler_N {
            get {
                object obj = ResourceManager.GetObject("S_Cooler_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap S_Cooler_S {
            get {
                object obj = ResourceManager.GetObject("S_Cooler_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ステータス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusUI_Title {
            get {
                return ResourceManager.GetString("StatusUI_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ステータス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusUI_Title_Minimize {
            get {
                return ResourceManager.GetString("StatusUI_Title_Minimize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ステータス（値） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusUI_TitleFormat {
            get {
                return ResourceManager.GetString("StatusUI_TitleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムチェック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Title {
            get {
                return ResourceManager.GetString("SystemCheck_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} ( {1} ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenType_CTO_20A {
            get {
                return ResourceManager.GetString("OvenType_CTO_20A", resourceCulture);
            }
        }
        
        internal static string OvenType_CTO_20AC {
            get {
                return ResourceManager.GetString("OvenType_CTO_20AC", resourceCulture);
            }
        }
        
        internal static string OvenType_CTO_30A {
            get {
                return ResourceManager.GetString("OvenType_CTO_30A", resourceCulture);
            }
        }
        
        internal static string OvenType_CTO_30AS {
            get {
                return ResourceManager.GetString("OvenType_CTO_30AS", resourceCulture);
            }
        }
        
        internal static string TabLabel_Format {
            get {
                return ResourceManager.GetString("TabLabel_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   βVia（RV L）温度制御 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_CTO_RVL {
            get {
                return ResourceManager.GetString("TimeProgram_CTO_RVL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   βVia（RV R）温度制御 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_CTO_RVR {
            get {
                return ResourceManager.GetString("TimeProgram_CTO_RVR", resourceCulture);
            }
        }
        
        internal static string TimeProgram_LinearTemp {
            get {
                return ResourceManager.GetString("TimeProgram_LinearTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンA に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Module_OvenA {
            get {
                return ResourceManager.GetString("TimeProgram_Module_OvenA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Module_OvenB {
            get {
                return ResourceManager.GetString("TimeProgram_Module_OvenB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンC に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Module_OvenC {
            get {
                return ResourceManager.GetString("TimeProgram_Module_OvenC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Module_OvenD {
            get {
                return ResourceManager.GetString("TimeProgram_Module_OvenD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブン温度制御 オフ　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_OvenOff {
            get {
                return ResourceManager.GetString("TimeProgram_OvenOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブン温度制御 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_OvenTemp {
            get {
                return ResourceManager.GetString("TimeProgram_OvenTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TraceName_Label {
            get {
                return ResourceManager.GetString("TraceName_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   室温 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TraceName_RoomTemp {
            get {
                return ResourceManager.GetString("TraceName_RoomTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度（オーブンA） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TraceName_Temperature_A {
            get {
                return ResourceManager.GetString("TraceName_Temperature_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度（カスタム名称） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TraceName_Temperature_Format {
            get {
                return ResourceManager.GetString("TraceName_Temperature_Format", resourceCulture);
            }
        }
    }
}
