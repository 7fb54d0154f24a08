/*
 * Acts as the root of the install-info editor. SetInstallInfo stores the install data and builds
 * six child control-data objects over it: heater, flow, injection port, detector, general and AFT.
 * It subscribes to every child's change event. When a heater or carrier-flow list change is
 * reported, the install data rebuilds its injection port, detector and AFT lists, and then the
 * matching three children are refreshed. The editable flag lives here and is pushed to whichever
 * children exist. PresetMultiColumnGCData overwrites the children with fixed multi-column values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl;
using Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl;
using Calvetix.GCDriver.GCInstallInfoUI.InjectionPortControl;
using Calvetix.GCDriver.GCInstallInfoUI.DetectorControl;
using Calvetix.GCDriver.GCInstallInfoUI.General;
using Calvetix.GCDriver.GCInstallInfoUI.AFTControl;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
    internal class GCZInstallInfoControlData : IGCInstallInfoControl, INotifyPropertyChanged
    {
        /// <summary>
        /// インストール情報
        /// </summary>
        private GCZInstallInfoData _installInfo;

        /// <summary>
        /// ヒータユニットコントロール
        /// </summary>
        private GCZHeaterUnitControlData _heaterUnitControlData;

        /// <summary>
        /// フローユニットコントロール
        /// </summary>
        private GCZFlowUnitControlData _flowUnitControlData;

        /// <summary>
        /// インジェクションポートコントロール
        /// </summary>
        private GCZInjectionPortControlData _injPortControlData;

        /// <summary>
        /// 検出器コントロール
        /// </summary>
        private GCZDetectorControlData _detectorControlData;

        /// <summary>
        /// 一般コントロール
        /// </summary>
        private GCZGeneralControlData _generalControlData;

        /// <summary>
        /// 超高速温度コントロール
        /// </summary>
        private GCZAFTControlData _aftControlData;

        /// <summary>
        /// 編集可能であればTrue、そうでなければFalse
        /// </summary>
        private bool _editable = true;

        /// <summary>
        /// The six child getters return null until SetInstallInfo has run.
        /// </summary>
        public IGCInstallInfoControlData HeaterUnitControlData
        {
            get { return _heaterUnitControlData; }
        }
        public IGCInstallInfoControlData FlowUnitControlData
        {
            get { return _flowUnitControlData; }
        }
        public IGCInstallInfoControlData InjectionPortControlData
        {
            get { return _injPortControlData; }
        }
        public IGCInstallInfoControlData DetectorControlData
        {
            get { return _detectorControlData; }
        }
        public IGCInstallInfoControlData GeneralControlData
        {
            get { return _generalControlData; }
        }
        public IGCInstallInfoControlData AFTControlData
        {
            get { return _aftControlData; }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public bool HasError
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// All children stay null here, so SetInstallInfo must be called before
        /// PresetMultiColumnGCData or any child getter is used.
        /// </summary>
        public GCZInstallInfoControlData()
        {
        }

        public void SetControlData(IGCInstallInfoControlData controlData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// インストール情報をセットする。
        /// </summary>
        /// <param name="installInfo">インストール情報</param>
        public void SetInstallInfo(GCZInstallInfoData installInfo)
        {
            // Each call replaces all six children with new objects built over the given data.
            _installInfo = installInfo;

            Initialize();
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        private void Initialize()
        {
            // ヒータユニットコントロール
            _heaterUnitControlData = new GCZHeaterUnitControlData(_installInfo);
            // Subscriptions are made only after each child is fully constructed, so events raised
            // inside child constructors never reach ControlData_PropertyChanged. That handler can
            // therefore rely on all six fields being set.
            _heaterUnitControlData.PropertyChanged += ControlData_PropertyChanged;

            // フローユニットコントロール
            _flowUnitControlData = new GCZFlowUnitControlData(_installInfo);
            _flowUnitControlData.PropertyChanged += ControlData_PropertyChanged;

            // インジェクションポートコントロール
            _injPortControlData = new GCZInjectionPortControlData(_installInfo);
            _injPortControlData.PropertyChanged += ControlData_PropertyChanged;

            // 検出器コントロール
            _detectorControlData = new GCZDetectorControlData(_installInfo);
            _detectorControlData.PropertyChanged += ControlData_PropertyChanged;

            // 一般コントロール
            _generalControlData = new GCZGeneralControlData(_installInfo);
            _generalControlData.PropertyChanged += ControlData_PropertyChanged;

            // 超高速温度コントロール
            _aftControlData = new GCZAFTControlData(_installInfo);
            _aftControlData.PropertyChanged += ControlData_PropertyChanged;

            // Reapplies the stored flag to the new children. A SetEditable(false) made before
            // SetInstallInfo still takes effect this way.
            SetChildControlDataEditable();
        }

        /// <summary>
        /// 子のコントロールにデータが変更された場合、呼ばれる処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two names trigger the rebuild. The heater child raises
            // "HeaterPropertyControlDataList" for any edit to any heater entry. The install lists
            // are rebuilt first and the controls refreshed afterwards, so the controls read the
            // updated lists.
            if (e.PropertyName == "CarFlowPropertyControlDataList" ||
                e.PropertyName == "HeaterPropertyControlDataList")
            {
                // インジェクションポートリストを更新する。
                _installInfo.UpdateInjPortList();

                // 検出器リストを更新する。
                _installInfo.UpdateDetectorList();

                // 超高速温度リストを更新する。
                _installInfo.UpdateAFTList();

                //------>  ここから画面で設定した内容を反映する為の処理
                // インジェクションポートコントロールを更新する。
                _injPortControlData.UpdateControlData();

                // 検出器コントロールを更新する。
                _detectorControlData.UpdateControlData();

                // 超高速温度コントロールを更新する。
                _aftControlData.UpdateControlData();
                //<------ ここまで
            }
        }

        /// <summary>
        /// 編集可能であるか設定する。
        /// </summary>
        /// <param name="editable">trueならば編集可能</param>
        public void SetEditable(bool editable)
        {
            _editable = editable;

            // This can be called before SetInstallInfo; the flag is then kept and applied when the
            // children are created.
            SetChildControlDataEditable();
        }
        /// <summary>
        /// The null checks let this run before Initialize has created any child.
        /// </summary>
        private void SetChildControlDataEditable()
        {
            bool editable = _editable;
            if (_heaterUnitControlData != null)
            {
                _heaterUnitControlData.SetEditable(editable);
            }
            if (_flowUnitControlData != null)
            {
                _flowUnitControlData.SetEditable(editable);
            }
            if (_injPortControlData != null)
            {
                _injPortControlData.SetEditable(editable);
            }
            if (_detectorControlData != null)
            {
                _detectorControlData.SetEditable(editable);
            }
            if (_generalControlData != null)
            {
                _generalControlData.SetEditable(editable);
            }
            if (_aftControlData != null)
            {
                _aftControlData.SetEditable(editable);
            }
        }

        /// <summary>
        /// <see cref=" GC2030Config.GCZMultiColumnContents"/> クラスのコンテンツの初期値を適用する
        /// </summary>
        public void PresetMultiColumnGCData()
        {
            // 一般
            if (string.IsNullOrEmpty(_generalControlData.GCROMVersion))
            {
                // The two main ROM versions are filled in only when empty, so existing values are
                // kept. The fields below are overwritten unconditionally.
                _generalControlData.GCROMVersion = "1.1";
            }
            if (string.IsNullOrEmpty(_generalControlData.AOC1ROMVersion))
            {
                _generalControlData.AOC1ROMVersion = "3.5";
            }
            _generalControlData.AOC2ROMVersion = string.Empty;
            _generalControlData.CRGColumnOven = false;
            _generalControlData.CRGINJ2 = false;
            _generalControlData.SamplerROMVersion = string.Empty;

            //ヒータユニット
            for (int i = 0; i < _heaterUnitControlData.HeaterPropertyControlDataList.Count; i++)
            {
                HeaterType type = HeaterType.None;
                // The list index selects the heater type. For example, index 0 becomes StltOVN and
                // is marked in use, while index 2 falls to the default, becomes None and is marked
                // unused, as does any index from 8 up.
                switch (i)
                {
                    case 0: // Column Oven
                        type = HeaterType.StltOVN;
                        break;
                    case 1: // INJ1
                    case 3: // DET1
                        type = HeaterType.SPL;
                        break;
                    case 4: // Cool Box
                    case 5: // Cool Can1
                    case 6: // Cool Can2
                        type = HeaterType.OTHER;
                        break;
                    case 7: // Aux1
                        type = HeaterType.VLV;
                        break;
                    default:
                        type = HeaterType.None;
                        break;
                }
                // Use is derived from the type: exactly the indexes given a type other than None
                // are enabled.
                bool isUse = type != HeaterType.None;
                _heaterUnitControlData.HeaterPropertyControlDataList[i].Use = isUse;
                _heaterUnitControlData.HeaterPropertyControlDataList[i].HeaterType = type;
                // Every heater entry gets position "0", whether or not it is in use.
                _heaterUnitControlData.HeaterPropertyControlDataList[i].Position = "0";
            }

            //フローユニット
            for (int i = 0; i < _flowUnitControlData.FlowUnitControlDataList.Count; i++)
            {
                FlowUnitType type = FlowUnitType.None;
                // Indexes 1 and 2 share DAPC_FID, and index 4 and above get None. Only the unit
                // type is set; no Use flag is touched for flow units.
                switch (i)
                {
                    case 0: // Front INJ
                        type = FlowUnitType.AFC_PU;
                        break;
                    case 1: // Front DET
                    case 2: // Rear DET
                        type = FlowUnitType.DAPC_FID;
                        break;
                    case 3: // Aux1
                        type = FlowUnitType.AUX_APC1;
                        break;
                    default:
                        type = FlowUnitType.None;
                        break;
                }
                _flowUnitControlData.FlowUnitControlDataList[i].FlowUnitType = type;
            }

            //インジェクションポート
            _injPortControlData.InjectionPortControlDataList[0].Use = true;
            // Index 0 is written directly, so an empty injection port list throws
            // ArgumentOutOfRangeException here. Every later port is disabled by the loop.
            _injPortControlData.InjectionPortControlDataList[0].HeaterPort = HeaterPort.INJ1;
            for (int i = 1; i < _injPortControlData.InjectionPortControlDataList.Count; i++)
            {
                _injPortControlData.InjectionPortControlDataList[i].Use = false;
                _injPortControlData.InjectionPortControlDataList[i].HeaterPort = HeaterPort.None;
            }

            //検出器
            List<object[]> dataList = new List<object[]>();
            // Each row is read by position with casts: element 0 as DetAPCNo and element 2 as
            // HeaterPort. Reordering a row would throw InvalidCastException in the loop below.
            dataList.Add(new object[] { DetAPCNo.DetAPC1, DetNo.Det1, HeaterPort.DET1 }); // Front DET(優先Aux2, Aux3)
            dataList.Add(new object[] { DetAPCNo.DetAPC2, DetNo.Det2, HeaterPort.DET2 }); // Rear DET(優先Aux4, Aux5)

            // The first two detectors are enabled as FPD with the APC number and heater port from
            // their row. The detector list must hold at least as many entries as dataList.
            for (int i = 0; i < dataList.Count; i++)
            {
                _detectorControlData.DetectorPropertyControlDataList[i].Use = true;
                _detectorControlData.DetectorPropertyControlDataList[i].DetAPCNo = (DetAPCNo)dataList[i][0];
                _detectorControlData.DetectorPropertyControlDataList[i].DetectorType = Det_ID.FPD;
                _detectorControlData.DetectorPropertyControlDataList[i].HeaterPort = (HeaterPort)dataList[i][2];
                _detectorControlData.DetectorPropertyControlDataList[i].PreheaterPort = HeaterPort.None;

            }
            // Starts right after the preset rows, so every remaining detector is disabled and
            // cleared to None.
            for (int i = dataList.Count; i < _detectorControlData.DetectorPropertyControlDataList.Count; i++)
            {
                _detectorControlData.DetectorPropertyControlDataList[i].Use = false;
                _detectorControlData.DetectorPropertyControlDataList[i].DetAPCNo = DetAPCNo.None;
                _detectorControlData.DetectorPropertyControlDataList[i].DetectorType = Det_ID.None;
                _detectorControlData.DetectorPropertyControlDataList[i].HeaterPort = HeaterPort.None;
                _detectorControlData.DetectorPropertyControlDataList[i].PreheaterPort = HeaterPort.None;

            }

            //超高速温度
            GCZAFTPropertyControlData aftData = _aftControlData.AFTPropertyControlDataList[0];
            // The first AFT entry is set to Switch on AUX APC 1, so the AFT list must not be
            // empty.
            aftData.AFTType = AFTType.Switch; // XRD

            aftData.AUXAPCNo = 1;

            // Every AFT entry after the first is cleared to type None and AUX APC 0.
            for (int i = 1; i < _aftControlData.AFTPropertyControlDataList.Count; i++)
            {
                aftData = _aftControlData.AFTPropertyControlDataList[i];

                aftData.AFTType = AFTType.None;

                aftData.AUXAPCNo = 0;
            }

        }
    }
}
