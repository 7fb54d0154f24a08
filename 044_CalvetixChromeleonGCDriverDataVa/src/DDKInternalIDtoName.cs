/*
 * Turns an internal DDK property ID into a display name made of a context name plus the property
 * name, for use in validation messages. PropertyIDCreator splits the internal ID, and its signal
 * part is matched against the device's signal settings.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    // DEV7.0 マルチインスタンス化に伴うUCProperty名変更に対する対応
    // 独自IDとしているのは、AbstractComponentであり、
    //     一方、モジュールからのIDは、モジュール名.プロパティという形式である
    // 独自IDからプロパティ名を生成して表示できるようにしておく

    /// <summary>
    /// DDKInternalID(Signal#.@Time, Left#.@Time, FID#.@Time等がOnlineValidatorの項目名が生成されるので、
    /// 今回のコンテキスト(モジュール名 or 送液部, 切替弁1, 検出器1)で突合する。
    /// 期待値：内部ID「Signal#.@IDLE」はコンテキスト「FID#1.IDLE」必要となる
    /// コンテキスト名 + プロパティ名
    /// </summary>
    public class DDKInternalIDtoName
    {
        #region メンバ
        private IDeviceSettings _deviceSettings;
        #endregion

        public DDKInternalIDtoName(IDeviceSettings deviceSettings)
        {
            _deviceSettings = deviceSettings;
        }

        /// <summary>
        /// If a signal setting's SignalID matches, its Name is the prefix. Otherwise the device
        /// name is used, so an unmatched signal gives DeviceName + "." + property name.
        /// </summary>
        public string CreateDDKName(string internalDDKID)
        {
            string signalID, unitID, propetyName;
            PropertyIDCreator.CreatePropertyName(internalDDKID, out unitID, out signalID, out propetyName); // ex)internalDDKID="Absorbance.00.00.UV Absobance#1;UVA.@Time"→ex)signalID = "UV Absorbance#1.UVA"

            var signalSettings = _deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);
            var retDDKName = (signalSettings == null) ? 
                _deviceSettings.DeviceName + "." + propetyName
                : signalSettings.Name + "." + propetyName;
            
            return retDDKName;
        }
    }
}
