namespace Calvetix.GCDriver.GC2030UI {


    /// <summary>
    ///   強力に型指定されたリソースのルックアップなどを実行するリソース クラス。
    /// </summary>
    // このクラスは ResGen または Visual Studio などのツールを
    // 使用して、StronglyTypedResourceBuilder クラスによって自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集してから、
    // /str オプションを指定して ResGen を実行し直すか、
    // VS プロジェクトをビルドしなおしてください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    class GC2030UIResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal GC2030UIResource() {
        }

        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030UI.GC2030UIResource", typeof(GC2030UIResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   すべてのリソース参照に対して現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string ActionSettings {
            get {
                return ResourceManager.GetString("ActionSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string ChangeValveTypeMessage {
            get {
                return ResourceManager.GetString("ChangeValveTypeMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Consumables {
            get {
                return ResourceManager.GetString("Consumables", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Consumables_Rest {
            get {
                return ResourceManager.GetString("Consumables_Rest", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string GC2030 {
            get {
                return ResourceManager.GetString("GC2030", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Installed {
            get {
                return ResourceManager.GetString("Installed", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string LaunchButton_Consumables {
            get {
                return ResourceManager.GetString("LaunchButton_Consumables", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string LaunchButton_Trap {
            get {
                return ResourceManager.GetString("LaunchButton_Trap", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string LaunchButton_Valve {
            get {
                return ResourceManager.GetString("LaunchButton_Valve", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string LaunchButton_Vial {
            get {
                return ResourceManager.GetString("LaunchButton_Vial", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string NotInstalled {
            get {
                return ResourceManager.GetString("NotInstalled", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string OverlapMessage {
            get {
                return ResourceManager.GetString("OverlapMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Relay {
            get {
                return ResourceManager.GetString("Relay", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string SystemCheck {
            get {
                return ResourceManager.GetString("SystemCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string SystemCheck_CheckConsumables {
            get {
                return ResourceManager.GetString("SystemCheck_CheckConsumables", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string SystemCheck_CheckOption {
            get {
                return ResourceManager.GetString("SystemCheck_CheckOption", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string SystemCheck_NeedleCheck {
            get {
                return ResourceManager.GetString("SystemCheck_NeedleCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Valve_Reset {
            get {
                return ResourceManager.GetString("Valve_Reset", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Valve_SV2OnOff {
            get {
                return ResourceManager.GetString("Valve_SV2OnOff", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Valve_V1OnOff {
            get {
                return ResourceManager.GetString("Valve_V1OnOff", resourceCulture);
            }
        }

        /// <summary>
        ///   指定されたリソースのローカル化された文字列を検索します。
        /// </summary>
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
