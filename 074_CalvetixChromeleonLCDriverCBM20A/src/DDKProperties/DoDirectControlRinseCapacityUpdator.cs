/*
 * Refreshes an integer property with the stored capacity of one rinse port taken from the
 * instrument's solvent settings. Like the alarm-level updator, it needs a non-empty statusXml only
 * as a gate. It fetches and parses the "MobilePhaseSettings" string, and returns false without
 * updating when a lookup fails or the zero-based port index is beyond the parsed list.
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
    /// 本体ウォッシュリザーバー使用量プロパティ値更新クラス
    /// </summary>
    public class DoDirectControlRinseCapacityUpdator : IDoDirectControlUpdator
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
        /// コンストラクタ
        /// </summary>
        /// <param name="portNum">ポートの順位(0～)</param>
        /// <param name="deviceControl">デバイスコントロールクラス</param>
        public DoDirectControlRinseCapacityUpdator(int portNum, IDeviceControl deviceControl)
        {
            // Zero-based; index 0 is the first rinse entry.
            this._portOrder = portNum;
            this._deviceControl = deviceControl;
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

            // The chosen entry's capacity is divided by 1000 with integer division before the
            // update, so 2500 becomes 2, 999 becomes 0 and a stored -1 also becomes 0.
            List<RinseSolutionSetting> _RinseConfigSet = RinseSolutionSettings.Parse(pInstrumentConfig.Value);

            // 最大数より関数に引数で渡したポート番号が大きい場合エラーとして終了
            if (_RinseConfigSet.Count <= this._portOrder) return false;            

            //確認データがB単位なのでスループロパティのKB単位に変換              
            int pCapacity = _RinseConfigSet[this._portOrder].Capacity/1000;
           

            // リスンイベントによるプロパティの更新
            pPageLValue.Update(pCapacity);

            // True only when the property was updated.
            return true;
        }


        #region Interface
        /// <summary>
        /// DoDirectControl.cs上の制御プロパティ名を取得
        /// </summary>
        public string CheckDoDirectControl
        {
            // 構成情報の使用量は未使用
            get { return string.Empty; }
        }
        #endregion Interface
    }
}
