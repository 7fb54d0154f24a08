/*
 * Writes an int status value into an int property, replacing any value outside the inclusive range
 * given at construction with a fixed default.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// Valveの値をまとめて設定する際にPropertyをUpdateするアップデータ
    /// </summary>
    public class HS20ValvePropertyUpdator : IPropertyUpdator
    {
        int _min;
        int _max;
        int _defaltValue;

        /// <summary>
        /// 最小、最大を外したら、デフォルト値を設定する
        /// </summary>
        /// <param name="min">この値未満はデフォルト値を設定する</param>
        /// <param name="max">この値を超えるとデフォルト値を設定する</param>
        /// <param name="defaultValue">デフォルト値</param>
        public HS20ValvePropertyUpdator(int min, int max, int defaultValue)
        {
            _min = min;
            _max = max;
            _defaltValue = defaultValue;
        }

        public bool UpdateProperty(IProperty targetDDKproperty, IUCKeyValue keyValue)
        {
            IIntProperty intProperty = targetDDKproperty as IIntProperty;
            if (intProperty == null)
            {
                // The method returns false without touching the property when the property or the
                // value is not int-typed.
                return false;
            }

            IUCKeyValueInt intKeyValue = keyValue as IUCKeyValueInt;
            if (intKeyValue == null)
            {
                return false;
            }

            int param = intKeyValue.Value;
            // Both bounds are inclusive. With min 1, max 6 and default 0, a value of 6 is kept and
            // 7 becomes 0. If min is greater than max, every value becomes the default.
            int newValue = (_min <= param && param <= _max) ? param : _defaltValue;
            intProperty.Update(newValue);
            return true;
        }
    }
}
