namespace Calvetix.LCDriver.LCBase.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LCBase.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべて使用して、厳密に型指定されたこの
        ///   リソース クラスを使用してリソースを検索します。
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
        ///   &lt;Range formulation is invalid. (&apos;i-j&apos;,&apos;i-j,h-k,l-m&apos;,  &apos;s to t&apos;,&apos;i&apos;)&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMassage_InvalidRangeFormat {
            get {
                return ResourceManager.GetString("ErrorMassage_InvalidRangeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;The 1st argument&apos;s value is invalid.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_1stArgument {
            get {
                return ResourceManager.GetString("ErrorMessage_1stArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;The 2nd argument&apos;s value is invalid.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_2ndArgument {
            get {
                return ResourceManager.GetString("ErrorMessage_2ndArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;The 3rd argument&apos;s value is invalid.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_3rdArgument {
            get {
                return ResourceManager.GetString("ErrorMessage_3rdArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;The maltirange is invalid.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_InvalidMaltiRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidMaltiRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Range error&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;The range is wrong or the range division doesn&apos;t agree with the length of the argument to check.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_InvalidRangeAtArgument {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRangeAtArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;{0}: Specified value is different from property value.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_MethodUI {
            get {
                return ResourceManager.GetString("ErrorMessage_MethodUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Pretreatment program has not seted yet.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_NoPretreatProgram {
            get {
                return ResourceManager.GetString("ErrorMessage_NoPretreatProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Consider not being able to used correctly because of the dependence relation between Sampler and the pump.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_CannotUseFunction {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_CannotUseFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;For or End rode multiple.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_DeepFor {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_DeepFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;There is a part where For did not come to End.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_ForNotEnd {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_ForNotEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Argument value is invalid.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_InvalidArgument {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_InvalidArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;The command that cannot be used was described in the pretreatment program [source line: {0}]&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_InvalidCommand {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_InvalidCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Pretreatment program content is incorrect for us.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_InvalidFomulation {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_InvalidFomulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Setting value is invalid.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_InvalidValue {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_InvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;The available memory size is exceeded.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_MemoryOver {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_MemoryOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Comment column is not started by &apos;;&apos; or The number of argument is wrong.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_Pretreat_SyntaxError {
            get {
                return ResourceManager.GetString("ErrorMessage_Pretreat_SyntaxError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;The {0}th argument&apos;s value is invalid.&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_XthArgument {
            get {
                return ResourceManager.GetString("ErrorMessage_XthArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Dilution&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Mode_Dilution {
            get {
                return ResourceManager.GetString("Pretreat_Mode_Dilution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Program&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Mode_Program {
            get {
                return ResourceManager.GetString("Pretreat_Mode_Program", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Reagent&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Mode_Reagent {
            get {
                return ResourceManager.GetString("Pretreat_Mode_Reagent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Standard&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Mode_Standard {
            get {
                return ResourceManager.GetString("Pretreat_Mode_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Program Size&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Program_UseSize {
            get {
                return ResourceManager.GetString("Pretreat_Program_UseSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;1, 2, 3, 4, 5, 6&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_RackNumber_ChangerRack {
            get {
                return ResourceManager.GetString("Pretreat_RackNumber_ChangerRack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;0, 1, 2, 3&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_RackNumber_DWP_MTP {
            get {
                return ResourceManager.GetString("Pretreat_RackNumber_DWP_MTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;1&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_RackNumber_Others {
            get {
                return ResourceManager.GetString("Pretreat_RackNumber_Others", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ovenA_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_OvenA_Command {
            get {
                return ResourceManager.GetString("PropertyID_OvenA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ovenB_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_OvenB_Command {
            get {
                return ResourceManager.GetString("PropertyID_OvenB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;OvenC Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_OvenC_Command {
            get {
                return ResourceManager.GetString("PropertyID_OvenC_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;OvenD Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_OvenD_Command {
            get {
                return ResourceManager.GetString("PropertyID_OvenD_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;pump_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_Pump_Command {
            get {
                return ResourceManager.GetString("PropertyID_Pump_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RFA_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_RFA_Command {
            get {
                return ResourceManager.GetString("PropertyID_RFA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RFB_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_RFB_Command {
            get {
                return ResourceManager.GetString("PropertyID_RFB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RIDA_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_RIDA_Command {
            get {
                return ResourceManager.GetString("PropertyID_RIDA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RIDB_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_RIDB_Command {
            get {
                return ResourceManager.GetString("PropertyID_RIDB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Sampler_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_Sampler_Command {
            get {
                return ResourceManager.GetString("PropertyID_Sampler_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;SP_Max&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_SPMax {
            get {
                return ResourceManager.GetString("PropertyID_SPMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;SP_Max_Auto&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_SPMaxAuto {
            get {
                return ResourceManager.GetString("PropertyID_SPMaxAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;SubconA_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_SubconA_Command {
            get {
                return ResourceManager.GetString("PropertyID_SubconA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;SubconB_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_SubconB_Command {
            get {
                return ResourceManager.GetString("PropertyID_SubconB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Syscon_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_Syscon_Command {
            get {
                return ResourceManager.GetString("PropertyID_Syscon_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;TimeProgram&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_TimeProgram {
            get {
                return ResourceManager.GetString("PropertyID_TimeProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;TimeProgramData&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_TimeProgramData {
            get {
                return ResourceManager.GetString("PropertyID_TimeProgramData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;UVA_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_UVA_Command {
            get {
                return ResourceManager.GetString("PropertyID_UVA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;UVB_command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyID_UVB_Command {
            get {
                return ResourceManager.GetString("PropertyID_UVB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;OvenA Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_OvenA_Command {
            get {
                return ResourceManager.GetString("PropertyName_OvenA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;OvenB_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_OvenB_Command {
            get {
                return ResourceManager.GetString("PropertyName_OvenB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;OvenC Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_OvenC_Command {
            get {
                return ResourceManager.GetString("PropertyName_OvenC_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;OvenD Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_OvenD_Command {
            get {
                return ResourceManager.GetString("PropertyName_OvenD_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Pump Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_Pump_Command {
            get {
                return ResourceManager.GetString("PropertyName_Pump_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RFA_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_RFA_Command {
            get {
                return ResourceManager.GetString("PropertyName_RFA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RFB_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_RFB_Command {
            get {
                return ResourceManager.GetString("PropertyName_RFB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RIDA_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_RIDA_Command {
            get {
                return ResourceManager.GetString("PropertyName_RIDA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RIDB_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_RIDB_Command {
            get {
                return ResourceManager.GetString("PropertyName_RIDB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Sampler_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_Sampler_Command {
            get {
                return ResourceManager.GetString("PropertyName_Sampler_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;SP Max&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_SPMax {
            get {
                return ResourceManager.GetString("PropertyName_SPMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;SP Max Auto&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_SPMaxAuto {
            get {
                return ResourceManager.GetString("PropertyName_SPMaxAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;SubconA_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_SubconA_Command {
            get {
                return ResourceManager.GetString("PropertyName_SubconA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;SubconB_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_SubconB_Command {
            get {
                return ResourceManager.GetString("PropertyName_SubconB_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Syscon_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_Syscon_Command {
            get {
                return ResourceManager.GetString("PropertyName_Syscon_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;TimeProgram&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_TimeProgram {
            get {
                return ResourceManager.GetString("PropertyName_TimeProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;TimeProgram Data&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_TimeProgramData {
            get {
                return ResourceManager.GetString("PropertyName_TimeProgramData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;UVA_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_UVA_Command {
            get {
                return ResourceManager.GetString("PropertyName_UVA_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;UVB_Command&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PropertyName_UVB_Command {
            get {
                return ResourceManager.GetString("PropertyName_UVB_Command", resourceCulture);
            }
        }
    }
}
