namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索するなどのために使用します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という 
    // ツールが ResGen またはビジュアル スタジオという 
    // ツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class PropertyHelpOven {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertyHelpOven() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources.PropertyHelpOven", typeof(PropertyHelpOven).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべて同じ大文字しないリソース ルックアップを使用してこの厳密に型付けされたリソース クラスを上書きします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            [param: global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ambient Temperature に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AmbientTemperature {
            get {
                return ResourceManager.GetString("AmbientTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Name [1] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnName1 {
            get {
                return ResourceManager.GetString("ColumnName1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Name [2] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnName2 {
            get {
                return ResourceManager.GetString("ColumnName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Name [3] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnName3 {
            get {
                return ResourceManager.GetString("ColumnName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Name [4] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnName4 {
            get {
                return ResourceManager.GetString("ColumnName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Name [5] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnName5 {
            get {
                return ResourceManager.GetString("ColumnName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Name [6] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnName6 {
            get {
                return ResourceManager.GetString("ColumnName6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Firmware Version に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Flow Rate に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeatCompensation_FlowRate {
            get {
                return ResourceManager.GetString("HeatCompensation_FlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mode に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeatCompensation_Mode {
            get {
                return ResourceManager.GetString("HeatCompensation_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Is Wait に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string IsWait {
            get {
                return ResourceManager.GetString("IsWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Left Valve に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftValve {
            get {
                return ResourceManager.GetString("LeftValve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Installed に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftValve_Installed {
            get {
                return ResourceManager.GetString("LeftValve_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial Number に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftValve_SerialNumber {
            get {
                return ResourceManager.GetString("LeftValve_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftValve_UnitID {
            get {
                return ResourceManager.GetString("LeftValve_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Left Valve Rotations に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftValveRotations {
            get {
                return ResourceManager.GetString("LeftValveRotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rotations [OK] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftValveRotations_OK {
            get {
                return ResourceManager.GetString("LeftValveRotations_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rotations Limit に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftValveRotationsLimit {
            get {
                return ResourceManager.GetString("LeftValveRotationsLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftValveType {
            get {
                return ResourceManager.GetString("LeftValveType", resourceCulture);
            }
        }

		/// <summary>
		///   Linear Temperature に類似した型 System.String のローカライズされた文字列を検索します。
		/// </summary>
		internal static string LinearTemperature {
			get {
				return ResourceManager.GetString("LinearTemperature", resourceCulture);
			}
		}
        
        /// <summary>
        ///   Model No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModelNo {
            get {
                return ResourceManager.GetString("ModelNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenOff {
            get {
                return ResourceManager.GetString("OvenOff", resourceCulture);
            }
        }

        /// <summary>
        ///   Right Valve に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightValve {
            get {
                return ResourceManager.GetString("RightValve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Installed に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightValve_Installed {
            get {
                return ResourceManager.GetString("RightValve_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial Number に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightValve_SerialNumber {
            get {
                return ResourceManager.GetString("RightValve_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightValve_UnitID {
            get {
                return ResourceManager.GetString("RightValve_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Right Valve Rotations に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightValveRotations {
            get {
                return ResourceManager.GetString("RightValveRotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rotations [OK] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightValveRotations_OK {
            get {
                return ResourceManager.GetString("RightValveRotations_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rotations Limit に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightValveRotationsLimit {
            get {
                return ResourceManager.GetString("RightValveRotationsLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightValveType {
            get {
                return ResourceManager.GetString("RightValveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Temp Ctrl に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TempCtrl {
            get {
                return ResourceManager.GetString("TempCtrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nominal に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Temperature_Nominal {
            get {
                return ResourceManager.GetString("Temperature_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Upper Limit に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Temperature_UpperLimit {
            get {
                return ResourceManager.GetString("Temperature_UpperLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Temperature_Value {
            get {
                return ResourceManager.GetString("Temperature_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }

        /// <summary>
        ///   「COLUMN PARAMETER」の表示位置を切り替える設定の文字列を検索します。
        /// </summary>
        internal static string UseColumnSettings {
            get {
                return ResourceManager.GetString("UseColumnSettings", resourceCulture);
            }
        }

		/// <summary>
		///   Valve Rotations に類似した型 System.String のローカライズされた文字列を検索します。
		/// </summary>
		internal static string ValveRotations {
			get {
				return ResourceManager.GetString("ValveRotations", resourceCulture);
			}
		}
    }
}
