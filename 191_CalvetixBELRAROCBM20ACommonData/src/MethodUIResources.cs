/*
 * Keeps a table of method-UI resources keyed by string ID and serves the IUCResources operations
 * on it: register, check, read, write, and an action call that always fails. AddKeyValue fills the
 * Hashtable once per ID, and every read and write first passes through CheckResource. Reads hand
 * back the result of Copy. Writes copy the incoming value into the stored object through
 * UpdateValue and then, if any handler subscribes to SetResourcePropertyEvent, raise it with that
 * stored object and the module type held under the ModuleType ID. Static helpers turn a module's
 * pressure unit and port letter into the integer codes declared in this class.
 */
using System;
using System.Collections;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// [CBM-20A]ユーザーインタフェースのリソース(Class)
    /// </summary>
    public class MethodUIResources : IUCResources
    {
        #region リソースID
        /// <summary>リソースID(プロパティ)</summary>
        public static readonly string ID_RESOURCE_PROPERTIES = "MethodUI";

        /// <summary>リソースID(流量:Double)</summary>
        public static readonly string ID_FLOW = "Flow";

        /// <summary>リソースID(タイムプログラム行番号:Int)</summary>
        public static readonly string ID_TIME_PROGRAM_LINE = "TimeProgramLine";

        /// <summary>リソースID(流量プログラム行番号:Int)</summary>
        public static readonly string ID_FLOW_PROGRAM_LINE = "FlowProgramLine";

        /// <summary>リソースID(使用モジュール種類:Int)</summary>
        public static readonly string ID_MODULE_TYPE = "ModuleType";

        /// <summary>リソースID(モデル名:String)</summary>
        public static readonly string ID_MODEL_NAME = "ModelName";

        /// <summary>リソースID(ポート番号:Int)</summary>
        public static readonly string ID_MODULE_PORT = "ModulePort";

        /// <summary>リソースID(FLDチャンネルAの取り込みモード:Int)</summary>
        public static readonly string ID_FLD_A_WAVELENGTH_MODE = "Fld_A_WavelengthMode";

        /// <summary>リソースID(FLDチャンネルBの取り込みモード:Int)</summary>
        public static readonly string ID_FLD_B_WAVELENGTH_MODE = "Fld_B_WavelengthMode";

        /// <summary>リソースID(UVDチャンネルAの取り込みモード:Int)</summary>
        public static readonly string ID_UVD_A_WAVELENGTH_MODE = "Uvd_A_WavelengthMode";

        /// <summary>リソースID(UVDチャンネルBの取り込みモード:Int)</summary>
        public static readonly string ID_UVD_B_WAVELENGTH_MODE = "Uvd_B_WavelengthMode";

        /// <summary>リソースID(オートサンプラーポンプパージサポートフラグ:Bool)</summary>
        public static readonly string ID_AUTOSAMPLER_SUPPROT_PUMP_PURGE = "Autosampler_SupportPumpPurge";

        /// <summary>リソースID(ポンプAの流量ポンプモード:Int)</summary>
        public static readonly string ID_PUMP_A_PUMPMODE = "PumpA_PumpMode";

        /// <summary>リソースID(タイムプログラムコマンド:String)</summary>
        public static readonly string ID_TIME_PROGRAM_COMMAND = "TimeProgramCommand";

        /// <summary>リソースID(タイムプログラム:コントローラ:イベント:Int)</summary>
        public static readonly string ID_TIME_PROGRAM_CONTROLLER_EVENT = "Event";

        /// <summary>リソースID(タイムプログラム:コントローラ:スタート:String)</summary>
        public static readonly string ID_TIME_PROGRAM_CONTROLLER_START = "Start";

        /// <summary>リソースID(タイムプログラム:コントローラ:ストップ:String)</summary>
        public static readonly string ID_TIME_PROGRAM_CONTROLLER_STOP = "Stop";

        /// <summary>リソースID(タイムプログラム:コントローラ:Power:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_CONTROLLER_POWER = "Power";

        /// <summary>リソースID(タイムプログラム:ポンプ:ポンプパージ:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_PURGE = "PurgePump";

        /// <summary>リソースID(タイムプログラム:ポンプ:バルブA:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV_A = "SV_PumpA";

        /// <summary>リソースID(タイムプログラム:ポンプ:バルブＢ:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV_B = "SV_PumpB";

        /// <summary>リソースID(タイムプログラム:ポンプ:バルブＣ:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV_C = "SV_PumpC";

        /// <summary>リソースID(タイムプログラム:ポンプ:バルブＤ:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV_D = "SV_PumpD";

        /// <summary>リソースID(タイムプログラム:オーブン:オーブン温度:String)</summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_TEMP = "OvenTemp";

        /// <summary>リソースID(タイムプログラム:オーブン:リニア温度:String)</summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_LINEAR_TEMP = "LinearTemp";

        /// <summary>リソースID(タイムプログラム:オーブン:オーブンOFF:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_OFF = "OvenOff";

        /// <summary>リソースID(タイムプログラム:オーブン:カラムトラフォルバルブ（ＲＶ－ＺＩ）:String)</summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_CTO_RVL = "CTO_RVL";

        /// <summary>リソースID(タイムプログラム:オーブン:カラムトラフォルバルブ（ＲＶ－Ｒ）:String)</summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_CTO_RVR = "CTO_RVR";

        /// <summary>リソースID(タイムプログラム:オートサンプラー:リンス:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_AUTOSAMPLER_RINSE = "Rinse";

        /// <summary>リソースID(タイムプログラム:オートサンプラー:インジェクト:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_AUTOSAMPLER_INJECT = "Inject";

        /// <summary>リソースID(タイムプログラム:オートサンプラー:Spurge)</summary>
        public static readonly string ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE = "Spurge";

        /// <summary>リソースID(タイムプログラム:FLD:励起波長Ch1:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EX_1CH = "ExcitaionWavelength1Ch";

        /// <summary>リソースID(タイムプログラム:FLD:励起波長Ch2:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EX_2CH = "ExcitaionWavelength2Ch";

        /// <summary>リソースID(タイムプログラム:FLD:励起波長Ch3:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EX_3CH = "ExcitaionWavelength3Ch";

        /// <summary>リソースID(タイムプログラム:FLD:励起波長Ch4:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EX_4CH = "ExcitaionWavelength4Ch";

        /// <summary>リソースID(タイムプログラム:FLD:発光波長Ch1:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EM_1CH = "EmissionWavelength1Ch";

        /// <summary>リソースID(タイムプログラム:FLD:発光波長Ch2:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EM_2CH = "EmissionWavelength2Ch";

        /// <summary>リソースID(タイムプログラム:FLD:発光波長Ch3:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EM_3CH = "EmissionWavelength3Ch";

        /// <summary>リソースID(タイムプログラム:FLD:発光波長Ch4:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EM_4CH = "EmissionWavelength4Ch";

        /// <summary>リソースID(タイムプログラム:FLD:Xeランプ:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_XE_LAMP = "XeLamp";

        /// <summary>リソースID(タイムプログラム:FLD:レスポンス:Int)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_RESPONSE = "Response";

        /// <summary>リソースID(タイムプログラム:FLD:セル温度:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_CELL_TEMP = "CellTemp";

        /// <summary>リソースID(タイムプログラム:FLD:ゲイン:Int)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_GAIN = "Gain";

        /// <summary>リソースID(タイムプログラム:FLD:感度:Int)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_SENSITIVITY = "Sensitivity";

        /// <summary>リソースID(タイムプログラム:FLD:レコーダレンジ:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_RECORDER_RANGE = "RecorderRange";

        /// <summary>リソースID(タイムプログラム:FLD:レコーダレンジ2:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_RECORDER_RANGE_2CH = "RecorderRange2";

        /// <summary>リソースID(タイムプログラム:FLD:RFプロット:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_RF_PLOT = "RF_Plot";

        /// <summary>リソースID(タイムプログラム:FLD:ゼロ補正:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_ZERO = "Zero";

        /// <summary>リソースID(タイムプログラム:FLD:マーク:String)</summary>
        public static readonly string ID_TIME_PROGRAM_FLD_MARK = "Mark";

        /// <summary>リソースID(タイムプログラム:UVD:波長Ch1:String)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_WAVELENGTH_1CH = "Wavelength1Ch";

        /// <summary>リソースID(タイムプログラム:UVD:波長Ch2:String)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_WAVELENGTH_2CH = "Wavelength2Ch";

        /// <summary>リソースID(タイムプログラム:UVD:ランプ:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_LAMP = "Lamp";

        /// <summary>リソースID(タイムプログラム:UVD:レスポンス:Int)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_RESPONSE = "Response";

        /// <summary>リソースID(タイムプログラム:UVD:極性モード:String)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_POLARITY = "Polarity";

        /// <summary>リソースID(タイムプログラム:UVD:セル温度:String)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_CELL_TEMP = "CellTemp";

        /// <summary>リソースID(タイムプログラム:UVD:廃液:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_WASTE = "Waste";

        /// <summary>リソースID(タイムプログラム:UVD:レコーダレンジ:String)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_RECORDER_RANGE = "RecorderRange";

        /// <summary>リソースID(タイムプログラム:UVD:SPDプロット:String)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_SPD_PLOT = "SPD_Plot";

        /// <summary>リソースID(タイムプログラム:UVD:ゼロ補正:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_ZERO = "Zero";

        /// <summary>リソースID(タイムプログラム:UVD:マーク:String)</summary>
        public static readonly string ID_TIME_PROGRAM_UVD_MARK = "Mark";

        /// <summary>リソースID(タイムプログラム:SUBCON:バルブA位置:String)</summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_VALVE_A_POSITION = "ValveA_Postion";

        /// <summary>リソースID(タイムプログラム:SUBCON:バルブＢ位置:String)</summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_VALVE_B_POSITION = "ValveB_Postion";

        /// <summary>リソースID(タイムプログラム:SUBCON:バルブＣ位置:String)</summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_VALVE_C_POSITION = "ValveC_Postion";

        /// <summary>リソースID(タイムプログラム:SUBCON:バルブＤ位置:String)</summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_VALVE_D_POSITION = "ValveD_Postion";

        /// <summary>リソースID(タイムプログラム:SUBCON:電磁弁:Bool)</summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_SOLENOID_VALVE = "SolenoidValve";

        /// <summary>リソースID(タイムプログラム:SUBCON:脱気ユニット動作状態:String)</summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_DEGASSING_UNIT_STATE = "DegassingUnitState";
        #endregion
        #region 定数
        // モジュール種類
        /// <summary>システムコントローラ</summary>
        public static readonly int MODULE_TYPE_SYSTEM_CONTROLLER = 0;
        /// <summary>ポンプ</summary>
        public static readonly int MODULE_TYPE_PUMP = 1;
        /// <summary>オートサンプラー</summary>
        public static readonly int MODULE_TYPE_AUTOSAMPLER = 2;
        /// <summary>オーブン</summary>
        public static readonly int MODULE_TYPE_OVEN = 3;
        /// <summary>FLD</summary>
        public static readonly int MODULE_TYPE_FLD = 4;
        /// <summary>UVD</summary>
        public static readonly int MODULE_TYPE_UVD = 5;
        /// <summary>SUBCON</summary>
        public static readonly int MODULE_TYPE_SUBCON = 6;

        // ポート
        /// <summary>ポートＡ</summary>
        public static readonly int MODULE_PORT_A = 1;
        /// <summary>ポートＢ</summary>
        public static readonly int MODULE_PORT_B = 2;
        /// <summary>ポートＣ</summary>
        public static readonly int MODULE_PORT_C = 3;
        /// <summary>ポートＤ</summary>
        public static readonly int MODULE_PORT_D = 4;
        #endregion

        /// <summary>単位kgf</summary>
        public static readonly int PRESSURE_UNIT_KGF = 0;
        /// <summary>単位psi</summary>
        public static readonly int PRESSURE_UNIT_PSI = 1;
        /// <summary>単位MPa</summary>
        public static readonly int PRESSURE_UNIT_MPA = 2;
        /// <summary>単位bar</summary>
        public static readonly int PRESSURE_UNIT_BAR = 3;


        #region イベント
        /// <summary>
        /// リソース値変更処理の引数
        /// </summary>
        public class MethodUIResourcesEventArgs : EventArgs
        {
            /// <summary>
            /// モジュールの種類
            /// </summary>
            public int DeviceType
            {
                // SetResourceProperty fills this from the Int stored under ID_MODULE_TYPE, to be
                // compared with the MODULE_TYPE_* codes 0 to 6. It is -1 when that entry is
                // missing or is not an IUCKeyValueInt.
                get;
                set;
            }
            /// <summary>
            /// 変更後の値
            /// </summary>
            public IUCKeyValue Value
            {
                // SetResourceProperty sets this to the object held in the table after the update,
                // not a clone. A handler therefore sees the new value, and any change it makes to
                // this object changes the table.
                get;
                set;
            }
        }

        /// <summary>
        /// リソースの値変更イベント
        /// </summary>
        public delegate IUCResourceResult SetResourcePropertyEventHandler(object sender, MethodUIResourcesEventArgs e);
        /// <summary>
        /// リソースの値変更イベント
        /// </summary>
        public event SetResourcePropertyEventHandler SetResourcePropertyEvent;
        #endregion

        /// <summary>圧力単位を取得する。</summary>
        /// <param name="pressureUnit">モジュールに設定されている単位</param>
        /// <returns>単位をIRapidControlの定義に変換した値</returns>
        public static int GetPresssureUnit(EnumPressureUnitType pressureUnit)
        {
            // Starts at kgf (0), so every input yields one of the four PRESSURE_UNIT_* codes, 0 to
            // 3.
            int returnValue = 0;

            // Each known enum member maps to its own code. For example, Unit_MPa gives
            // PRESSURE_UNIT_MPA, 2, and Unit_bar gives 3.
            switch (pressureUnit)
            {
                case EnumPressureUnitType.Unit_kgf: returnValue = PRESSURE_UNIT_KGF; break;
                case EnumPressureUnitType.Unit_psi: returnValue = PRESSURE_UNIT_PSI; break;
                case EnumPressureUnitType.Unit_MPa: returnValue = PRESSURE_UNIT_MPA; break;
                case EnumPressureUnitType.Unit_bar: returnValue = PRESSURE_UNIT_BAR; break;
                default: returnValue = PRESSURE_UNIT_KGF; break;       // 未設定の場合は、取り込み不可能な単位なのでデフォルトのkgfを返す。
            }
            // The result is always a value from 0 to 3.
            return returnValue;
        }

        /// <summary>モジュールのポート番号を取得する。</summary>
        /// <param name="portNumber">モジュールのポート番号</param>
        /// <returns>ポート番号をIRapidControlの定義に変換した値</returns>
        public static int GetModulePortNo(string portNumber)
        {
            // Port A (1) is both the start value and the final fallback, so every input yields 1
            // to 4.
            int returnValue = MODULE_PORT_A;

            // String == is an exact, case-sensitive comparison. "C" gives 3, but "c", " C" and
            // null all reach the final else and give 1.
            if (portNumber == "A") { returnValue = MODULE_PORT_A; }
            else if (portNumber == "B") { returnValue = MODULE_PORT_B; }
            else if (portNumber == "C") { returnValue = MODULE_PORT_C; }
            else if (portNumber == "D") { returnValue = MODULE_PORT_D; }
            else { returnValue = MODULE_PORT_A; }

            return returnValue;
        }

        #region フィールド
        /// <summary>リソースリスト</summary>
        protected Hashtable _tables = new Hashtable();
        #endregion

        /// <summary>構築</summary>
        public MethodUIResources()
        {
        }

        #region IUCResources メンバ
        /// <summary>リソースの追加を行います。</summary>
        /// <param name="keyValue">追加を行うリソースのオブジェクトを指定します。</param>
        /// <returns>true:成功／false:失敗（ID が重複等）</returns>
        public bool AddKeyValue(IUCKeyValue keyValue)
        {
            // A null keyValue throws when keyValue.ID is read, before anything is added.
            bool bResult = true;

            // 登録済みの場合は
            IUCResourceResult retCheckResource = this.CheckResource(keyValue.ID);
            // A duplicate ID is caught by probing with CheckResource rather than by letting
            // Hashtable.Add throw. A second add of an existing ID returns false and leaves the
            // first object in place.
            if (retCheckResource.ResourceResult == EResourceResult.OK)
            {
                bResult = false;
            }
            else
            {
                // The caller's object itself is stored, not a copy. Later writes through
                // UpdateValue change that same instance, so the caller who registered it sees them
                // too.
                this._tables.Add(keyValue.ID, keyValue);
                bResult = true;
            }
            return bResult;
        }

        /// <summary>存在するリソース ID であるかを判断します。</summary>
        /// <param name="ID">判断の対象とする ID を指定します。</param>
        /// <returns>要求結果</returns>
        public IUCResourceResult CheckResource(string ID)
        {
            // UnknownID is the default; the branch below replaces it with OK only when the key is
            // present.
            EResourceResult retEResourceResult = EResourceResult.UnknownID;
            string resultMessage = string.Empty;

            // Hashtable.ContainsKey throws ArgumentNullException for a null ID. A null ID
            // therefore raises an exception here instead of producing an UnknownID result, and the
            // same applies in every method that calls this one.
            if (this._tables.ContainsKey(ID))
            {
                retEResourceResult = EResourceResult.OK;
                resultMessage = string.Empty;
            }
            else
            {
                retEResourceResult = EResourceResult.UnknownID;
                // For an unregistered ID "Flow", the message reads "[Flow] is unknown ID".
                resultMessage = string.Format("[{0}] is unknown ID", ID);
            }
            // An OK result always carries an empty message; only UnknownID carries text.
            return new ResourceResult(retEResourceResult, resultMessage);
        }

        /// <summary>存在するリソース ID であるかを判断します。</summary>
        /// <param name="IDs">判断の対象とする ID のリストを指定します。</param>
        /// <param name="results">IUCResourceResult の一覧。IDs にはある 1 つの ID に対する結果を設定します。</param>
        /// <returns>要求結果</returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            // A null or empty list counts as a failed request: the method returns false and sets
            // results to null, not to an empty array.
            if (IDs == null || IDs.Length <= 0)
            {
                results = null;
                return false;
            }
            results = new IUCResourceResult[IDs.Length];
            // results[i] answers IDs[i], with one CheckResource call per entry. Repeated IDs get
            // repeated results, and the method returns true even when every entry is unknown.
            for (int i = 0; i < IDs.Length; i++)
            {
                results[i] = this.CheckResource(IDs[i]);
            }
            return true;
        }

        /// <summary>リソースのアクションを実行します。</summary>
        /// <param name="resourceID">実行対象のリソースを指定します。</param>
        /// <param name="inParameters">実行に必要なパラメータを指定します。</param>
        /// <param name="outParameters">戻り値</param>
        /// <returns>要求結果</returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // Actions are not supported. Every call returns Unavailable with the message "no
            // service" and a null outParameters, and neither argument is looked at.
            outParameters = null;
            return new ResourceResult(EResourceResult.Unavailable, "no service");
        }

        /// <summary>リソースが持つプロパティの値を取得要求を行います。</summary>
        /// <param name="IDs">値を取得するリソースのリスト</param>
        /// <param name="values">戻り値。IDs で指定したリソースの値。</param>
        /// <param name="results">戻り値。IDs で指定したリソースの値を取得した結果</param>
        /// <returns>要求結果</returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // As in CheckResources, null or empty input returns false with both out arrays set to
            // null.
            if (IDs == null || IDs.Length <= 0)
            {
                values = null;
                results = null;
                return false;
            }
            values = new IUCKeyValue[IDs.Length];
            results = new IUCResourceResult[IDs.Length];
            // Each slot is filled on its own. An unknown ID leaves values[i] null with an
            // UnknownID result in results[i], the loop goes on, and the method still returns true.
            for (int i = 0; i < IDs.Length; i++)
            {
                results[i] = this.GetResourceProperty(IDs[i], out values[i]);
            }
            return true;
        }

        /// <summary>リソースが持つプロパティの値を取得要求を行います。</summary>
        /// <param name="ID">値を取得するリソースの ID を指定します。</param>
        /// <param name="value">戻り値。ID で指定したリソースの値。</param>
        /// <returns>要求結果</returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            // This lookup decides the path: only an OK result leads to a read of the table.
            IUCResourceResult result = CheckResource(ID);

            if (result.ResourceResult == EResourceResult.OK)
            {
                // Reads go through Copy, which returns what the stored object's Clone returns. A
                // write must go through SetResourceProperty to change the table entry.
                value = Copy(_tables[ID] as IUCKeyValue);

                // A registered value that does not implement ICloneable, or whose clone is not an
                // IUCKeyValue, is reported as an unknown ID even though CheckResource found it.
                if (value == null)
                {
                    result = new ResourceResult(EResourceResult.UnknownID, string.Format("[{0}] is unknown ID", ID));
                }
            }
            else
            {
                // value is an out parameter, so it must be assigned on the failure path as well.
                value = null;
            }
            // Either the CheckResource result or the replacement UnknownID result is returned.
            return result;
        }

        /// <summary>リソースが持つプロパティの値を変更要求を行います。</summary>
        /// <param name="values">変更するリソースの値のリスト</param>
        /// <param name="rollbackOnUnavailableProperties">利用できない値を検出した時に、一旦リソースに設定した値を戻すかどうかのフラグ</param>
        /// <param name="results">IUCResourceResult の一覧。values にはある 1 つのリソースの値に対する値を変更した結果を設定します。</param>
        /// <returns>要求結果。rollbackOnUnavailableProperties=true で、かつ results に IUCResourceResult.ResourceResult が EResourceResult.UnknownID、もしくは、EResourceResult.Unavailable の場合は false</returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // Null or empty input returns false with results set to null, before any value is
            // applied.
            if (values == null || values.Length <= 0)
            {
                results = null;
                return false;
            }
            results = new IUCResourceResult[values.Length];
            bool retValue = true;
            for (int i = 0; i < values.Length; i++)
            {
                results[i] = this.SetResourceProperty(values[i]);
                // Nothing is rolled back here: every value is applied in order whatever the flag,
                // and the flag only decides whether an UnknownID or Unavailable result makes the
                // method return false. With the flag false the return is always true for a
                // non-empty array.
                if (rollbackOnUnavailableProperties)
                {
                    // A null element produces InvalidValue, which is neither UnknownID nor
                    // Unavailable, so it never turns the return value to false, even with the flag
                    // set. An event handler that returns Unavailable does count.
                    if (results[i].ResourceResult == EResourceResult.UnknownID ||
                        results[i].ResourceResult == EResourceResult.Unavailable)
                    {
                        retValue = false;
                    }
                }
            }
            return retValue;
        }

        /// <summary>リソースが持つプロパティの値を変更要求を行います。</summary>
        /// <param name="value">変更するリソースの値</param>
        /// <returns>要求結果</returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            // Null is reported as InvalidValue before value.ID is read, so no exception is thrown
            // for a null argument.
            if (value == null)
            {
                return new ResourceResult(EResourceResult.InvalidValue, string.Format("Value of resource property is null"));
            }
            IUCResourceResult result = CheckResource(value.ID);
            // For an unknown ID, the UnknownID result from CheckResource is returned as it is,
            // with nothing written and no event raised.
            if (result.ResourceResult == EResourceResult.OK)
            {
                // 値の変更
                this.UpdateValue(value);

                // イベント発行
                if (SetResourcePropertyEvent != null)
                {
                    // The event is raised only after UpdateValue, so handlers see the table
                    // already changed. A failure result from a handler is passed back to the
                    // caller but does not undo the update.
                    MethodUIResourcesEventArgs args = new MethodUIResourcesEventArgs();

                    // DeviceType comes from whatever is stored under ID_MODULE_TYPE at the time of
                    // this write. For example, a stored 4 reaches handlers as 4, which is
                    // MODULE_TYPE_FLD.
                    if (_tables[ID_MODULE_TYPE] != null && _tables[ID_MODULE_TYPE] is IUCKeyValueInt)
                    {
                        args.DeviceType = ((IUCKeyValueInt)_tables[ID_MODULE_TYPE]).Value;
                    }
                    else
                    {
                        args.DeviceType = -1;
                    }

                    // The handler gets the table's own object, looked up again by ID, rather than
                    // the value the caller passed in.
                    args.Value = (IUCKeyValue)_tables[value.ID];
                    // The handler's return value replaces the OK result. With several subscribers,
                    // C# multicast invocation returns only the last handler's result.
                    result = SetResourcePropertyEvent(this, args);
                }
            }
            // With no subscribers, a successful write returns the OK result from CheckResource.
            return result;
        }

        /// <summary>リソースの値を更新</summary>
        private void UpdateValue(IUCKeyValue value)
        {
            // Callers reach this only after CheckResource returned OK, so the lookup below finds
            // the registered object.
            if (value == null) return;

            // as gives null for a stored entry that is not an IUCKeyValue; none of the type
            // branches below then matches, and nothing changes.
            IUCKeyValue baseItem = _tables[value.ID] as IUCKeyValue;
            // This is reference equality. Passing in the stored instance itself, such as the
            // args.Value a handler received, leaves nothing to copy.
            if (value == baseItem) return;

            // Only Bool, Int, Double and String are copied across; for any other stored type the
            // call changes nothing and SetResourceProperty still reports success. If
            // the incoming value is a different type from the stored one, the cast throws
            // InvalidCastException.
            if (baseItem is KeyValueBool)
            {
                ((KeyValueBool)baseItem).Value = ((KeyValueBool)value).Value;
            }
            else if (baseItem is KeyValueInt)
            {
                ((KeyValueInt)baseItem).Value = ((KeyValueInt)value).Value;
            }
            else if (baseItem is KeyValueDouble)
            {
                ((KeyValueDouble)baseItem).Value = ((KeyValueDouble)value).Value;
            }
            else if (baseItem is KeyValueString)
            {
                ((KeyValueString)baseItem).Value = ((KeyValueString)value).Value;
            }
        }

        /// <summary>IUCKeyValueのコピーを生成</summary>
        private IUCKeyValue Copy(IUCKeyValue baseValue)
        {
            // Null in gives null out.
            if (baseValue == null) return null;
            ICloneable cloneable = baseValue as ICloneable;
            // ICloneable is the only way of copying used here; no copy is attempted for each
            // key-value type separately.
            if (cloneable == null) return null;
            object clone = cloneable.Clone();
            // The object that Clone produced is returned only when it is an IUCKeyValue; otherwise
            // the result is null.
            return clone as IUCKeyValue;
        }
        #endregion
    }
}
