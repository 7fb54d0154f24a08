namespace Calvetix.ChromeleonGCDriver.CMMethodEditor {
    /// <summary>
    ///   メソッドエディタが表示する検証メッセージ
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Messages() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.CMMethodEditor.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   画面の設定が正しくない
        /// </summary>
        internal static string ValidateFailed {
            get {
                return ResourceManager.GetString("ValidateFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}: 設定名
        /// </summary>
        internal static string ValidateResult_InvalidStep {
            get {
                return ResourceManager.GetString("ValidateResult_InvalidStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}: 時間, {1}: 設定名
        /// </summary>
        internal static string ValidateResult_InvalidStepTime {
            get {
                return ResourceManager.GetString("ValidateResult_InvalidStepTime", resourceCulture);
            }
        }
    }
}
