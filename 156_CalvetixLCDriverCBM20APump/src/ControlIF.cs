/*
 * Adapts a CBM-connected solvent delivery pump of one to three modules to the universal control
 * base class, so the host can edit configuration and method values, read status values, and draw
 * monitor and auxiliary traces. The constructor wires per-module property managers and resource
 * objects. OnSetConfigData and OnConfigDataChanged then push the configuration into the method and
 * status parameter classes, the managers and the trace info. SetCbm connects the module,
 * subscribes to connection events and writes system-check values, and reads _configData, so
 * configuration must arrive before it. Method downloads and single-property writes go through
 * MethodParams to the device and are copied back into _methodData. Monitor events refresh
 * _statusData, and trace numbers map to device buffer indexes through port-specific tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using System.IO;
using Calvetix.LCDriver.LCBase;
using System.Xml.Serialization;
using System.Xml;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CBM20A.Pump.Resources;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// CBMポンプシリーズ送液ユニッ・ユニバーサルコントロールで使用するモジュールに実装するインターフェースクラスです。
    /// ユニバーサルコントロール開発ツールの設計画面で変更します。
    /// 1) ユニバーサルコントロールで扱うメソッドの表示と編集
    /// 2) ユニバーサルコントロールで扱う状態値の表示
    /// 3) コンフィグ情報の入力（又は訂正）
    /// 4) 状態監視トレース・グラフ
    /// 5) その他
    /// をコントローしてます。
    /// </summary>
    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData,
        ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
    {
        /// <summary>
        /// モジュール情報。
        /// ポンプ3台接続時有効(1-3)
        /// </summary>
        private const int MAX_MODULES = 3;
        /// <summary>
        /// reserved2 index
        /// </summary>
        private const int IDX_MON_STATUS1 = 587;


        /// <summary>圧力単位設定(Config,Autoイベントで保持する)</summary>
        private EnumPressureUnit _pressureUnit = EnumPressureUnit.Unit_MPa;

        /// <summary>コンフィグレーション項目の定義</summary>
        private ConfigResources _configResources;
        /// <summary>メソッド項目の定義</summary>
        private MethodResources _methodResources;
        /// <summary>状態値の定義</summary>
        private StatusResources _statusResources;
        /// <summary>溶媒設定値の定義</summary>
        private SolventSettingResources _solventSettingResources;
        /// <summary>DirectControl/Requestの処理</summary>
        private ResourceRequestHandler _resourceRequestHandler;

        /// <summary>
        /// コンフィグレーション保持。
        /// ポンプ3台接続時有効(1-3)
        /// </summary>
        private ModuleConfigData[] _moduleConfigData = new ModuleConfigData[MAX_MODULES];

        /// <summary>ユーザーインターフェースに渡すコンフィグレーションへのアクセサ（ポンプ3台接続時有効）</summary>
        private ModuleConfigPropertyManager[] _moduleConfigManager = new CBM20A.Pump.ModuleConfigPropertyManager[MAX_MODULES];

        /// <summary>ユーザーインターフェースに渡すメソッドへのアクセサ（ポンプ3台接続時有効）</summary>
        private ModuleStatusPropertyManager[] _moduleStatusManager = new CBM20A.Pump.ModuleStatusPropertyManager[MAX_MODULES];

        /// <summary>トレースグラフ描画に関する情報データ</summary>
        private TraceRunInfo _traceInfo;

        /// <summary>CBM通信処理クラス</summary>
        private ICbmConnection _cbm;
        /// <summary>メソッドパラメータクラス</summary>
        private MethodParams _methodParams;
        /// <summary>状態値パラメータクラス</summary>
        private StatusParams _statusParams;
        /// <summary>接続ポート番号</summary>
        private int _cnfNo = -1;

        /// <summary>監査ログ出力用リソース</summary>
        private ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

        #region 静的変数

        /// <summary>ステータスログテーブル_ADU</summary>
        private static readonly int[] STLOGTABLE_A = { 0, 13, 1, 14, 2, 15 };
        /// <summary>ステータスログテーブル_BDU</summary>
        private static readonly int[] STLOGTABLE_B = { 1, 14 };
        /// <summary>ステータスログテーブル_CDU</summary>
        private static readonly int[] STLOGTABLE_C = { 2, 15, 9, 16 };
        /// <summary>ステータスログテーブル_DDU</summary>
        private static readonly int[] STLOGTABLE_D = { 9, 16 };

        /// <summary>モニタログテーブル_ADU</summary>
        private static readonly int[] MONITORTABLE_A = { MDBufMon.INDEX_MONITOR_APRESS, MDBufMon.INDEX_MONITOR_PDEGA, MDBufMon.INDEX_MONITOR_BPRESS, MDBufMon.INDEX_MONITOR_PDEGB, MDBufMon.INDEX_MONITOR_CPRESS, MDBufMon.INDEX_MONITOR_PDEGC };
        /// <summary>モニタログテーブル_BDU</summary>
        private static readonly int[] MONITORTABLE_B = { MDBufMon.INDEX_MONITOR_BPRESS, MDBufMon.INDEX_MONITOR_PDEGB };
        /// <summary>モニタログテーブル_CDU</summary>
        private static readonly int[] MONITORTABLE_C = { MDBufMon.INDEX_MONITOR_CPRESS, MDBufMon.INDEX_MONITOR_PDEGC, MDBufMon.INDEX_MONITOR_DPRESS, MDBufMon.INDEX_MONITOR_PDEGD };
        /// <summary>モニタログテーブル_DDU</summary>
        private static readonly int[] MONITORTABLE_D = { MDBufMon.INDEX_MONITOR_DPRESS, MDBufMon.INDEX_MONITOR_PDEGD };

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// 各PropertyManagerに設定されているデフォルトの値でリソースが生成されています。
        /// </summary>
        public ControlIF()
            : base()
        {

            //  Config情報管理クラスの設定(ポンプ3台 有効(1-3))
            for (int i = 0; i < MAX_MODULES; i++)
            {
                // Every one of the three slots gets a manager, whatever the component type. The
                // number in use is set later through ModuleCount, so loops bounded by that count
                // never meet a null slot.
                this._moduleConfigManager[i] = new ModuleConfigPropertyManager();
            }
            // The module managers and the prefixes below are paired by index: slot 0 uses the pump
            // A prefix, slot 1 pump B and slot 2 pump C.
            this._configManager.ModuleManager = this._moduleConfigManager;
            // Three prefixes, one for each module slot in A, B, C order. They must stay in step
            // with the size of _moduleConfigManager.
            this._configManager.ModulePrefix = new string[] { Properties.Resources.PropertyID_PumpA_Prefix, Properties.Resources.PropertyID_PumpB_Prefix, Properties.Resources.PropertyID_PumpC_Prefix };

            //  Status情報管理クラスの設定(ポンプ3台有効(1-3))
            for (int i = 0; i < MAX_MODULES; i++)
            {
                // As with configuration, all three status managers are created up front. Only the
                // first ModuleCount of them are loaded with descriptions in OnConfigDataChanged
                // and UpdatePressureUnit.
                this._moduleStatusManager[i] = new ModuleStatusPropertyManager();
            }
            // The status manager gets the module manager array and, on the next line, the same A,
            // B, C prefixes, paired with the slots by index.
            this._statusManager.ModuleManager = this._moduleStatusManager;
            // Prefix order matches the configuration side, so a module at index i has the same
            // prefix in both trees.
            this._statusManager.ModulePrefix = new string[] { Properties.Resources.PropertyID_PumpA_Prefix, Properties.Resources.PropertyID_PumpB_Prefix, Properties.Resources.PropertyID_PumpC_Prefix };

            //  ユーザーインターフェース情報の生成
            this._configResources = new ConfigResources();
            // Only the property manager is attached here. The DataSource is assigned in
            // OnConfigDataChanged, once a configuration exists.
            this._configResources.PropertyManager = this._configManager;

            // The method resources get the method manager and two delegates. Property writes made
            // through this resource are handed to CheckSetMethodProperty and SetMethodProperty.
            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._methodManager;
            // The check delegate reports Unavailable when MethodParams has no LCPAR for the
            // property ID, so IDs the device cannot take are refused.
            this._methodResources.CheckSetValueHandle = CheckSetMethodProperty;
            // The set delegate sends the changed value to the device and copies it into
            // _methodData. It returns early when there is no connection or the key lock is on.
            this._methodResources.SetValueHandle = SetMethodProperty;

            // The status resources read directly from _statusData, which UpdateStatusData
            // refreshes on each monitor event from the connection.
            this._statusResources = new StatusResources();
            this._statusResources.PropertyManager = this._statusManager;
            // The data source is fixed here, unlike the config and method resources, whose data
            // sources are reassigned each time the data changes.
            this._statusResources.DataSource = _statusData;

            // The solvent setting resources get this instance. GetResources returns them for the
            // "SolventSetting" identifier.
            this._solventSettingResources = new SolventSettingResources(this);

            // The request handler calls back into SetDirectControlProperty and
            // GetDirectControlProperty. OnDoRequestResponse uses it for SetProperty and
            // GetProperty commands.
            this._resourceRequestHandler = new ResourceRequestHandler(this.SetDirectControlProperty, this.GetDirectControlProperty);

            // The method parameter object starts empty. OnSetConfigData sets its component type,
            // port and valve settings, then calls Initialize.
            this._methodParams = new MethodParams();
            // The status parameter object is set up the same way in OnSetConfigData, with the
            // pressure unit added.
            this._statusParams = new StatusParams();
            // Trace info receives the config and the method later, through NotifyConfigChange and
            // NotifyMethodChange.
            this._traceInfo = new TraceRunInfo();
        }
        #endregion

        /// <summary>
        /// CBM通信処理クラス
        /// </summary>
        internal ICbmConnection CbmConnection { get { return _cbm; } }

        /// <summary>
        /// コンフィグ情報
        /// </summary>
        internal ConfigData Config { get { return _configData; } }

        /// <summary>
        /// メソッド情報
        /// </summary>
        internal MethodData Method { get { return _methodData; } }

        /// <summary>
        /// マスター(ポート0)に接続されていればtrue
        /// </summary>
        private bool IsMaster
        {
            get
            {
                // Without a configuration the unit counts as not master, so code that checks
                // IsMaster skips sending the stop time.
                if (this._configData == null)
                {
                    return false;
                }
                // Master means the first module sits on port A. Ports B, C and D all give false.
                if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                {
                    return true;
                }
                return false;
            }
        }

        #region ベースクラスのオーバーライド

        /// <summary>
        /// Sends the MX parameter list built by MethodParams to the device. It needs _cbm set by
        /// SetCbm, and _methodParams initialized by OnSetConfigData, before the base class starts
        /// device initialization.
        /// </summary>
        protected override void OnInitializeDevice()
        {
            // The parameter list comes from the current MethodParams state, so it reflects the
            // last configuration applied in OnSetConfigData.
            List<LCPAR> parmList = _methodParams.GetMXParams();
            _cbm.SetParameters(parmList);
        }

        /// <summary>
        /// コンフィグ情報の整合性チェック
        /// </summary>
        /// <param name="configData">コンフィグ情報</param>
        /// <returns>コンフィグ情報の整合性チェック結果(True:OK/False:NG)</returns>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            // Validation only requires HasDeviceConfig. The module list length and ports are not
            // checked here, although later code indexes the list by module number.
            return configData.HasDeviceConfig;
        }

        /// <summary>
        /// コンフィグ情報が変更された時の応答処理
        /// </summary>
        /// <param name="data">コンフィグ情報</param>
        protected override void OnSetConfigData(ConfigData data)
        {

            //  Config情報にある圧力単位を取得
            this._pressureUnit = data.PressureUnitType;
            //  コンフィグ情報を設定する
            this._configManager.ComponentType = data.Type;
            // Module count per type, from GetModuleCount: ISO, LPGE and BINPUMP give 1, BGE gives
            // 2, TGE gives 3, and any other type gives 1.
            this._configManager.ModuleCount = this.GetModuleCount(data.Type);

            // Fills slot i from the incoming list when an entry exists, and otherwise creates a
            // default entry. Example: TGE with a list of one entry uses entry 0 as is, then
            // creates and appends defaults for slots 1 and 2, so the list ends with three entries.
            // Slots at or above the module count keep whatever an earlier configuration put there.
            for (int i = 0; i < this.GetModuleCount(data.Type); i++)
            {
                // An existing entry is used as given. Only its model is passed on, so the manager
                // can load descriptions for it.
                if (i < data.ModuleConfigDataList.Count)
                {
                    // The same ModuleConfigData object is stored in _moduleConfigData. Later reads
                    // of port, valve and flow channel settings see this entry.
                    ModuleConfigData moduleConfigData = data.ModuleConfigDataList[i];
                    this._moduleConfigManager[i].Model = moduleConfigData.Model;
                    // Model is set before LoadPropertyDescription so the descriptions are loaded
                    // for that model.
                    this._moduleConfigManager[i].LoadPropertyDescription();
                    this._moduleConfigData[i] = moduleConfigData;
                }
                else
                {
                    // A missing module gets a fresh ModuleConfigData. The manager fills in its
                    // default property values.
                    ModuleConfigData moduleConfigData = new ModuleConfigData();
                    this._moduleConfigManager[i].Model = moduleConfigData.Model;
                    this._moduleConfigManager[i].LoadPropertyDescription();
                    this._moduleConfigManager[i].SetDefaultPropertyValue(moduleConfigData);
                    // Appending to the incoming list keeps it at least as long as the module
                    // count. Later code indexes entries 1 and 2 for BGE and TGE.
                    data.ModuleConfigDataList.Add(moduleConfigData);
                    this._moduleConfigData[i] = moduleConfigData;
                }
            }

            // The top-level configuration descriptions are loaded after every module manager has
            // been loaded.
            this._configManager.LoadPropertyDescription();

            // メソッドパラメータクラス初期化
            int count = this._configData.ModuleConfigDataList.Count();

            // The method parameters take the component type, port and valve A settings of the
            // first module. Valve B and C settings are copied only when the stored list has a
            // second or third entry.
            this._methodParams.ComponentType = this._configData.Type;
            this._methodParams.ModulePort = this._configData.ModuleConfigDataList[0].ModulePort;
            this._methodParams.SVAModel = this._configData.ModuleConfigDataList[0].Valve_Model;
            this._methodParams.SVAMixing = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;

            // Example: BGE with two entries sets the SVB values and leaves SVC unchanged. ISO with
            // one entry sets neither.
            if (1 < count)
            {
                this._methodParams.SVBModel = this._configData.ModuleConfigDataList[1].Valve_Model;
                this._methodParams.SVBMixing = this._configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
            }

            if (2 < count)
            {
                this._methodParams.SVCModel = this._configData.ModuleConfigDataList[2].Valve_Model;
                this._methodParams.SVCMixing = this._configData.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled;
            }

            //初期化
            this._methodParams.Initialize();

            // 状態値パラメータクラス初期化
            this._statusParams.ComponentType = this._configData.Type;
            // Unlike the method parameters, the status parameters also need the pressure unit,
            // held in _pressureUnit and updated later by PressureUnitChanged events.
            this._statusParams.PressureUnit = this._pressureUnit;
            // The status port and valve models follow the same rule as the method side: entry 0
            // always, and entries 1 and 2 only when present.
            this._statusParams.ModulePort = this._configData.ModuleConfigDataList[0].ModulePort;
            this._statusParams.SVAModel = this._configData.ModuleConfigDataList[0].Valve_Model;

            // The B valve model is copied only when the list has a second module entry.
            if (1 < count)
            {
                this._statusParams.SVBModel = this._configData.ModuleConfigDataList[1].Valve_Model;
            }

            // The C valve model is copied only when the list has a third module entry.
            if (2 < count)
            {
                this._statusParams.SVCModel = this._configData.ModuleConfigDataList[2].Valve_Model;
            }

            // Initialize runs only after every setter above, so it sees the complete
            // configuration.
            this._statusParams.Initialize();
        }

        /// <summary>
        /// コンフィグ情報が変更された時の処理。
        /// そのModuleがそのコンフィグ値でのメソッド設定値が存在しない場合、
        /// または、メソッド設定値の変更で無効になった場合の組み合わせエラーのイベント
        /// を呼び出します。
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // The config resources show the stored configuration object from now on.
            this._configResources.DataSource = this._configData;

            // The method manager receives the whole module list, plus autosampler flags, type,
            // port and pressure unit, before its descriptions are reloaded below.
            this._methodManager.PumpModel(this._configData.ModuleConfigDataList);
            this._methodManager.ContainAutosampler = this._configData.Attribute_ContainAutosampler;
            this._methodManager.AutosamplerIsDirectInjection = this._configData.Attribute_AutosamplerIsDirectInjection;
            this._methodManager.ComponentType = this._configData.Type;
            // Port of the first module, which decides which channel and band codes apply elsewhere
            // in this class.
            this._methodManager.ModulePort = this._configData.ModuleConfigDataList[0].ModulePort;

            this._methodManager.PressureUnitType = this._configData.PressureUnitType;
            // No method may exist yet when configuration arrives first. If it does, its type is
            // kept equal to the configuration type.
            if (this._methodData != null)
            {
                this._methodData.Type = this._configData.Type;
            }

            // ISO, LPGE and BINPUMP copy only the valve A settings from entry 0. BGE also copies
            // valve B from entry 1, and TGE also copies valve C from entry 2. These branches need
            // the list to hold two or three entries.
            if (this._configData.Type == EnumComponentID.ISO)
            {
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;
            }
            else if (this._configData.Type == EnumComponentID.BGE)
            {
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;
                this._methodManager.ValveB_Installed = this._configData.ModuleConfigDataList[1].ValveInstalled;
                this._methodManager.ValveB_MixingEnabled = this._configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveB_Model = this._configData.ModuleConfigDataList[1].Valve_Model;
            }
            else if (this._configData.Type == EnumComponentID.TGE)
            {
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;
                this._methodManager.ValveB_Installed = this._configData.ModuleConfigDataList[1].ValveInstalled;
                this._methodManager.ValveB_MixingEnabled = this._configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveB_Model = this._configData.ModuleConfigDataList[1].Valve_Model;
                this._methodManager.ValveC_Installed = this._configData.ModuleConfigDataList[2].ValveInstalled;
                this._methodManager.ValveC_MixingEnabled = this._configData.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveC_Model = this._configData.ModuleConfigDataList[2].Valve_Model;
            }
            else if (this._configData.Type == EnumComponentID.LPGE)
            {
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;
            }
            else if (this._configData.Type == EnumComponentID.BINPUMP)
            {
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;
            }

            // Descriptions are reloaded only after every valve and type flag has been set, so they
            // match the new configuration.
            this._methodManager.LoadPropertyDescription();

            //  状態値IDの設定
            this._statusManager.ComponentType = this._configData.Type;
            // The status side uses the same module count as configuration, so only slots 0 to
            // count-1 are refreshed.
            this._statusManager.ModuleCount = this.GetModuleCount(this._configData.Type);

            for (int i = 0; i < this._statusManager.ModuleCount; i++)
            {
                // Each active status module manager gets the current pressure unit before its
                // descriptions load.
                this._moduleStatusManager[i].PressureUnitType = this._pressureUnit;
                this._moduleStatusManager[i].LoadPropertyDescription();
            }
            // Top-level status descriptions load after the module ones, as on the configuration
            // side.
            this._statusManager.LoadPropertyDescription();

            // Trace info is notified after the configuration changes. SetupMonitorTrace below then
            // reads NumMonitorTraces from it.
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();

            // CBM接続済みの場合は、モニタ値のCBM側バッファリング設定を行う
            SetupMonitorTrace();
        }

        /// <summary>
        /// CBM接続済みの場合は、モニタ値のCBM側バッファリング設定を行う。
        /// </summary>
        private void SetupMonitorTrace()
        {
            // With no connection yet there is nothing to set up. SetCbm calls this method again
            // once the connection is assigned, so whichever of config and connection comes second
            // sets up buffering.
            if (this._cbm == null)
            {
                return;
            }

            // Trace numbers are 1-based and are mapped to monitor indexes by port. Example, port
            // B: trace 1 gives INDEX_MONITOR_BPRESS and trace 2 gives INDEX_MONITOR_PDEGB. Port A
            // tables hold six entries, ports B and D two, and port C four.
            for (int i = 1; i <= this._traceInfo.NumMonitorTraces; i++)
            {
                // Buffering is turned on for every mapped index. This method never turns it off.
                this._cbm.SetupMonitorBuffering(this.GetMonitorTraceIndex(i), true);
            }
        }

        /// <summary>
        /// メソッド情報が変更された時の応答処理。
        /// メソッド情報の表示値を変更します。
        /// メソッド情報の変更でメソッド独自のエラーになる条件がある場合、
        /// またはメソッド情報の変更で他のデータが変更された時に組み合わせエラーが起きた場合
        /// エラーのイベントを呼び出します。
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // The method resources display the new method object.
            this._methodResources.DataSource = this._methodData;

            // Trace info receives the method before being notified, so traces can follow the
            // method's values.
            this._traceInfo.Method = this._methodData;
            this._traceInfo.NotifyMethodChange();

            // In demo mode with a connection, status log buffering is re-enabled at once after
            // each method change, through the same OnReadyForRun used before a run.
            if (this.DemoMode && _cbm != null)
            {
                this.OnReadyForRun();
            }
        }

        /// <summary>
        /// メソッド情報の送信処理。
        /// アプリケーションの開始シーケンスを行う場合
        /// 既にアプリケーションが動作中でないかチェックを行う。
        /// </summary>
        /// <returns>データ送信が可能かを返す</returns>		
        protected override bool CanDownloadMethod()
        {
            // Demo Mode
            if (DemoMode)
            {
                // Demo mode always allows a download and skips the base class check.
                return true;
            }
            return base.CanDownloadMethod();
        }

        /// <summary>
        /// <para>メソッド情報をデバイスにダウンロードする処理。</para>
        /// <para>装置とデータをやりとりする処理はここですること。</para>
        /// </summary>
        /// <param name="data">メソッド情報</param>
        /// <param name="newMethod">True:新規データ送信/False:既存のデータを送信</param>
        /// <returns>True:正常/False:失敗</returns>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // With overlap injection enabled, only new methods are downloaded. Re-sending the
            // existing method returns false and changes nothing.
            if (_cbm.EnableOverlapInjection && !newMethod)
            {
                return false;
            }
            // メソッドデータの適用
            List<LCPAR> parmList = _methodParams.GetLCParams(data);
            // Parameters are sent using the pressure unit of the incoming data, so pressure values
            // are read in that unit.
            _cbm.SetParameters(parmList, data.PressureUnit);
            // The sent parameters are copied into _methodData. Later steps, including the initial
            // flow program values below, read these updated fields.
            _methodParams.SetLCParams(_methodData, parmList);

            // AutoPurge情報の設定
            SetAutoPurgeParam(data);

            // 送液停止時間
            if (OptionalSettings.Settings.MethodStopTimeEnabled && IsMaster)
            {
                // Sent only when the method stop time option is on and this unit is on port A. The
                // value in minutes is converted with MIN2CMIN.
                _cbm.StopTime = UnitConverter.MIN2CMIN(data.StopTime);
            }

            // 送液停止時間
            _methodData.StopTime = data.StopTime;

            // 流量プログラム
            if (data.FlowProgram != null)
            {
                // Set the stop time in _methodData first; CreateProgram appends its stop step from
                // it when the option is on. The initial value is built at time 0 from the current
                // flow, concentrations and curves, and bands are enabled only for values that some
                // row changes.
                LPRG lprg = this.CreateProgram(data.FlowProgram, new FlowProgramData(0, _methodData.Flow, _methodData.PercentB, _methodData.PercentC, _methodData.PercentD, _methodData.CurveB, _methodData.CurveC, _methodData.CurveD));
                // The flow program goes to the first module's port number, not to the _cnfNo
                // returned by ConnectModule.
                _cbm.SetFlowProgram(_configData.ModuleConfigDataList[0].ModulePortNumber, lprg);
                // The method keeps the list object that was sent.
                _methodData.FlowProgram = data.FlowProgram;
            }

            // タイムプログラム
            if (data.TimeProgram != null)
            {
                // The time program uses flow channel valve types chosen from the module ports, and
                // the stop step when that option is on.
                LPRG lprg = this.CreateProgram(data.TimeProgram);
                // The time program is registered under the connection number returned by
                // ConnectModule in SetCbm.
                _cbm.SetProgram(_cnfNo, lprg);
                // Stored after sending, in the same way as the flow program.
                _methodData.TimeProgram = data.TimeProgram;
            }

            // アクティブインレット設定
            _methodData.UseAdvancedGradientSetting = data.UseAdvancedGradientSetting;
            // The compressibility modes for three pumps and four channels are copied into
            // _methodData one field at a time. No device parameter is sent for them in this
            // method.
            _methodData.PumpA_CompressA_Mode = data.PumpA_CompressA_Mode;
            _methodData.PumpA_CompressB_Mode = data.PumpA_CompressB_Mode;
            _methodData.PumpA_CompressC_Mode = data.PumpA_CompressC_Mode;
            _methodData.PumpA_CompressD_Mode = data.PumpA_CompressD_Mode;
            _methodData.PumpB_CompressA_Mode = data.PumpB_CompressA_Mode;
            _methodData.PumpB_CompressB_Mode = data.PumpB_CompressB_Mode;
            _methodData.PumpB_CompressC_Mode = data.PumpB_CompressC_Mode;
            _methodData.PumpB_CompressD_Mode = data.PumpB_CompressD_Mode;
            _methodData.PumpC_CompressA_Mode = data.PumpC_CompressA_Mode;
            _methodData.PumpC_CompressB_Mode = data.PumpC_CompressB_Mode;
            _methodData.PumpC_CompressC_Mode = data.PumpC_CompressC_Mode;
            _methodData.PumpC_CompressD_Mode = data.PumpC_CompressD_Mode;

            // Reaching this point means every step ran. No device call result is checked here.
            return true;
        }

        /// <summary>
        /// AutoPurge情報の設定
        /// </summary>
        /// <param name="data">メソッド情報</param>
        private void SetAutoPurgeParam(MethodData data)
        {
            // Master以外はAutoPurgeなし
            if (_configData.ModuleConfigDataList[0].ModulePort != EnumModulePort.A)
            {
                // Units not on port A leave the auto-purge settings untouched.
                return;
            }

            // The existing auto-purge method is reused when there is one, so fields not set below
            // keep their values.
            AutoPurgeMethodData param = _cbm.AutoPurge.Method;
            if (param == null)
            {
                // Without an existing object a new one is created. It is stored back at the end.
                param = new AutoPurgeMethodData();
            }
            // Purge line, purge time and the initial concentration replacement values come
            // directly from the method.
            param.PurgeLine = data.PurgeLine;
            param.PurgeTime = data.PurgeTime;
            param.InitConc = data.InitConcReplacement;
            param.InitConcTime = data.InitConcReplacementTime;

            // 流量
            if (param.RIDetectorA_ExecutePurge || param.RIDetectorB_ExecutePurge)
            {
                // The RI detector purge flows are set only when either RI purge flag is already on
                // in the auto-purge data. The method data does not decide this.
                SetRIDAutoPurgeFlow(data, param);
            }

            // Writing back is required because param may be a new object.
            _cbm.AutoPurge.Method = param;
        }

        /// <summary>
        /// AutoPurge時の流量の自動設定
        /// </summary>
        /// <param name="data">メソッド情報</param>
        /// <param name="autoPurgeData">AutoPurge情報</param>
        private void SetRIDAutoPurgeFlow(MethodData data, AutoPurgeMethodData autoPurgeData)
        {
            // The loop runs once per entry in the module list, and _moduleConfigData[i] gives each
            // module's port. Each pass computes the same flow from data.Flow; only the target
            // field differs by port.
            int count = _configData.ModuleConfigDataList.Count;
            for (int i = 0; i < count; i++)
            {
                double autoPurgeFlow = 0;

                // Large-scale RI mode caps the purge flow at 1.0. Example: a method flow of 2.5
                // gives 1.0, and 0.4 stays 0.4. Otherwise the method flow is used unchanged.
                if (autoPurgeData.RIDAModeLargeScale || autoPurgeData.RIDBModeLargeScale)
                {
                    // 大流量の場合
                    autoPurgeFlow = data.Flow < 1.0 ? data.Flow : 1.0;
                }
                else
                {
                    // 小流量
                    autoPurgeFlow = data.Flow;
                }

                // ISO and BINPUMP choose the A, B, C or D purge flow field by the module's port.
                // BGE sets only the A or C field. TGE and LPGE always set Flow_RIDPurge.
                switch (_configData.Type)
                {
                    case EnumComponentID.ISO: // LP Gradient
                        switch (_moduleConfigData[i].ModulePort)
                        {
                            case EnumModulePort.A:
                                autoPurgeData.Flow_RIDPurge = autoPurgeFlow;
                                break;
                            case EnumModulePort.B:
                                autoPurgeData.FlowB_RIDPurge = autoPurgeFlow;
                                break;
                            case EnumModulePort.C:
                                autoPurgeData.FlowC_RIDPurge = autoPurgeFlow;
                                break;
                            case EnumModulePort.D:
                                autoPurgeData.FlowD_RIDPurge = autoPurgeFlow;
                                break;
                        }
                        break;
                    case EnumComponentID.BGE:// Quaternary Gradient
                        switch (_moduleConfigData[i].ModulePort)
                        {
                            case EnumModulePort.A:
                                autoPurgeData.Flow_RIDPurge = autoPurgeFlow;
                                break;
                            case EnumModulePort.C:
                                autoPurgeData.FlowC_RIDPurge = autoPurgeFlow;
                                break;
                        }
                        break;
                    case EnumComponentID.TGE: // Ternary Gradient
                    case EnumComponentID.LPGE: // Isocratic
                        autoPurgeData.Flow_RIDPurge = autoPurgeFlow;
                        break;
                    case EnumComponentID.BINPUMP: // Binary Gradient
                        switch (_moduleConfigData[i].ModulePort)
                        {
                            case EnumModulePort.A:
                                autoPurgeData.Flow_RIDPurge = autoPurgeFlow;
                                break;
                            case EnumModulePort.B:
                                autoPurgeData.FlowB_RIDPurge = autoPurgeFlow;
                                break;
                            case EnumModulePort.C:
                                autoPurgeData.FlowC_RIDPurge = autoPurgeFlow;
                                break;
                            case EnumModulePort.D:
                                autoPurgeData.FlowD_RIDPurge = autoPurgeFlow;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// タイムプログラム生成
        /// </summary>
        /// <param name="data">タイムプログラムデータ</param>
        /// <returns>LPRG</returns>
        private LPRG CreateProgram(List<TimeProgramData> data)
        {
            // Every channel starts as FcvType0, and only the channels tied to configured modules
            // are overwritten below.
            EnumFcvType typeA = EnumFcvType.FcvType0;
            EnumFcvType typeB = EnumFcvType.FcvType0;
            EnumFcvType typeC = EnumFcvType.FcvType0;
            EnumFcvType typeD = EnumFcvType.FcvType0;

            switch (_configData.Type)
            {
                case EnumComponentID.ISO: // LP Gradient
                    // ISO sets the one channel that matches the first module's port.
                    switch (_moduleConfigData[0].ModulePort)
                    {
                        case EnumModulePort.A:
                            typeA = _moduleConfigData[0].FlowChannelValve;
                            break;
                        case EnumModulePort.B:
                            typeB = _moduleConfigData[0].FlowChannelValve;
                            break;
                        case EnumModulePort.C:
                            typeC = _moduleConfigData[0].FlowChannelValve;
                            break;
                        case EnumModulePort.D:
                            typeD = _moduleConfigData[0].FlowChannelValve;
                            break;
                    }
                    break;
                case EnumComponentID.BGE:// Quaternary Gradient
                    // BGE on port A sets channels A and B from modules 0 and 1. Any other port
                    // sets C and D instead.
                    switch (_moduleConfigData[0].ModulePort)
                    {
                        case EnumModulePort.A:
                            typeA = _moduleConfigData[0].FlowChannelValve;
                            typeB = _moduleConfigData[1].FlowChannelValve;
                            break;
                        default:
                            typeC = _moduleConfigData[0].FlowChannelValve;
                            typeD = _moduleConfigData[1].FlowChannelValve;
                            break;
                    }
                    break;
                case EnumComponentID.TGE: // Ternary Gradient
                    // TGE takes channels A, B and C from modules 0, 1 and 2, so it needs three
                    // module slots filled.
                    typeA = _moduleConfigData[0].FlowChannelValve;
                    typeB = _moduleConfigData[1].FlowChannelValve;
                    typeC = _moduleConfigData[2].FlowChannelValve;
                    break;
                case EnumComponentID.LPGE: // Isocratic
                    typeA = _moduleConfigData[0].FlowChannelValve;
                    break;
                case EnumComponentID.BINPUMP: // Binary Gradient
                    // BINPUMP, like ISO, uses only module 0 and the channel letter of its port.
                    switch (_moduleConfigData[0].ModulePort)
                    {
                        case EnumModulePort.A:
                            typeA = _moduleConfigData[0].FlowChannelValve;
                            break;
                        case EnumModulePort.B:
                            typeB = _moduleConfigData[0].FlowChannelValve;
                            break;
                        case EnumModulePort.C:
                            typeC = _moduleConfigData[0].FlowChannelValve;
                            break;
                        case EnumModulePort.D:
                            typeD = _moduleConfigData[0].FlowChannelValve;
                            break;
                    }
                    break;
            }

            // When the method stop time option is on, a final step at the method stop time is
            // added, with LPRG.StopCode and value 0.
            LPRG rt = LPRGHelper.CreatePumpProgram(data, typeA, typeB, typeC, typeD);
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                rt.AddStep(new LprgStep((uint)UnitConverter.MIN2CMIN(this._methodData.StopTime), LPRG.StopCode, 0));
            }
            return rt;
        }

        /// <summary>
        /// ユニバーサルコントロールの実行中にメソッド情報から状態が変化する情報があるかの判別。
        /// </summary>
        protected override void OnReadyForRun()
        {
            // Aux traces 1 to NumAuxTraces are mapped to status log indexes by port and enabled.
            // Example, port C: traces 1 to 4 give 2, 15, 9 and 16.
            for (int i = 1; i <= this._traceInfo.NumAuxTraces; i++)
            {
                this._cbm.SetupStatusLog(this.GetStatusLogIndex(i), true);
            }
        }

        /// <summary>
        /// 直接命令応答処理。
        /// DirectControl関数の応答処理です。
        /// </summary>
        /// <param name="xmlDirectInfo">コマンドとプロパティ情報をXML形式でシリアライズした文字列</param>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        /// <summary>
        /// 命令実行（通信対応）応答処理。
        /// Request関数の応答処理です。
        /// </summary>
        /// <param name="xmlRequest">要求するリソースのIDとメソッドをXML形式でシリアライズした文字列</param>
        /// <returns>call元に返す値のXML形式でシリアライズした文字列</returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {

            // 要求文字列をパースしてControlRequestオブジェクトを得る
            XmlSerializer ser = ControlRequest.Serializer;
            // CanDeserialize reads from this reader, so deserializing below uses a new
            // StringReader over the same text.
            XmlReader xmlReader = XmlReader.Create(new StringReader(xmlRequest));
            // Text that does not match the ControlRequest root raises an argument exception built
            // with Exception_InvalidRequestXml.
            if (!ser.CanDeserialize(xmlReader))
            {
                // 要求文字列が正しくシリアライズされてなかったら
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            // The `as` cast gives null when the result is not a ControlRequest.
            ControlRequest request = ser.Deserialize(new StringReader(xmlRequest)) as ControlRequest;

            // 要求文字列に対応する処理を行なう
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                // Commands are matched against the enum names as strings. GetProperty goes through
                // the request handler to GetDirectControlProperty.
                return this._resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                // SetProperty goes to SetDirectControlProperty, which checks the property and then
                // calls SetMethodProperty. Any other command returns an UnknownID result string.
                return this._resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else
            {
                // 0x80010001
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
                // エラー文字列を作成して返す
                return ResponseStringCreator.CreateResultString(request.Command, result);
            }
        }

        /// <summary>
        /// モニタリングトレースのトレース数を返します。
        /// </summary>
        protected override int NumMonitorTraces
        {
            // The count is whatever trace info reports for the current configuration and method.
            get { return this._traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// 指定されたモニタリングトレースの表示情報を返します。
        /// </summary>
        /// <param name="traceNumber">トレース番号(1～)</param>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // traceNumber is 1-based, so trace 1 reads element 0.
            return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// 指定されたモニタリングトレースの、装置から取得したデータを返します。
        /// </summary>
        /// <param name="traceNumber">トレース番号(1～)</param>
        /// <param name="time">時間データ(単位分)</param>
        /// <param name="monitorData">測定値</param>
        /// <param name="containsStart">直近の分析開始を含んでいる場合に、分析開始を含んでいる箇所のデータのインデックスが返ります。ない場合は-1が返ります。</param>
        /// <param name="startIndex">containsStartは戻り値です。falseである場合、測定開始は-1が返ります。</param>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            // The buffer is looked up by the same port-based index used when buffering was enabled
            // in SetupMonitorTrace.
            this._cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// traceNumberに対応するモニタリングトレースのポート番号取得
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            // Stays -1 when the first module's port is not A to D. Example: port A, trace 3 gives
            // INDEX_MONITOR_BPRESS.
            int idx = -1;
            switch (this._configData.ModuleConfigDataList[0].ModulePort)
            {
                case EnumModulePort.A:
                    idx = MONITORTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    idx = MONITORTABLE_B[traceNumber - 1];
                    break;
                case EnumModulePort.C:
                    idx = MONITORTABLE_C[traceNumber - 1];
                    break;
                case EnumModulePort.D:
                    idx = MONITORTABLE_D[traceNumber - 1];
                    break;
            }

            return idx;
        }

        /// <summary>
        /// 補助モニタリングトレースのトレース数を返します。
        /// </summary>
        protected override int NumAuxTraces
        {
            // The aux trace count also comes from trace info. OnReadyForRun enables this many
            // status logs.
            get { return this._traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// 指定された補助モニタリングトレースの、装置から取得したデータを返します。
        /// </summary>
        /// <param name="traceNumber">トレース番号(1～)</param>
        /// <param name="time">時間データ(単位分)</param>
        /// <param name="data">データ</param>
        /// <param name="endOfData">ポーリングにより取得できる状態値データ終了時はtrue.</param>
        protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
        {
            // Status log buffers are looked up through GetStatusLogIndex, with the same mapping
            // OnReadyForRun used when enabling them.
            this._cbm.GetStLogBuffer(this.GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
        }

        //-------------------------------------------------------
        // リソース取得処理
        //-------------------------------------------------------
        /// <summary>
        /// 指定されたIDのIUCResourcesを応答する。 <br />
        /// ユニバーサルコントロールから、この関数が呼ばれ、
        /// 不正なIDでない限り nullを返してはならない。<br />
        /// </summary>
        /// <param name="identifier">ID。</param>
        /// <returns>指定されたIDのIUCResourcesを応答する。</returns>
        protected override IUCResources GetResources(string identifier)
        {
            // A null or empty identifier gives null, without asking the base class.
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }

            // "SolventSetting" is handled here. Every other identifier is left to the base class.
            if (identifier == "SolventSetting")
            {
                return this._solventSettingResources;
            }

            // The base class presumably resolves the standard IDs through the three resource
            // properties that follow.
            return base.GetResources(identifier);
        }

        /// <summary>
        /// コンフィグレーション情報を返します。
        /// </summary>
        protected override IUCResources ConfigResources
        {
            // Returns the config resources whose DataSource OnConfigDataChanged sets.
            get { return this._configResources; }
        }

        /// <summary>
        /// メソッド情報を返します。
        /// </summary>
        protected override IUCResources MethodResources
        {
            // Returns the method resources, which route writes to SetMethodProperty.
            get { return this._methodResources; }
        }

        /// <summary>
        /// 状態値を返します。
        /// </summary>
        protected override IUCResources StatusResources
        {
            // Returns the status resources bound to _statusData.
            get { return this._statusResources; }
        }

        /// <summary>
        /// SystemStopTime変更時の処理
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // When the method stop time option is on, the stop time comes from the method in
            // OnDownloadMethod, so system stop time notifications are ignored.
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                return;
            }

            #region 送液停止時間が0の場合はタイムプログラムとフローレート ポンプ稼働時間 + 送液停止時間の最大値を設定
            // A system stop time within DoubleEpsilon of zero means the value is computed from the
            // programs. Example: a time program ending at 12 and a flow program ending at 15 give
            // 15 plus DEFAULT_SYSTEMSTOPTIME.
            if (Math.Abs(this.SystemStopTime - 0.0) < LC_Constant.DoubleEpsilon)
            {
                // タイムプログラム、フローレートプログラム最大値 + 8.8時間を計算
                double t = GetUpdatingStopTime();

                // CBM側で保持している値の方が小さい場合だけ計算結果を設定(GUI未対応の為、装置情報から念のため)
                if (UnitConverter.MIN2CMIN(t) < _cbm.StopTime)
                {
                    // When the computed value, converted by MIN2CMIN, is below the device's
                    // current StopTime, the device keeps its value and only the trace stop time
                    // changes.
                    _traceInfo.StopTime = t;
                }
                else
                {
                    // Otherwise the device is given the computed value, and the trace uses the
                    // same time.
                    _cbm.StopTime = UnitConverter.MIN2CMIN(t);
                    _traceInfo.StopTime = t;
                }

            }
            else
            {
                // 通知されたSystemStopTimeを引き継ぐ
                this._traceInfo.StopTime = this.SystemStopTime;

                // マスターであれば、CBMに送信
                if (IsMaster)
                {
                    // A non-zero system stop time always updates the trace, but reaches the device
                    // only from the port A unit.
                    _cbm.StopTime = UnitConverter.MIN2CMIN(this.SystemStopTime);
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns the later of the last time program row's time and the last non-null flow program
        /// row's time, plus DEFAULT_SYSTEMSTOPTIME. It uses the last row, not the largest time, so
        /// rows are expected in time order.
        /// </summary>
        private double GetUpdatingStopTime()
        {
            // タイムプログラム・フローレートが空つまり、でなければ処理しない
            if ((this._methodData.TimeProgram == null || this._methodData.TimeProgram.Count == 0)
                && (this._methodData.FlowProgram == null || this._methodData.FlowProgram.Count == 0))
            {
                // With both programs null or empty, the result is the default constant alone.
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }

            // Both limits start at 0, so a missing program never raises the result.
            double beforeDeviceStopLimit = 0;
            double runLimit = 0;

            // タイムプログラムがあれば計算
            // 最大値が有効値の時は既存値とあわせて最大値に設定
            if (this._methodData.TimeProgram != null && this._methodData.TimeProgram.Count > 0)
            {
                // Only reached when the time program has at least one row, so Last() has an
                // element.
                beforeDeviceStopLimit = GetTimeProgramLastTime();
            }

            // フローレートプログラム(Time==nullは除外)があれば最大値チェック
            // 最大値が有効値の時は既存値とあわせて最大値に設定
            if (this._methodData.FlowProgram != null)
            {
                // A flow program whose rows are all null counts as empty and leaves runLimit at 0.
                if (this._methodData.FlowProgram
                        .Where(item => { return item != null; })
                        .Count() > 0)
                {
                    // Only reached when at least one non-null row exists, which
                    // GetFlowProgramLastTime needs.
                    runLimit = GetFlowProgramLastTime();
                }

            }

            // Example: beforeDeviceStopLimit 12 and runLimit 15 give 15 + DEFAULT_SYSTEMSTOPTIME.
            // Equal values give that value plus the constant.
            return (beforeDeviceStopLimit > runLimit ? beforeDeviceStopLimit : runLimit) + LC_Constant.DEFAULT_SYSTEMSTOPTIME;

        }

        private double GetTimeProgramLastTime()
        {
            // Takes the final row's Time. The caller has made sure the list is not empty.
            return this._methodData.TimeProgram.Last().Time;
        }

        private double GetFlowProgramLastTime()
        {
            // Null rows are skipped so the time comes from the last real row.
            return this._methodData.FlowProgram.Where(item => { return item != null; }).Last().Time;
        }

        /// <summary>
        /// モジュールの接続
        /// </summary>
        /// <param name="cbm">ICbmConnection</param>
        public void SetCbm(ICbmConnection cbm)
        {


            // モジュール接続
            this._cnfNo = cbm.ConnectModule(_configData.Type, _configData.ModuleConfigDataList[0].ModulePortNumber, GetUnitIDs());

            // 接続に失敗したら
            if (this._cnfNo < 0)
            {
                // A negative connection number means ConnectModule failed. The exception asks the
                // host to log and abort the sequence. _cnfNo already holds the negative value at
                // this point.
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }

            // 保持済みのI/Fが変わった場合
            if (this._cbm != null && IsSyscon == false)
            {
                // Handlers are removed from the old connection before it is replaced, so it stops
                // driving status updates for this instance. Removal with a new delegate works
                // because C# delegates compare equal when target and method match.
                this._cbm.CbmCommErrorEvent -= new CbmCommErrorEventHandler(this.OnCbmCommError);
                this._cbm.PressureUnitChanged -= new PressureUnitChangedEventHandler(this.UpdatePressureUnit);
                this._cbm.MonitorDataReceived -= new MonitorDataReceivedEventHandler(this.UpdateStatusData);
            }

            // The new connection is stored before subscribing. Handlers fired right after
            // subscription can use _cbm.
            this._cbm = cbm;
            if (IsSyscon == false)
            {
                // IsSyscon is always false in this class, so these three handlers are always
                // attached.
                this._cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(this.OnCbmCommError);
                this._cbm.PressureUnitChanged += new PressureUnitChangedEventHandler(this.UpdatePressureUnit);
                this._cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(this.UpdateStatusData);
            }

            // System-check values need both the new connection and _configData, so this call comes
            // after the assignment.
            SetSystemCheckParameters();

            // Configに触る前にCbmがImple*に送られてくる実装に対応を入れる
            SetupMonitorTrace();
        }

        #region ICbmModule メンバ

        /// <summary>
        /// Sysconシリーズであればtrue
        /// </summary>
        public bool IsSyscon { get { return false; } }

        /// <summary>
        /// アドレス
        /// </summary>
        public string Address
        {
            get
            {
                // Returns null when there is no configuration or no connection info. Otherwise the
                // value comes from the configuration as is.
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Address;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// サブアドレス
        /// </summary>
        public string SubAddress
        {
            get
            {
                // Same null rule as Address.
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.SubAddress;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 接続先種別
        /// </summary>
        public string ConnectionType
        {
            get
            {
                // Same null rule as Address.
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Type;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>デモモード判定フラグ</summary>
        public bool DemoMode
        {
            get
            {
                // Without a configuration demo mode is off, so CanDownloadMethod and
                // OnMethodDataChanged behave as for a real device.
                if (this._configData == null)
                {
                    return false;
                }

                return this._configData.DemoMode;
            }
        }

        #endregion

        /// <summary>
        /// 通信エラーイベント
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void OnCbmCommError(int code)
        {
            // Any communication error code takes the device offline. The code value itself is not
            // used.
            base.OfflineDevice();
        }

        /// <summary>
        /// 状態値の更新
        /// </summary>
        private void UpdateStatusData()
        {
            // Monitor events before device initialization are ignored, so no state or status
            // values change.
            if (!this.DeviceInitialized)
            {
                return;
            }
            // Each accepted monitor event marks the device online and ready, before the error and
            // run bits are read.
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            this.DeviceReadyState = EDeviceReadyStates.eReady;
            // Reads a 32-bit word from the monitor buffer at IDX_MON_STATUS1.
            uint value = this._cbm.Mon.GetUI4(IDX_MON_STATUS1);
            // Bit 0x40 gives eError. Example: a word of 0x44 gives error and also run, from bit
            // 0x04 below.
            this.DeviceErrorState = ((value & 0x00000040) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            // Bit 0x04 gives eRRun, and otherwise eRIdle. Run and error are decoded separately, so
            // both can be set at once.
            this.DeviceRunState = ((value & 0x00000004) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            // 状態値の更新
            this._statusParams.UpdateValues(this._statusData, this._cbm);

            // 装置一体での Ready/Error/Busy/KeyLockは別条件で取っているのでここで設定
            this._statusData.IsReady = this._cbm.IsReady;
            // These four flags are set after UpdateValues, so the connection's IsReady, IsBusy,
            // IsError and KeyLock are the values left in _statusData.
            this._statusData.IsBusy = this._cbm.IsBusy;
            this._statusData.IsError = this._cbm.IsError;
            this._statusData.KeyLock = this._cbm.KeyLock;
        }

        /// <summary>
        /// 圧力単位変更通知
        /// 状態値の変更。圧力モニタの単位に影響がある為
        /// </summary>
        /// <param name="unit">圧力単位</param>
        private void UpdatePressureUnit(EnumPressureUnit unit)
        {
            // The unit is always stored. If descriptions are not loaded yet, OnConfigDataChanged
            // applies it to the module status managers later.
            this._pressureUnit = unit;

            // Descriptions are refreshed only once loaded, for each active module and then the top
            // level.
            if (this._statusManager.DescriptionLoaded)
            {
                for (int i = 0; i < this._statusManager.ModuleCount; i++)
                {
                    this._moduleStatusManager[i].PressureUnitType = unit;
                    this._moduleStatusManager[i].UpdatePropertyDescription();
                }
                this._statusManager.UpdatePropertyDescription();
            }
        }

        /// <summary>
        /// traceNumberに対応するステータスログのポート番号取得
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        private int GetStatusLogIndex(int traceNumber)
        {
            // Stays -1 when the port is not A to D. Example: port B, trace 1 gives 1 and trace 2
            // gives 14. Port A allows six traces, port C four, and ports B and D two.
            int idx = -1;
            switch (this._configData.ModuleConfigDataList[0].ModulePort)
            {
                case EnumModulePort.A:
                    idx = STLOGTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    idx = STLOGTABLE_B[traceNumber - 1];
                    break;
                case EnumModulePort.C:
                    idx = STLOGTABLE_C[traceNumber - 1];
                    break;
                case EnumModulePort.D:
                    idx = STLOGTABLE_D[traceNumber - 1];
                    break;
            }

            return idx;
        }

        /// <summary>
        /// IUCMethod設定可能判断処理
        /// </summary>
        /// <param name="value">設定を判定する値</param>
        /// <returns>判定結果</returns>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // 設定値に応じて
            return CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// IUCMethod取得可能判定
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>判定結果</returns>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            // The UseCompressibilitySetting ID is checked through its A variant. Any other ID is
            // available only if MethodParams returns an LCPAR for it.
            if (id == "UseCompressibilitySetting")
            {
                LCPAR param = this._methodParams.GetLCParam("UseCompressibilitySettingA", this._methodData);
                if (param == null)
                {
                    return UCResourceResult.Unavailable;
                }
                return UCResourceResult.OK;
            }
            else
            {
                // IDに対応するコマンドがなかったら
                LCPAR param = this._methodParams.GetLCParam(id, this._methodData);
                if (param == null)
                {
                    return UCResourceResult.Unavailable;
                }
                return UCResourceResult.OK;
            }
        }

        /// <summary>
        /// メソッド値設定処理関数
        /// </summary>
        /// <param name="value">設定値</param>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            //Cbm接続されていない場合は終了
            if (_cbm == null || _cbm.Connected == false)
            {
                // Writing needs a connected CBM (Unavailable otherwise) and no key lock
                // (AccessDenied otherwise). The value is then applied to a copy of the method,
                // turned into LCPAR values, sent, and copied into _methodData.
                return UCResourceResult.Unavailable;
            }
            //Keylockがかかっている場合は終了
            if (this._cbm.KeyLock == true)
            {
                // A key lock refuses the change before anything is changed.
                return UCResourceResult.AccessDenied;
            }

            // 現メソッドのオブジェクトのコピーをMethodとして作成。
            MethodData method = (MethodData)this._methodData.Clone();

            // Auditlog用に旧メソッド値、設定項目名を取得する
            IUCKeyValue oldMethod;
            // The description and the old value are taken from the clone before SetValue, so the
            // audit log can show the value before the change. _methodData itself is changed only
            // through SetLCParams after sending.
            IUCKeyIdentification desc = this._methodManager.GetDescription(value.ID);
            this._methodManager.GetValue(method, value.ID, out oldMethod);

            // METHOD設定
            IUCResourceResult result = this._methodManager.SetValue(method, value);
            // When the manager rejects the value, the clone is discarded and nothing is sent.
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            // Reservedパラメータを生成
            List<LCPAR> dataList = new List<LCPAR>();
            // UseCompressibilitySetting expands to three device parameters. The A variant must
            // exist, while B and C are added only when MethodParams has them.
            if (value.ID == "UseCompressibilitySetting")
            {
                LCPAR param = this._methodParams.GetLCParam("UseCompressibilitySettingA", method);
                if (param == null)
                {
                    return UCResourceResult.Unavailable;
                }
                dataList.Add(param);

                param = this._methodParams.GetLCParam("UseCompressibilitySettingB", method);
                if(param  != null)
                {
                    dataList.Add(param);
                }
                param = this._methodParams.GetLCParam("UseCompressibilitySettingC", method);
                if(param  != null)
                {
                    dataList.Add(param);
                }
            }
            else
            {
                // Any other ID maps to exactly one LCPAR, and a missing mapping returns
                // Unavailable without sending.
                LCPAR param = this._methodParams.GetLCParam(value.ID, method);
                if (param == null)
                {
                    return UCResourceResult.Unavailable;
                }
                dataList.Add(param);
            }

            // CBM送信
            this._cbm.SetParameters(dataList, method.PressureUnit);


            // メソッドパラメータにセットする
            this._methodParams.SetLCParams(this._methodData, dataList);

            // After the parameters are sent and copied back, the change is audit-logged when the
            // helper says so, with the localized and invariant labels from GetLabel and
            // GetEnLabel.
            if (NeedsOutoputAuditLog(value.ID))
            {
                // AuditLog出力
                this.OutputAuditLog(GetLabel(), GetEnLabel(), desc, oldMethod, value, this._resourceManger);
            }
            return UCResourceResult.OK;
        }

        /// <summary>
        /// 変更の監査ログ出力が必要な場合はtrueを返す
        /// </summary>
        /// <param name="id">メソッド設定ID</param>
        /// <returns>true:監査ログ必要/false:監査ログ不要</returns>
        private bool NeedsOutoputAuditLog(string id)
        {
            // No audit entry is written while disconnected. Connected, an entry is needed only
            // when the status reports SystemIsReadyForRun.
            if (_cbm.Connected == false)
            {
                return false;
            }
            else
            {
                //運転状況はValueManager内で監査ログ出力
                if(this._statusData.SystemIsReadyForRun == true)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 送液モジュール数を返します。
        /// </summary>
        /// <param name="id">LCComponentの種類</param>
        private int GetModuleCount(EnumComponentID id)
        {
            // BGE gives 2, TGE 3, and every other type, including unknown ones, 1. This count sets
            // how many managers, unit IDs and module slots are used.
            switch (id)
            {
                case EnumComponentID.ISO:
                    return 1;
                case EnumComponentID.BGE:
                    return 2;
                case EnumComponentID.TGE:
                    return 3;
                case EnumComponentID.LPGE:
                    return 1;
                case EnumComponentID.BINPUMP:
                    return 1;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// ユニットIDを配列にして返します。
        /// </summary>
        private string[] GetUnitIDs()
        {
            // One unit ID per module, from the first count entries of the list, so the list must
            // hold at least the module count.
            int count = this.GetModuleCount(this._configData.Type);
            List<string> ids = new List<string>();
            for (int i = 0; i < count; i++)
            {
                ids.Add(this._configData.ModuleConfigDataList[i].UnitID);
            }
            return ids.ToArray();
        }

        /// <summary>
        /// 流量プログラムパラメータオブジェクトの生成(内部制御用)。
        /// </summary>
        /// <param name="flowProgram">UCからの流量プログラム</param>
        /// <param name="initialValue">初期値</param>
        /// <returns>LPRG</returns>
        private LPRG CreateProgram(List<FlowProgramData> flowProgram, FlowProgramData initialValue)
        {
            LPRG lprg = new LPRG();

            // 流量プログラムで存在するband番号を抽出する
            FlowProgramFunc func0 = this.GetFlowProgramFunc();
            // func starts with every band at 0xFF, which marks it as unused. A band is enabled
            // only when func0 offers it and some row differs from the initial value (for curves,
            // any non-zero curve). Example: BGE on port A with initial %B 10 and one row at %B 50
            // and curve 0 enables only BConc 0x05.
            FlowProgramFunc func = new FlowProgramFunc();
            foreach (FlowProgramData prog in flowProgram)
            {
                // Each band is copied at most once, because the check on func's value being 0xFF
                // skips bands already enabled.
                if (func0.Flow != 0xFF && func.Flow == 0xFF && prog.Flow != initialValue.Flow)
                {
                    func.Flow = func0.Flow;
                }
                if (func0.BConc != 0xFF && func.BConc == 0xFF && prog.PercentB != initialValue.PercentB)
                {
                    func.BConc = func0.BConc;
                }
                if (func0.CConc != 0xFF && func.CConc == 0xFF && prog.PercentC != initialValue.PercentC)
                {
                    func.CConc = func0.CConc;
                }
                if (func0.DConc != 0xFF && func.DConc == 0xFF && prog.PercentD != initialValue.PercentD)
                {
                    func.DConc = func0.DConc;
                }
                if (func0.BCurv != 0xFF && func.BCurv == 0xFF && prog.CurveB != 0)
                {
                    func.BCurv = func0.BCurv;
                }
                if (func0.CCurv != 0xFF && func.CCurv == 0xFF && prog.CurveC != 0)
                {
                    func.CCurv = func0.CCurv;
                }
                if (func0.DCurv != 0xFF && func.DCurv == 0xFF && prog.CurveD != 0)
                {
                    func.DCurv = func0.DCurv;
                }
            }

            // 流量プログラムのBandを作成する
            foreach (FlowProgramData prog in flowProgram)
            {
                // Steps are made per row for the enabled bands only, so unchanged bands produce no
                // steps at all.
                List<LprgStep> list = this.CreateProgramStep(func, prog);

                if (list != null)
                {
                    foreach (LprgStep step in list)
                    {
                        lprg.AddStep(step);
                    }
                }
            }

            // When the method stop time option is on, the final step stops the program at
            // _methodData.StopTime, which OnDownloadMethod sets beforehand.
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                lprg.AddStep(new LprgStep((uint)UnitConverter.MIN2CMIN(this._methodData.StopTime), LPRG.StopCode, 0));
            }

            return lprg;
        }

        /// <summary>
        /// 流量プログラムのStepを作成します。指定したものだけを作成します。
        /// </summary>
        /// <param name="func">使用可能なFunc番号を持つオブジェクト</param>
        /// <param name="data">プログラム値</param>
        private List<LprgStep> CreateProgramStep(FlowProgramFunc func, FlowProgramData data)
        {
            List<LprgStep> list = new List<LprgStep>();

            // The row time is converted once with MIN2CMIN and shared by every step of the row.
            uint time = (uint)UnitConverter.MIN2CMIN(data.Time);
            // Steps are added in the order Flow, BConc, BCurv, CConc, CCurv, DConc, DCurv.
            // Example: a row at time 2.0 with only BConc 0x05 enabled and %B 50 gives one step
            // with code 0x05 and value 50.
            if (func.Flow != 0xFF)
            {
                list.Add(new LprgStep(time, func.Flow, (float)data.Flow));
            }
            if (func.BConc != 0xFF)
            {
                list.Add(new LprgStep(time, func.BConc, (float)data.PercentB));
            }
            // Curve steps also need a non-zero curve in this row, even when the band is enabled.
            if (func.BCurv != 0xFF && data.CurveB != 0)
            {
                list.Add(new LprgStep(time, func.BCurv, (float)data.CurveB));
            }
            if (func.CConc != 0xFF)
            {
                list.Add(new LprgStep(time, func.CConc, (float)data.PercentC));
            }
            if (func.CCurv != 0xFF && data.CurveC != 0)
            {
                list.Add(new LprgStep(time, func.CCurv, (float)data.CurveC));
            }
            if (func.DConc != 0xFF)
            {
                list.Add(new LprgStep(time, func.DConc, (float)data.PercentD));
            }
            if (func.DCurv != 0xFF && data.CurveD != 0)
            {
                list.Add(new LprgStep(time, func.DCurv, (float)data.CurveD));
            }
            return list;
        }

        /// <summary>
        /// 流量プログラムの処理関数を返す
        /// </summary>
        private FlowProgramFunc GetFlowProgramFunc()
        {
            // Bands with no code for the type and port stay 0xFF. For example, BGE on ports B or D
            // leaves every band unused, and ISO sets only Flow.
            FlowProgramFunc func = new FlowProgramFunc();

            // Codes depend on the type and, for ISO, BGE and BINPUMP, on the first module's port.
            // TGE and LPGE ignore the port.
            switch (this._configData.Type)
            {
                case EnumComponentID.ISO:
                    if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        func.Flow = 0x00;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.B)
                    {
                        func.Flow = 0x01;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        func.Flow = 0x02;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.D)
                    {
                        func.Flow = 0x03;
                    }
                    break;
                case EnumComponentID.BGE:
                    if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        func.Flow = 0x04;
                        func.BConc = 0x05;
                        func.BCurv = 0x08;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        func.Flow = 0x0f;
                        func.BConc = 0x6a;
                        func.BCurv = 0x6d;
                    }
                    break;
                case EnumComponentID.TGE:
                    func.Flow = 0x04;
                    func.BConc = 0x05;
                    func.CConc = 0x06;
                    func.BCurv = 0x08;
                    func.CCurv = 0x09;
                    break;
                case EnumComponentID.LPGE:
                    func.Flow = 0x04;
                    func.BConc = 0x05;
                    func.CConc = 0x06;
                    func.DConc = 0x07;
                    func.BCurv = 0x08;
                    func.CCurv = 0x09;
                    func.DCurv = 0x0A;
                    break;
                case EnumComponentID.BINPUMP:
                    if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        func.Flow = 0x04;
                        func.BConc = 0x05;
                        func.BCurv = 0x08;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.B)
                    {
                        func.Flow = 0xbe;
                        func.BConc = 0xc9;
                        func.BCurv = 0xce;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        func.Flow = 0x0f;
                        func.BConc = 0x6a;
                        func.BCurv = 0x6d;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.D)
                    {
                        func.Flow = 0x10;
                        func.BConc = 0x70;
                        func.BCurv = 0x73;
                    }
                    break;
            }

            return func;
        }

        /// <summary>
        /// 流量BANDの内容
        /// </summary>
        private class FlowProgramFunc
        {
            /// <summary>
            /// 流量
            /// </summary>
            public byte Flow { get; set; }

            /// <summary>
            /// BConc
            /// </summary>
            public byte BConc { get; set; }

            /// <summary>
            /// CConc
            /// </summary>
            public byte CConc { get; set; }

            /// <summary>
            /// DConc
            /// </summary>
            public byte DConc { get; set; }

            /// <summary>
            /// BCurv
            /// </summary>
            public byte BCurv { get; set; }

            /// <summary>
            /// CCurv
            /// </summary>
            public byte CCurv { get; set; }

            /// <summary>
            /// DCurv
            /// </summary>
            public byte DCurv { get; set; }
            /// <summary>
            /// 0xFF in any band means unused. Both CreateProgram and CreateProgramStep test against
            /// it.
            /// </summary>
            public FlowProgramFunc()
            {
                this.Flow = 0xFF;
                this.BConc = 0xFF;
                this.CConc = 0xFF;
                this.DConc = 0xFF;
                this.BCurv = 0xFF;
                this.CCurv = 0xFF;
                this.DCurv = 0xFF;
            }
        }

        /// <summary>
        /// システムチェック画面で使用するパラメータをCBMにセットする。
        /// </summary>
        private void SetSystemCheckParameters()
        {
            // 内部値設定(累積流量 + システムチェック仕様情報)
            switch (_configData.Type)
            {
                // The total delivered volume goes to the ChkPar field whose letter matches the
                // channel, cast to uint. ISO and BINPUMP choose the field by port, BGE fills A and
                // B or C and D, TGE fills A to C, and LPGE fills A only.
                case EnumComponentID.ISO:
                    if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        _cbm.ChkPar.ATDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.B)
                    {
                        _cbm.ChkPar.BTDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        _cbm.ChkPar.CTDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.D)
                    {
                        _cbm.ChkPar.DTDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    break;
                case EnumComponentID.BGE:
                    if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        _cbm.ChkPar.ATDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                        _cbm.ChkPar.BTDLVL = (uint)_configData.ModuleConfigDataList[1].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        _cbm.ChkPar.CTDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                        _cbm.ChkPar.DTDLVL = (uint)_configData.ModuleConfigDataList[1].SystemCheck_TotalDeliveredVolume;
                    }
                    break;
                case EnumComponentID.TGE:
                    _cbm.ChkPar.ATDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    _cbm.ChkPar.BTDLVL = (uint)_configData.ModuleConfigDataList[1].SystemCheck_TotalDeliveredVolume;
                    _cbm.ChkPar.CTDLVL = (uint)_configData.ModuleConfigDataList[2].SystemCheck_TotalDeliveredVolume;
                    break;
                case EnumComponentID.LPGE:
                    _cbm.ChkPar.ATDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    break;
                case EnumComponentID.BINPUMP:
                    if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        _cbm.ChkPar.ATDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.B)
                    {
                        _cbm.ChkPar.BTDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        _cbm.ChkPar.CTDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.D)
                    {
                        _cbm.ChkPar.DTDLVL = (uint)_configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    break;
            }
        }

        #region DircectControl/Request用

        /// <summary>
        /// メソッドのプロパティを設定
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // resourceID is not used. The property ID is checked first, and SetMethodProperty
            // repeats its own lookup before sending.
            IUCResourceResult check = this.CheckMethodPropertyAvailable(value.ID);
            if (check.ResourceResult != EResourceResult.OK)
            {
                return check;
            }
            return SetMethodProperty(value);
        }


        /// <summary>
        /// メソッドのプロパティを取得
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="propertyID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Only the "method" resource can be read. Any other resource gives Unavailable with a
            // null value.
            if (resourceID != "method")
            {
                value = null;
                return UCResourceResult.Unavailable;
            }
            // Properties without an LCPAR mapping are refused before reading, matching the rule
            // for writing.
            IUCResourceResult check = this.CheckMethodPropertyAvailable(propertyID);
            if (check.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return check;
            }
            // The value is read from the stored method, not from the device.
            return this._methodManager.GetValue(this._methodData, propertyID, out value);
        }

        #endregion

        #region 監査ログ書き込み用リソースキー取得

        /// <summary>
        ///リソースキー取得用プロパティ 
        /// </summary>
        /// <value>表示ラベル</value>
        private string GetLabel()
        {
            // Stays empty for any pump mode and type pair with no branch below. That empty label
            // is passed to the audit log.
            string resourceKey = string.Empty;
            int unitNo = 1;

            // The label depends on the system pump mode and this unit's type. Numbered labels come
            // from TabLabelFormat with a component name and a unit number.
            switch (_configData.SystemPumpMode)
            {
                case EnumSolventDeliveryMode.ISO:
                    // 送液ユニット番号が決まる場合は計算
                    unitNo = _configData.ModuleConfigDataList[0].ModulePortNumber + 1; // ポート番号は0から始まる
                    // In ISO mode, unit number is port number + 1. Port number 0 gives the plain
                    // ISO name, and port number 2 gives TabLabelFormat with ISO and 3.
                    if (unitNo == 1)
                    {
                        resourceKey = ComponentName.ISO;
                    }
                    else
                    {
                        // Beyond unit 1, BINPUMP is labelled with the BGE name and any other type
                        // with the ISO name.
                        if (_configData.Type == EnumComponentID.BINPUMP)
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, unitNo); 
                        }
                        else
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, unitNo); 
                        }
         
                    }
                    break;
                case EnumSolventDeliveryMode.BGE:
                case EnumSolventDeliveryMode.BGEx2:
                    // 送液ユニット番号が決まる場合は計算
                    if (_configData.Type == EnumComponentID.BGE)
                    {
                        // BGE units in BGE modes are numbered by port: A gives 1 and C gives 2,
                        // and other ports stay 1. Only unit 2 uses the numbered format.
                        if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                        {
                            unitNo = 1;
                        }
                        else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                        {
                            unitNo = 2;
                        }

                        if (unitNo == 1)
                        {
                            resourceKey = ComponentName.BGE;
                        }
                        else
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, unitNo);
                        }
                    }
                    else if (_configData.Type == EnumComponentID.ISO)
                    {
                        // 送液ユニット番号が決まる場合は計算
                        unitNo = _configData.ModuleConfigDataList[0].ModulePortNumber - 1; // ポート番号は2から始まる

                        // An ISO unit in BGE modes takes port number − 1. Example: port number 2
                        // gives unit 1, formatted with the ISO name.
                        if (_configData.Type == EnumComponentID.BINPUMP)
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, unitNo);
                        }
                        else
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, unitNo);
                        }
                    }
                    break;
                case EnumSolventDeliveryMode.TGE:
                    // In TGE mode a TGE unit gets the plain TGE name. An ISO unit takes port
                    // number − 2, so port number 3 gives unit 1.
                    if (_configData.Type == EnumComponentID.TGE)
                    {
                        resourceKey = ComponentName.TGE;
                    }
                    else if (_configData.Type == EnumComponentID.ISO)
                    {
                        // 送液ユニット番号が決まる場合は計算
                        unitNo = _configData.ModuleConfigDataList[0].ModulePortNumber - 2; // ポート番号は3から始まる

                        if (_configData.Type == EnumComponentID.BINPUMP)
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, unitNo);
                        }
                        else
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, unitNo);
                        }

                    }
                    break;
                case EnumSolventDeliveryMode.LPGE:
                    if (_configData.Type == EnumComponentID.LPGE)
                    {
                        // An LPGE unit is named QGE or LPGE according to
                        // ConfigUI.QuaternaryEnabled for its type, model and valve model. An ISO
                        // unit here uses its port number unchanged.
                        if (ConfigUI.QuaternaryEnabled(_configData.Type, _configData.ModuleConfigDataList[0].Model,
                                _configData.ModuleConfigDataList[0].Valve_Model))
                        {
                            resourceKey = ComponentName.QGE;
                        }
                        else
                        {
                            resourceKey = ComponentName.LPGE;
                        }
                    }
                    else if (_configData.Type == EnumComponentID.ISO)
                    {
                        // 送液ユニット番号が決まる場合() 
                        unitNo = _configData.ModuleConfigDataList[0].ModulePortNumber;    // ポート番号は4から始まる

                        if (_configData.Type == EnumComponentID.BINPUMP)
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, unitNo);
                        }
                        else
                        {
                            resourceKey = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, unitNo);
                        }
                    }
                    break;
            }

            return resourceKey;
        }
        /// <summary>
        ///リソースキー取得用プロパティ 
        /// </summary>
        /// <value>表示ラベル(en-US)</value>
        private string GetEnLabel()
        {
            // Same branches as GetLabel, but every string is read with the invariant culture, so
            // the audit log gets a fixed-language label next to the localized one.
            int unitNo = 1;
            string resourceKey = string.Empty;
            // The format string comes from the pump project's resources, and the component names
            // from ComponentName.
            ResourceManager resourceNamedStr = Properties.Resources.ResourceManager;

            // TabLabelFormat is read by key with the invariant culture, not through the generated
            // property, which would use the current UI culture.
            string formatStr = resourceNamedStr.GetString("TabLabelFormat", System.Globalization.CultureInfo.InvariantCulture);
            string ISO = ComponentName.ResourceManager.GetString("ISO", System.Globalization.CultureInfo.InvariantCulture);
            string BGE = ComponentName.ResourceManager.GetString("BGE", System.Globalization.CultureInfo.InvariantCulture);

            // Unit numbers are worked out exactly as in GetLabel. Example: ISO mode with port
            // number 1 gives unit 2 and the invariant-format ISO label.
            switch (_configData.SystemPumpMode)
            {
                case EnumSolventDeliveryMode.ISO:
                    // 送液ユニット番号が決まる場合は計算
                    unitNo = _configData.ModuleConfigDataList[0].ModulePortNumber + 1; // ポート番号は0から始まる
                    if (unitNo == 1)
                    {
                        resourceKey = ISO;
                    }
                    else
                    {
                        if (_configData.Type == EnumComponentID.BINPUMP)
                        {
                            resourceKey = string.Format(formatStr, BGE, unitNo);
                        }
                        else
                        {
                            resourceKey = string.Format(formatStr, ISO, unitNo);
                        }
                    }
                    break;
                case EnumSolventDeliveryMode.BGE:
                case EnumSolventDeliveryMode.BGEx2:
                    // 送液ユニット番号が決まる場合は計算
                    if (_configData.Type == EnumComponentID.BGE)
                    {
                        if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                        {
                            unitNo = 1;
                        }
                        else if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                        {
                            unitNo = 2;
                        }

                        if (unitNo == 1)
                        {
                            resourceKey = BGE;
                        }
                        else
                        {
                            resourceKey = string.Format(formatStr, BGE, unitNo);
                        }
                    }
                    else if (_configData.Type == EnumComponentID.ISO)
                    {
                        // 送液ユニット番号が決まる場合は計算
                        unitNo = _configData.ModuleConfigDataList[0].ModulePortNumber - 1; // ポート番号は2から始まる

                        if (_configData.Type == EnumComponentID.BINPUMP)
                        {
                            resourceKey = string.Format(formatStr, BGE, unitNo);
                        }
                        else
                        {
                            resourceKey = string.Format(formatStr, ISO, unitNo);
                        }
                    }
                    break;
                case EnumSolventDeliveryMode.TGE:
                    if (_configData.Type == EnumComponentID.TGE)
                    {
                        // Names only used in one branch, such as TGE, are read where needed rather
                        // than up front.
                        resourceKey = ComponentName.ResourceManager.GetString("TGE", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (_configData.Type == EnumComponentID.ISO)
                    {
                        // 送液ユニット番号が決まる場合は計算
                        unitNo = _configData.ModuleConfigDataList[0].ModulePortNumber - 2; // ポート番号は3から始まる
                        if (_configData.Type == EnumComponentID.BINPUMP)
                        {
                            resourceKey = string.Format(formatStr, BGE, unitNo);
                        }
                        else
                        {
                            resourceKey = string.Format(formatStr, ISO, unitNo);
                        }
                    }
                    break;
                case EnumSolventDeliveryMode.LPGE:
                    if (_configData.Type == EnumComponentID.LPGE)
                    {
                        if (ConfigUI.QuaternaryEnabled(_configData.Type, _configData.ModuleConfigDataList[0].Model,
                                _configData.ModuleConfigDataList[0].Valve_Model))
                        {
                            // QGE or LPGE is chosen by the same QuaternaryEnabled check as in
                            // GetLabel.
                            resourceKey = ComponentName.ResourceManager.GetString("QGE", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            resourceKey = ComponentName.ResourceManager.GetString("LPGE", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else if (_configData.Type == EnumComponentID.ISO)
                    {
                        // 送液ユニット番号が決まる場合
                        unitNo = _configData.ModuleConfigDataList[0].ModulePortNumber; // ポート番号は4から始まる
                        if (_configData.Type == EnumComponentID.BINPUMP)
                        {
                            resourceKey = string.Format(formatStr, BGE, unitNo);
                        }
                        else
                        {
                            resourceKey = string.Format(formatStr, ISO, unitNo);
                        }
                    }
                    break;
            }

            return resourceKey;
        }

        #endregion

        #region Serializerを取得する関数の実装
        /// <summary>
        /// 管理するコンフィグ情報の型のXmlSerializerを応答する。
        /// ユニバーサルコントロールにデバイスの設定情報を送受信する時に使用するシリアライザ。
        /// </summary>
        /// <returns>Configデータのシリアライザ情報</returns>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // The host uses this serializer to exchange configuration XML for ConfigData.
            return ConfigData.Serializer;
        }
        /// <summary>
        ///  管理するメソッド情報の型のXmlSerializerを応答する。
        ///  ユニバーサルコントロールにデバイスのメソッド情報を送受信する時に使用するシリアライザ。
        /// </summary>
        /// <returns>Methodデータのシリアライザ情報</returns>
        protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
        {
            // The serializer for MethodData, used for method exchange with the host.
            return MethodData.Serializer;
        }
        /// <summary>
        ///管理する状態値情報の型のXmlSerializerを応答する。
        ///ユニバーサルコントロールにデバイスの状態値情報を送受信する時に使用するシリアライザ。
        /// </summary>
        /// <returns>Statusデータのシリアライザ情報</returns>
        protected override System.Xml.Serialization.XmlSerializer GetStatusDataSerializer()
        {
            // The serializer for StatusData, used for status exchange with the host.
            return StatusData.Serializer;
        }

        #endregion

        #region IDispose メンバ

        protected override void Dispose(bool disposing)
        {
            // The three handlers are removed and the reference is dropped, so later connection
            // events no longer reach this instance. The connection object itself is not disposed
            // here.
            if (this._cbm != null)
            {
                if (IsSyscon == false)
                {
                    this._cbm.CbmCommErrorEvent -= new CbmCommErrorEventHandler(this.OnCbmCommError);
                    this._cbm.PressureUnitChanged -= new PressureUnitChangedEventHandler(this.UpdatePressureUnit);
                    this._cbm.MonitorDataReceived -= new MonitorDataReceivedEventHandler(this.UpdateStatusData);
                }

                this._cbm = null;
            }

            // The base class is disposed after the connection is released, whether or not a
            // connection was set.
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
