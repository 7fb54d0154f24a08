/*
 * Refreshes an integer property with the alarm level stored for one rinse port in the instrument's
 * solvent settings. Update needs a non-empty statusXml but never reads it; the level comes from
 * the "MobilePhaseSettings" string fetched through IDeviceControlDirect. A stored level of 0 is
 * shown as the last nonzero level this instance saw, so the property keeps a usable level while
 * the alarm is off. It returns false and leaves the property untouched when an input or lookup is
 * missing or the port index is out of range.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DataHelper;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// 本体ウォッシュリザーバーアラームレベルプロパティ値更新クラス
    /// </summary>
    class DoDirectControlRinseAlarmLevelUpdator : IDoDirectControlUpdator
    {
        /// <summary>
        /// ポートの順位
        /// </summary>
        private int _portOrder;

        /// <summary>
        /// デバイスコントロールクラス
        /// </summary>
        private IDeviceControl _deviceControl;

        /// <summary>
        /// アラームLVを既存のままにするための前回のアラームLV
        /// </summary>
        private int _lastAlarmValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="portOrder">ポートの順位(0～)</param>
        /// <param name="deviceControl">デバイスコントロールクラス</param>
        public DoDirectControlRinseAlarmLevelUpdator(int portOrder, IDeviceControl deviceControl)
        {
            // Zero-based port index; _lastAlarmValue belongs to the instance, so each port keeps
            // its own remembered level.
            this._portOrder = portOrder;
            this._deviceControl = deviceControl;
            // Level reported if the first reading already shows 0.
            this._lastAlarmValue = 10;
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="property">プロパティ</param>
        /// <param name="statusXml">コンポーネントステータス情報のXML文字列</param>
        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            // 更新対象プロパティ
            IIntProperty pPageLValue = property as IIntProperty;

            // 引数がNull、情報が存在しない場合は終了
            if (pPageLValue == null || string.IsNullOrEmpty(statusXml)) return false;



            // 実機のポンプクラス
            var pPump = this._deviceControl as IDeviceControlDirect;

            // 実機のポンプクラスが未取得の場合は終了
            if (pPump == null) return false;

            // 本体設定画面の構成情報を取得
            var pInstrumentConfig = pPump.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings") as IUCKeyValueString;

            // 構成情報が未取得の場合は終了
            if (pInstrumentConfig == null) return false;

                // The port order indexes this list from zero; an empty parse result fails the
                // count check for every port.
                List<RinseSolutionSetting> _RinseConfigSet = RinseSolutionSettings.Parse(pInstrumentConfig.Value);

            // 最大数より関数に引数で渡したポート番号が大きい場合エラーとして終了
            if (_RinseConfigSet.Count <= this._portOrder) return false;

            // 既存のアラームLV取得(AP状態保持用)
            RinseSolutionSetting pCurrentSetting = _RinseConfigSet[this._portOrder];

            //0の場合はこれまでの値を返す
            int pValue = pCurrentSetting.AlarmLevel == 0 ? this._lastAlarmValue : pCurrentSetting.AlarmLevel;

            //0以外の場合は値を保管
            if (pCurrentSetting.AlarmLevel != 0)
            {
                // Example: successive readings 25, 0, 0 update the property with 25, 25, 25;
                // readings 0 then 40 give 10 then 40.
                this._lastAlarmValue = pCurrentSetting.AlarmLevel;
            }            

            // リスンイベントによるプロパティの更新
            pPageLValue.Update(pValue);

            // True only once the property has received a value.
            return true;
        }


        #region Interface
        /// <summary>
        /// DoDirectControl.cs上の制御プロパティ名を取得
        /// </summary>
        public string CheckDoDirectControl
        {
            // 構成情報のアラームLVは未使用
            get { return string.Empty; }
        }
        #endregion Interface
    }
}
