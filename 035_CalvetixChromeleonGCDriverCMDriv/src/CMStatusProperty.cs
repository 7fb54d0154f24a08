/*
 * Keeps one status symbol in Chromeleon in step with the device. Update reads the current key
 * value by its Universal Control key from the device control object. When that value is a string
 * matching an entry in the key's possible values, Update turns it into that entry's position. The
 * result is then passed to the property updater. Writes to the symbol go to a demo set action
 * given to the base class, and ramp sets go to an optional ramp action.
 */
using System;
using System.Linq;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// ステータスのクラス.
    /// </summary>
    public class CMStatusProperty : CMProperty, ICMMonitoringPropery
    {
        private readonly IDeviceControl _control;
        /// <summary>
        /// プロパティアップデータ
        /// </summary>
        private readonly IPropertyUpdator _updater;

        private DriverLogger _logger;

        /// <param name="type">プロパティの種類.</param>
        /// <param name="control">装置制御オブジェクト</param>
        /// <param name="updator">Chromeleonシンボルの値更新用</param>
        /// <param name="logger">Driverのログ取得用のオブジェクト.</param>
        /// <param name="setRampAction">Ramp設定を実行するインスタンス.</param>
        public CMStatusProperty(PropertyType type, String ddkKey, IProperty property, string ucKey, IDeviceControl control, IPropertyUpdator updator, DriverLogger logger, ISetRampAction setRampAction)
            : base(type, ddkKey, property, ucKey, new SetDemoPropertyAction(property))
        {
            this._control = control;
            this._logger = new DriverLogger(this, "");
            this._updater = updator;
            // The logger passed in replaces the one built on the line above, so this is the logger
            // that Update uses for its warnings.
            this._logger = logger;

            // The ramp handler is attached without checking Writeable, unlike the set actions the
            // base class wires up.
            if (setRampAction != null)
            {
                property.OnSetRamp += setRampAction.Execute;
            }
        }



        /// <summary>
        /// 監視値を更新する.
        /// </summary>
        public void Update()
        {
            // A status with no updater, or with a null or empty Universal Control key, is never
            // refreshed.
            if ((_updater == null)
                || (String.IsNullOrEmpty(UCKey)))
            {
                return;
            }

            // キー情報の取得
            IUCKeyValue keyValue = _control.GetStatusKeyValue(UCKey);
            // When the device returns no value for the key, a warning naming the DDK key is logged
            // and the symbol keeps its previous value.
            if (keyValue == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format(Resources.Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }

            // 値の変換が必要なものは変換する（文字列から列挙型番号）
            IUCKeyValue updateValue = ConvertIfNeed(keyValue);

            // 値の更新処理は比較など最適化されているので実施する.
            _updater.UpdateProperty(_property, updateValue);
        }

        /// <summary>
        /// 値の変換が必要なものは変換する（文字列から列挙型番号）
        /// </summary>
        /// <param name="sourceValue">値</param>
        /// <returns>更新後の値</returns>
        private IUCKeyValue ConvertIfNeed(IUCKeyValue sourceValue)
        {
            // PossibleValuesを持っていない場合は文字列でないと判断する.
            var stringKeyValue = sourceValue as IUCKeyValueString;
            // Only string values can be converted, so int, double and other key values pass
            // through unchanged.
            if (stringKeyValue == null)
            {
                return sourceValue;
            }

            // PossibleValuesはUNCで文字列の取りうる値リストと対.
            var keyIdentification = _control.GetStatusKeyIdentification(sourceValue.ID)
                as IUCKeyIdentificationPossibleValuesString;
            if (keyIdentification == null)
            {
                return sourceValue;
            }
            // The possible values are copied into a list so the matching entry's position can be
            // found with IndexOf. For example, with possible values "Off", "On" and "Ready", a
            // current value "On" becomes the integer 1 under the same ID. If the same text appears
            // twice, the first match is used.
            var superPossibleValues = keyIdentification.PossibleValues.ToList();

            // stringKeyValueの値と等しいものを見つける.
            var selectedData = superPossibleValues.FirstOrDefault(one => (one.Value == stringKeyValue.Value));
            // A string that matches no listed value is passed to the updater as the original
            // string.
            if (selectedData == null)
            {
                return sourceValue;
            }

            // 等しいものの列挙型も求める.
            var index = superPossibleValues.IndexOf(selectedData);

            // 列挙型番号の値に変換
            return (new UCKeyValueInt(sourceValue.ID, index)).GetInterface();
        }
    }
}
