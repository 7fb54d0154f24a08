namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動的に生成されました
    // クラスのメンバを変更または削除する必要がある場合は、.ResX ファイルを編集して、
    // StronglyTypedResourceBuilder を再実行するか、または VC++ プロジェクトの場合は
    // ResGen を実行し直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class OvenB_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OvenB_StatusParamMap() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenB_StatusParamMap", typeof(OvenB_StatusParamMap).Assembly);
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
        
        internal static string RoomTemp {
            get {
                return ResourceManager.GetString("RoomTemp", resourceCulture);
            }
        }
        
        internal static string RotaryValveL_Rotations {
            get {
                return ResourceManager.GetString("RotaryValveL_Rotations", resourceCulture);
            }
        }
        
        internal static string RotaryValveR_Rotations {
            get {
                return ResourceManager.GetString("RotaryValveR_Rotations", resourceCulture);
            }
        }
        
        internal static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        internal static string Temperature_Actual {
            get {
                return ResourceManager.GetString("Temperature_Actual", resourceCulture);
            }
        }
        
        internal static string ValveL_Position {
            get {
                return ResourceManager.GetString("ValveL_Position", resourceCulture);
            }
        }
        
        internal static string ValveR_Position {
            get {
                return ResourceManager.GetString("ValveR_Position", resourceCulture);
            }
        }
    }
}
