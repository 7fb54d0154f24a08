namespace Calvetix.ChromeleonGCDriver.GC2030.Property {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StatusResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StatusResource() {
        }
        
        /// <summary>
        ///   このクラスが使用するキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.GC2030.Property.StatusResource", typeof(StatusResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        ///   GC2030_EVialStatus_AdjustMotor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_AdjustMotor {
            get {
                return ResourceManager.GetString("EVialStatus_AdjustMotor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_AdjustPressure に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_AdjustPressure {
            get {
                return ResourceManager.GetString("EVialStatus_AdjustPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_CarryIn に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_CarryIn {
            get {
                return ResourceManager.GetString("EVialStatus_CarryIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_CarryOut に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_CarryOut {
            get {
                return ResourceManager.GetString("EVialStatus_CarryOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_CarryOutVialFromOven に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_CarryOutVialFromOven {
            get {
                return ResourceManager.GetString("EVialStatus_CarryOutVialFromOven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_CheckNeedle に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_CheckNeedle {
            get {
                return ResourceManager.GetString("EVialStatus_CheckNeedle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_CoolingVial に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_CoolingVial {
            get {
                return ResourceManager.GetString("EVialStatus_CoolingVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_DryPurge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_DryPurge {
            get {
                return ResourceManager.GetString("EVialStatus_DryPurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Equilib に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Equilib {
            get {
                return ResourceManager.GetString("EVialStatus_Equilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Equilib_Carry に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Equilib_Carry {
            get {
                return ResourceManager.GetString("EVialStatus_Equilib_Carry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Equilib_GCReady に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Equilib_GCReady {
            get {
                return ResourceManager.GetString("EVialStatus_Equilib_GCReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Equilib_TrapNotReady に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Equilib_TrapNotReady {
            get {
                return ResourceManager.GetString("EVialStatus_Equilib_TrapNotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_ExistVialInOven に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_ExistVialInOven {
            get {
                return ResourceManager.GetString("EVialStatus_ExistVialInOven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Idle に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Idle {
            get {
                return ResourceManager.GetString("EVialStatus_Idle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_InitAct に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_InitAct {
            get {
                return ResourceManager.GetString("EVialStatus_InitAct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_InjectEquilib に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_InjectEquilib {
            get {
                return ResourceManager.GetString("EVialStatus_InjectEquilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Injecting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Injecting {
            get {
                return ResourceManager.GetString("EVialStatus_Injecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_LeakCheck に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_LeakCheck {
            get {
                return ResourceManager.GetString("EVialStatus_LeakCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_LoadEquilib に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_LoadEquilib {
            get {
                return ResourceManager.GetString("EVialStatus_LoadEquilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Loading に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Loading {
            get {
                return ResourceManager.GetString("EVialStatus_Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Maintenance に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Maintenance {
            get {
                return ResourceManager.GetString("EVialStatus_Maintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Mixing に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Mixing {
            get {
                return ResourceManager.GetString("EVialStatus_Mixing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_MixingEquilib に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_MixingEquilib {
            get {
                return ResourceManager.GetString("EVialStatus_MixingEquilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_NextVialSearch に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_NextVialSearch {
            get {
                return ResourceManager.GetString("EVialStatus_NextVialSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_PowerOff に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_PowerOff {
            get {
                return ResourceManager.GetString("EVialStatus_PowerOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_PowerOn に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_PowerOn {
            get {
                return ResourceManager.GetString("EVialStatus_PowerOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Pressurize に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Pressurize {
            get {
                return ResourceManager.GetString("EVialStatus_Pressurize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_PressurizeEquilib に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_PressurizeEquilib {
            get {
                return ResourceManager.GetString("EVialStatus_PressurizeEquilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Purge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Purge {
            get {
                return ResourceManager.GetString("EVialStatus_Purge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_Ready に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_Ready {
            get {
                return ResourceManager.GetString("EVialStatus_Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_SaveMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_SaveMode {
            get {
                return ResourceManager.GetString("EVialStatus_SaveMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_SelfTest に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_SelfTest {
            get {
                return ResourceManager.GetString("EVialStatus_SelfTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_SelfTestWaitCommand に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_SelfTestWaitCommand {
            get {
                return ResourceManager.GetString("EVialStatus_SelfTestWaitCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_SelfTestWaitTemperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_SelfTestWaitTemperature {
            get {
                return ResourceManager.GetString("EVialStatus_SelfTestWaitTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_VialCooling に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_VialCooling {
            get {
                return ResourceManager.GetString("EVialStatus_VialCooling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_VialReturning に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_VialReturning {
            get {
                return ResourceManager.GetString("EVialStatus_VialReturning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_VialTransferring に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_VialTransferring {
            get {
                return ResourceManager.GetString("EVialStatus_VialTransferring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_WaitCarryInVial に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_WaitCarryInVial {
            get {
                return ResourceManager.GetString("EVialStatus_WaitCarryInVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_WaitFinishPressurize に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_WaitFinishPressurize {
            get {
                return ResourceManager.GetString("EVialStatus_WaitFinishPressurize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_WaitFinishSampling に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_WaitFinishSampling {
            get {
                return ResourceManager.GetString("EVialStatus_WaitFinishSampling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_WaitGCReadyInject に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_WaitGCReadyInject {
            get {
                return ResourceManager.GetString("EVialStatus_WaitGCReadyInject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_WaitGCReadyNextSchedule に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_WaitGCReadyNextSchedule {
            get {
                return ResourceManager.GetString("EVialStatus_WaitGCReadyNextSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_WaitHeaterStable に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_WaitHeaterStable {
            get {
                return ResourceManager.GetString("EVialStatus_WaitHeaterStable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_WaitNextVialInputWhenOverlap に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_WaitNextVialInputWhenOverlap {
            get {
                return ResourceManager.GetString("EVialStatus_WaitNextVialInputWhenOverlap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2030_EVialStatus_WaitToCarryOut に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVialStatus_WaitToCarryOut {
            get {
                return ResourceManager.GetString("EVialStatus_WaitToCarryOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   min に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitMin {
            get {
                return ResourceManager.GetString("UnitMin", resourceCulture);
            }
        }
    }
}
