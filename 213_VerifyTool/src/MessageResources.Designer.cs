namespace VerifyTool {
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
    internal class MessageResources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VerifyTool.MessageResources", typeof(MessageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべての検索に対して、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   このため、厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索を
        ///   実行します。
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
        ///   CUI_Msg_Result に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CUI_Msg_Result {
            get {
                return ResourceManager.GetString("CUI_Msg_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_AnswerVerificationError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_AnswerVerificationError {
            get {
                return ResourceManager.GetString("ErrorMsg_AnswerVerificationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_ApplicationSetingsError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_ApplicationSetingsError {
            get {
                return ResourceManager.GetString("ErrorMsg_ApplicationSetingsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_ErrorTitle に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_ErrorTitle {
            get {
                return ResourceManager.GetString("ErrorMsg_ErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_FailedToExport に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_FailedToExport {
            get {
                return ResourceManager.GetString("ErrorMsg_FailedToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_FailedToRead に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_FailedToRead {
            get {
                return ResourceManager.GetString("ErrorMsg_FailedToRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_FailedToStartNotePad に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_FailedToStartNotePad {
            get {
                return ResourceManager.GetString("ErrorMsg_FailedToStartNotePad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_FatalError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_FatalError {
            get {
                return ResourceManager.GetString("ErrorMsg_FatalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_FileNotFound に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_FileNotFound {
            get {
                return ResourceManager.GetString("ErrorMsg_FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_InvalidApplication に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_InvalidApplication {
            get {
                return ResourceManager.GetString("ErrorMsg_InvalidApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_InvalidTarget に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_InvalidTarget {
            get {
                return ResourceManager.GetString("ErrorMsg_InvalidTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_NotExecuted に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_NotExecuted {
            get {
                return ResourceManager.GetString("ErrorMsg_NotExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMsg_SelfVerificationError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMsg_SelfVerificationError {
            get {
                return ResourceManager.GetString("ErrorMsg_SelfVerificationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Delimitor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Delimitor {
            get {
                return ResourceManager.GetString("Export_Delimitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Directory に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Directory {
            get {
                return ResourceManager.GetString("Export_Directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Signeture_PerformerEntry に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Signeture_PerformerEntry {
            get {
                return ResourceManager.GetString("Export_Signeture_PerformerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Signeture_PerformerMessage に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Signeture_PerformerMessage {
            get {
                return ResourceManager.GetString("Export_Signeture_PerformerMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Signeture_PerformerMessage2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Signeture_PerformerMessage2 {
            get {
                return ResourceManager.GetString("Export_Signeture_PerformerMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Signeture_ResultEntry に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Signeture_ResultEntry {
            get {
                return ResourceManager.GetString("Export_Signeture_ResultEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Signeture_ResultMessage に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Signeture_ResultMessage {
            get {
                return ResourceManager.GetString("Export_Signeture_ResultMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Signeture_ReviewerEntry に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Signeture_ReviewerEntry {
            get {
                return ResourceManager.GetString("Export_Signeture_ReviewerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Signeture_ReviewerMessage に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Signeture_ReviewerMessage {
            get {
                return ResourceManager.GetString("Export_Signeture_ReviewerMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Signeture_ReviewerMessage2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Signeture_ReviewerMessage2 {
            get {
                return ResourceManager.GetString("Export_Signeture_ReviewerMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_TimeZone に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_TimeZone {
            get {
                return ResourceManager.GetString("Export_TimeZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Export_Title に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Export_Title {
            get {
                return ResourceManager.GetString("Export_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_btInputNoCaption_Change に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_btInputNoCaption_Change {
            get {
                return ResourceManager.GetString("GUI_btInputNoCaption_Change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_btInputNoCaption_Complete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_btInputNoCaption_Complete {
            get {
                return ResourceManager.GetString("GUI_btInputNoCaption_Complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_Msg_ApplicationSettingsError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_Msg_ApplicationSettingsError {
            get {
                return ResourceManager.GetString("GUI_Msg_ApplicationSettingsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_Msg_SerialNoError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_Msg_SerialNoError {
            get {
                return ResourceManager.GetString("GUI_Msg_SerialNoError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_Status_Verifying に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_Status_Verifying {
            get {
                return ResourceManager.GetString("GUI_Status_Verifying", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_StatusError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_StatusError {
            get {
                return ResourceManager.GetString("GUI_StatusError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_StatusFailed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_StatusFailed {
            get {
                return ResourceManager.GetString("GUI_StatusFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_StatusPassed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_StatusPassed {
            get {
                return ResourceManager.GetString("GUI_StatusPassed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GUI_StatusUnchecked に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GUI_StatusUnchecked {
            get {
                return ResourceManager.GetString("GUI_StatusUnchecked", resourceCulture);
            }
        }
    }
}
