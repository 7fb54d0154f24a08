namespace Calvetix.ChromeleonGCDriver.CMDriverProperty {
    using System;
    
    
    /// <summary>
    ///   指定された型付き . の再生に使用する 型付きリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.CMDriverProperty.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        ///   &lt;COMMAND&gt;AbortRun was executed (駆動命令) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COMMAND_OnAbortRun {
            get {
                return ResourceManager.GetString("COMMAND_OnAbortRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;COMMAND&gt;Reset was executed (駆動命令) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COMMAND_OnReset {
            get {
                return ResourceManager.GetString("COMMAND_OnReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ERROR&gt; Overriding injection position is not allowed due to a limitation of the device driver. (機能制限) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_InjectPositonNotAllowed {
            get {
                return ResourceManager.GetString("ERROR_InjectPositonNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ERROR&gt; Overriding injection volume is not allowed due to a limitation of the device driver. (機能制限) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_InjectVolumeNotAllowed {
            get {
                return ResourceManager.GetString("ERROR_InjectVolumeNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ERROR&gt; Manual ON/OFF due to a limit of the device driver is not allowed. (機能制限) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_ManualAcqOnOffNotAllowed {
            get {
                return ResourceManager.GetString("ERROR_ManualAcqOnOffNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ERROR&gt; This manual operation is prohibited during run execution. (機能制限) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_ManualDuringRunExecution {
            get {
                return ResourceManager.GetString("ERROR_ManualDuringRunExecution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ERROR&gt; This manual operation is prohibited in the method setting. (機能制限) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_ManualMethodPropertyExecution {
            get {
                return ResourceManager.GetString("ERROR_ManualMethodPropertyExecution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ERROR&gt; System check has already started by other users. (システムチェック中) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_SystemCheckAlreadyRunning {
            get {
                return ResourceManager.GetString("ERROR_SystemCheckAlreadyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ERROR&gt; The actual value cannot be obtained due to starting System Check is not started. (システムチェック機能、未起動) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_SystemCheckIsNotStart {
            get {
                return ResourceManager.GetString("ERROR_SystemCheckIsNotStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ERROR&gt;Unkown Symbol(Component[{0}] Type[{1}] ID[{2}] Symbol[{3}]) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_UnkownSymbol {
            get {
                return ResourceManager.GetString("ERROR_UnkownSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;WARNING&gt;Run command &apos;{0}&apos; will be ignored on preflight check. のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_PreflightAbortRunCommand {
            get {
                return ResourceManager.GetString("WARNING_PreflightAbortRunCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;WARNING&gt;Run command &apos;{0}&apos; will be ignored on preflight check. (プリフライト実行) のように類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_PreflightResetCommand {
            get {
                return ResourceManager.GetString("WARNING_PreflightResetCommand", resourceCulture);
            }
        }
    }
}
