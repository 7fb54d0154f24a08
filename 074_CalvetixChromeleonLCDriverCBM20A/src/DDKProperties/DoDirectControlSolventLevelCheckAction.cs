/*
 * Turns the level check for one solvent line, pump order 1 to 4, on or off by editing its alarm
 * level in the instrument's solvent settings. Execute uses the same run-context gate as the
 * alarm-level actions and otherwise only records the value. When it goes on, a requested value of
 * 0 means off and writes AlarmLevel 0. Any other value means on and writes back the last nonzero
 * level this instance saw in the settings. Every entry's CapacityA to CapacityD is set to -1
 * before the rebuilt XML is sent with SetProperty.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// 送液A～Dレベルチェックアクションクラス
    /// </summary>
    class DoDirectControlSolventLevelCheckAction: ISetPropertyAction
    {
        /// <summary>
        /// ポンプ順位
        /// </summary>
        private int _pumpOrder;

        /// <summary>
        /// デバイスコントロールクラス
        /// </summary>
        private IDeviceControl _deviceControl;

        /// <summary>
        /// ログ出力クラス
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// 前回時のアラームレベル値
        /// </summary>
        private int _beforeAlarmLevel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pumpOrder">ポンプ順位(1～4)</param>
        /// <param name="deviceControl">デバイスコントロールクラス</param>
        public DoDirectControlSolventLevelCheckAction(int pumpOrder, IDeviceControl deviceControl, DriverLogger logger)
        {
            this._pumpOrder = pumpOrder;
            this._deviceControl = deviceControl;
            this._logger = logger;

            // Level restored when turning on if no nonzero level has been seen yet.
            this._beforeAlarmLevel = 10;
        }
        #region Interface
        /// <summary>
        /// DoDirectControl.cs上の制御プロパティ名を取得
        /// </summary>
        public string CheckDoDirectControl
        {
            //本体SettingDataやIdle設定は送液レベルチェック設定が存在しないため処理削除
            get { return string.Empty; }
        }

        /// <summary>
        /// 処理実行
        /// </summary>
        /// <param name="args"></param>
        public void Execute(SetPropertyEventArgs args)
        {
            // 分析以外の場合はプロパティ取得のみ行う
            if (!args.RunContext.IsManual)
            {
                // プロパティ更新のみ
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            // 非分析中の場合はプロパティ取得のみ行う
            if (this._deviceControl.DDKRunState != DDKRunState.Running)
            {
                // プロパティ更新のみ
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            // When IsManualRun is set, only a set at the initial retention time, Initial exactly
            // true, goes on.
            if (this._deviceControl.IsManualRun && args.RetentionTime.Initial != true)
            {
                // プロパティ更新のみ
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            // 引数、ポンププロパティを整数型に変換
            SetIntPropertyEventArgs pPropertyArgs = (SetIntPropertyEventArgs)args;

            // 引数が未設定の場合は以下の処理は行わない
            if (!pPropertyArgs.NewValue.HasValue) return;

            // Only zero versus nonzero matters here; the value itself is never written as a level.
            int pPropValue = pPropertyArgs.NewValue.Value;

            // 仮想ポンプデバイスクラスを取得
            var pPump = this._deviceControl as IDeviceControlDirect;

            // 仮想ポンプデバイスクラスが未取得の場合は終了
            if (pPump == null) return;

            // 本体設定画面の構成情報を取得
            var pInstrumentConfig = pPump.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings") as IUCKeyValueString;

            // 構成情報が未取得の場合は終了
            if (pInstrumentConfig == null)
            {
                // The call then returns with neither the device nor the property changed;
                // simulation mode also logs an audit warning.
                this._logger.Trace("Failed to Get Solvent Settigs. Can not set the MobilePhaseSettings");

                if (this._deviceControl.IsSimulationMode)
                {
                    this._logger.LogMessage(EAuditLevel.Warning, Message.Error_NotAvalilableOnDemo);
                }
                return;
            }                   

            // 本体設定画面の構成情報を取得
            List<MobilePhaseSetting> _MobileConfigSet = MobilePhaseSettings.Parse(pInstrumentConfig.Value);

            // 溶媒使用容量量を更新
            _MobileConfigSet.ForEach(x => x.CapacityA = -1);
            // Capacities are reset on every entry, not only this pump's.
            _MobileConfigSet.ForEach(x => x.CapacityB = -1);
            _MobileConfigSet.ForEach(x => x.CapacityC = -1);
            _MobileConfigSet.ForEach(x => x.CapacityD = -1);

            // Pump order is 1-based (1 to 4), so order 1 maps to index 0; a list without this pump
            // changes nothing, as in the rinse actions.
            if (_MobileConfigSet.Count < this._pumpOrder) return;
            // The entry is edited in place, so the change travels in the list passed to
            // GetRackInfoXml.
            var pPumpConfig = _MobileConfigSet[this._pumpOrder - 1];

            //アラームレベルの現在値が0以外の場合は保管
            if(pPumpConfig.AlarmLevel != 0)
            {
                // Saved before the overwrite below, so turning off keeps the level to restore
                // later.
                this._beforeAlarmLevel = pPumpConfig.AlarmLevel;
            }

            //オフの時はアラームレベルを0にする
            pPumpConfig.AlarmLevel = pPropValue == 0 ? 0 : this._beforeAlarmLevel;

            // 更新した構成情報をXMLパースで再作成し本体側に反映
            string pXmlPackStr = MobilePhaseSettings.GetRackInfoXml(_MobileConfigSet);


            // Example: settings show 20; a value of 0 saves 20 and writes 0; a later value of 1
            // reads 0, keeps 20 and writes 20. If the first set is on while the settings show 0,
            // 10 is written.
            pInstrumentConfig.Value = pXmlPackStr;

            // The whole settings string is replaced, so other entries go back as parsed apart from
            // their capacities.
            pPump.SetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), pInstrumentConfig);


        }
        #endregion Interface
    }
}
