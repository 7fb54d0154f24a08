namespace Calvetix.BELRARO.CBM20A.AutoConfiguration.Properties {
    /// <summary>
    ///   リソース型に厳密に指定されたクラス。文字列の検索などを行います。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder により自動生成されました
    // クラスを再生成するには、次の操作を行ってください
    // (Visual Studio など) ResGen を実行するか、VS.NET プロジェクトのビルドの手順で、
    // 指定されたリソースから強い種類指定されたリソース クラスを再生成します
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.AutoConfiguration.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AutoConfigUI_IPAddress {
            get {
                return ResourceManager.GetString("AutoConfigUI_IPAddress", resourceCulture);
            }
        }
        
        internal static string AutoConfigUI_Offline {
            get {
                return ResourceManager.GetString("AutoConfigUI_Offline", resourceCulture);
            }
        }
        
        internal static string ConnctionType_CBM {
            get {
                return ResourceManager.GetString("ConnctionType_CBM", resourceCulture);
            }
        }
        
        internal static string ConnctionType_TCPIP {
            get {
                return ResourceManager.GetString("ConnctionType_TCPIP", resourceCulture);
            }
        }

        internal static string AutoConfigUI_DemoMode {
            get {
                return ResourceManager.GetString("AutoConfigUI_DemoMode", resourceCulture);
            }
        }

		internal static string Message_InstNotConnected {
			get {
				return ResourceManager.GetString("Message_InstNotConnected", resourceCulture);
			}
		}
        
		internal static string Message_OldRomVersion {
			get {
				return ResourceManager.GetString("Message_OldRomVersion", resourceCulture);
			}
		}
		
		internal static string Message_OldRomVersion_LC30AD {
			get {
				return ResourceManager.GetString("Message_OldRomVersion_LC30AD", resourceCulture);
			}
		}
		
		internal static string Message_OldRomVersion_RF20A {
			get {
				return ResourceManager.GetString("Message_OldRomVersion_RF20A", resourceCulture);
			}
		}
		
		internal static string Message_OldRomVersion_SPD20A {
			get {
				return ResourceManager.GetString("Message_OldRomVersion_SPD20A", resourceCulture);
			}
		}
		
		internal static string Message_UnsupportedModule {
			get {
				return ResourceManager.GetString("Message_UnsupportedModule", resourceCulture);
			}
		}
		
		internal static string ModelName_AD1 {
			get {
				return ResourceManager.GetString("ModelName_AD1", resourceCulture);
			}
		}
		
		internal static string ModelName_AD2 {
			get {
				return ResourceManager.GetString("ModelName_AD2", resourceCulture);
			}
		}
		
		internal static string ModelName_RackChanger {
			get {
				return ResourceManager.GetString("ModelName_RackChanger", resourceCulture);
			}
		}
		
		internal static string ModelName_SUBCON {
			get {
				return ResourceManager.GetString("ModelName_SUBCON", resourceCulture);
			}
		}
		
		internal static string ModelName_SUBCONB {
			get {
				return ResourceManager.GetString("ModelName_SUBCONB", resourceCulture);
			}
		}
		
		internal static string PumpMode_BinaryGradient {
			get {
				return ResourceManager.GetString("PumpMode_BinaryGradient", resourceCulture);
			}
		}
		
		internal static string PumpMode_BinaryGradientx2 {
			get {
				return ResourceManager.GetString("PumpMode_BinaryGradientx2", resourceCulture);
			}
		}
		
		internal static string PumpMode_Isocratic {
			get {
				return ResourceManager.GetString("PumpMode_Isocratic", resourceCulture);
			}
		}
		
		internal static string PumpMode_LowPressureGradient {
			get {
				return ResourceManager.GetString("PumpMode_LowPressureGradient", resourceCulture);
			}
		}
		
		internal static string PumpMode_TernaryGradient {
			get {
				return ResourceManager.GetString("PumpMode_TernaryGradient", resourceCulture);
			}
		}
		
		internal static string VirtualConfig_AnalogPortName {
			get {
				return ResourceManager.GetString("VirtualConfig_AnalogPortName", resourceCulture);
			}
		}
		
		internal static string VirtualConfig_PortName {
			get {
				return ResourceManager.GetString("VirtualConfig_PortName", resourceCulture);
			}
		}
		
		internal static string VirtualConfig_SubcontrollerName {
			get {
				return ResourceManager.GetString("VirtualConfig_SubcontrollerName", resourceCulture);
			}
		}
		
		internal static string VirtualConfig_SystemName {
			get {
				return ResourceManager.GetString("VirtualConfig_SystemName", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_ChannelDualMode {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_ChannelDualMode", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_ChannelQuadMode {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_ChannelQuadMode", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_FcvType {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_FcvType", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_FcvType0 {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_FcvType0", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_FcvType1 {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_FcvType1", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_FcvType2 {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_FcvType2", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_FLDetectorCellTemperatureControl {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_FLDetectorCellTemperatureControl", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_FLDetectorChannelMode {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_FLDetectorChannelMode", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_InjectionType {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_InjectionType", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_InjectionTypeDirect {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_InjectionTypeDirect", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_InjectionTypeLoop {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_InjectionTypeLoop", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_NeedleLoopVolume {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_NeedleLoopVolume", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_OvenValveL {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_OvenValveL", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_OvenValveR {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_OvenValveR", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_PDAUVCutFilterInstalled {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_PDAUVCutFilterInstalled", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_RackChangerInstalled {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_RackChangerInstalled", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_RackOrder {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_RackOrder", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_RackOrderColumnMajor {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_RackOrderColumnMajor", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_RackOrderRowMajor {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_RackOrderRowMajor", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_RomVersion {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_RomVersion", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_SubconSolenoidValve {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_SubconSolenoidValve", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_SubconValveA {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_SubconValveA", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_SubconValveB {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_SubconValveB", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_SubconValveC {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_SubconValveC", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_SubconValveD {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_SubconValveD", resourceCulture);
			}
		}
		
		internal static string VirtualConfigDetail_ValveLoopVolume {
			get {
				return ResourceManager.GetString("VirtualConfigDetail_ValveLoopVolume", resourceCulture);
			}
		}
		
		internal static string VirtualModule_AnalogInput {
			get {
				return ResourceManager.GetString("VirtualModule_AnalogInput", resourceCulture);
			}
		}
	}
}
