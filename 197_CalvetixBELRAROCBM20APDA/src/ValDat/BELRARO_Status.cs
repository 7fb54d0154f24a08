/*
 * Gives read access, by key, to the strings of the BELRARO_Status resource set, one static
 * property per key. The ResourceManager is created on the first read of the ResourceManager
 * property and kept in a static field, and every property then calls GetString on it with the
 * shared culture override. When that override is null, each call uses the calling thread's
 * CurrentUICulture, and a key found in neither the chosen culture nor the neutral resources yields
 * null. Some keys, namely FromWavelength3D, ToWavelength3D and Lamp, repeat names from
 * BELRARO_Method but are resolved from this set alone.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.ValDat {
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
    internal class BELRARO_Status {
        /// <summary>
        /// Filled lazily by the ResourceManager getter and then kept in a static field, so the
        /// resource set is located only on first use.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Stays null unless Culture is assigned; a null culture makes each lookup use the calling
        /// thread's CurrentUICulture at the time of the call.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BELRARO_Status() {
        }
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only while this field is null, so a later Culture change
                // does not replace it; the culture is applied per lookup instead.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Bound to this class's own base name, which is why keys shared with
                    // BELRARO_Method can hold different text here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.BELRARO_Status", typeof(BELRARO_Status).Assembly);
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
                // The assigned culture applies to all later reads of every property below, on any
                // thread, until it is assigned again.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Acquire3D に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Acquire3D {
            get {
                // Acquire3D is read from the status resources; BELRARO_Method defines no property
                // with this key.
                return ResourceManager.GetString("Acquire3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.ActionStatus に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ActionStatus {
            get {
                // ActionStatus and AnalysisStatus are separate keys, each looked up on its own on
                // every read.
                return ResourceManager.GetString("ActionStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.AnalysisStatus に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisStatus {
            get {
                return ResourceManager.GetString("AnalysisStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.CellTemperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature {
            get {
                // CellTemperature and CellTemperature_Actual are separate keys, so their texts are
                // kept independently.
                return ResourceManager.GetString("CellTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   BELRARO_Status.CellTemperature_Actual に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature_Actual {
            get {
                return ResourceManager.GetString("CellTemperature_Actual", resourceCulture);
            }
        }

        /// <summary>
        ///   BELRARO_Status.D2LampOperatingTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string D2LampOperatingTime {
            get {
                // D2LampOperatingTime and WLampOperatingTime, at the end of the class, are
                // separate keys read in the same way.
                return ResourceManager.GetString("D2LampOperatingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Event に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event {
            get {
                // Returns null instead of throwing if the Event key is absent for both the chosen
                // culture and the neutral resources.
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.FlowCellFunction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellFunction {
            get {
                // The FlowCell properties from here through FlowCellVolume are seven independent
                // keys, and none of them builds its text from another.
                return ResourceManager.GetString("FlowCellFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.FlowCellID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellID {
            get {
                return ResourceManager.GetString("FlowCellID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.FlowCellInletVolume に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellInletVolume {
            get {
                // Inlet and outlet volume use separate keys, and FlowCellVolume further down is a
                // third, distinct key.
                return ResourceManager.GetString("FlowCellInletVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.FlowCellOpticalPathLength に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellOpticalPathLength {
            get {
                return ResourceManager.GetString("FlowCellOpticalPathLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.FlowCellOutletVolume に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellOutletVolume {
            get {
                return ResourceManager.GetString("FlowCellOutletVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.FlowCellType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellType {
            get {
                return ResourceManager.GetString("FlowCellType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.FlowCellVolume に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellVolume {
            get {
                return ResourceManager.GetString("FlowCellVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.FromWavelength3D に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FromWavelength3D {
            get {
                // Has the same key as BELRARO_Method.FromWavelength3D, but it is read from the status
                // resources, so the texts are kept separately.
                return ResourceManager.GetString("FromWavelength3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Lamp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Lamp {
            get {
                // Lamp is also a key in BELRARO_Method; this property reads the status resource
                // set, so its text may differ.
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.LightStatus に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LightStatus {
            get {
                // LightStatus is a key separate from Lamp and from the lamp operating-time keys.
                return ResourceManager.GetString("LightStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.ReferenceSignal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReferenceSignal {
            get {
                // ReferenceSignal is looked up in the same way as the numbered signals but under
                // its own key.
                return ResourceManager.GetString("ReferenceSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Signal1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal1 {
            get {
                // Signal1 through Signal8 are eight separate keys; a missing one yields null only
                // for its own property.
                return ResourceManager.GetString("Signal1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Signal2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal2 {
            get {
                return ResourceManager.GetString("Signal2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Signal3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal3 {
            get {
                return ResourceManager.GetString("Signal3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Signal4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal4 {
            get {
                // Every signal property follows the same pattern, so an additional signal needs
                // both a resource entry and a matching property here.
                return ResourceManager.GetString("Signal4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Signal5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal5 {
            get {
                return ResourceManager.GetString("Signal5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Signal6 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal6 {
            get {
                return ResourceManager.GetString("Signal6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Signal7 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal7 {
            get {
                return ResourceManager.GetString("Signal7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.Signal8 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal8 {
            get {
                // Signal8 is the highest-numbered signal key this class exposes.
                return ResourceManager.GetString("Signal8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.ToWavelength3D に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToWavelength3D {
            get {
                // Has the same key as BELRARO_Method.ToWavelength3D, but it is resolved from the
                // status resources.
                return ResourceManager.GetString("ToWavelength3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BELRARO_Status.WLampOperatingTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WLampOperatingTime {
            get {
                // Last key of the status set; like the others, it is resolved again from the
                // cached manager on every read.
                return ResourceManager.GetString("WLampOperatingTime", resourceCulture);
            }
        }
    }
}
