/*
 * Picks the UC value wrapper for a key-value item by looking at its key. Sample, time, prerun and
 * switching program keys are checked first, then the ramp program ID map. Anything still unmatched
 * goes to the general KeyValueToUCValueConverter, so the order of the checks decides which wrapper
 * wins.
 */
using System.Linq;

using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    public class GCKeyValueToUCValueConverter : IKeyValueToUCValueConverter
    {
        public IUCValueInternal Convert(IUCKeyValue keyValue, UCValueId id)
        {
            //SampleProgram用はTimeProgramと同じコンポーネントを使う
            var sampleIDKeys = string.Format("{0}Method_SplProgramElements", id.GetLogicalDeviceID());
            if (id.Key == sampleIDKeys)
            {
                var cmdKey = string.Format("{0}Method_SplProgramData", id.GetLogicalDeviceID());
                var timeKey = string.Format("{0}Method_SplProgramTime", id.GetLogicalDeviceID());
                var rateKey = string.Format("{0}Method_SplProgramRate", id.GetLogicalDeviceID());

                // If the item is not a collection, the as-cast gives null instead of throwing, and
                // that null is passed on to the wrapper.
                var keyValueCollection = keyValue as IUCKeyValueCollection;
                return new TimeProgramUCValue(id, cmdKey, timeKey, rateKey, keyValueCollection);
            }

            if (id.Key == "TimeProgramElements")
            {
                var keyValueCollection = keyValue as IUCKeyValueCollection;
                // Time and prerun programs use fixed key names with no device prefix and pass a
                // line key plus time, command and argument keys.
                return new TimeProgramUCValue(id, "TimeProgramLine", "TimeProgramLineTime", "TimeProgramLineCommand", "TimeProgramLineArg", keyValueCollection);
            }

            //PrerunProgram
            if (id.Key == "PrerunProgramElements")
            {
                var keyValueCollection = keyValue as IUCKeyValueCollection;
                return new TimeProgramUCValue(id, "PrerunProgramLine", "PrerunProgramLineTime", "PrerunProgramLineCommand", "PrerunProgramLineArg", keyValueCollection);
            }
            if (id.Key == (id.GetLogicalDeviceID() + "Method_SwitchingPGM"))
            {
                var keyValueCollection = keyValue as IUCKeyValueCollection;
                return new SwitchingProgramUCValue(id, keyValueCollection);
            }

            //ここで、厄介な処理を入れとくよう。
            var rampKeyID = id.Key;
            // Ramp keys are matched by UCID against the map list, and the first equal entry
            // supplies the IDs the wrapper uses.
            var mapConfig = RampProgramIDMap
                .RampProgramMapList()
                //Ramp関連は、大量にあるため、KeyID=>UCIDをパース
                .FirstOrDefault(one => one.UCID == rampKeyID);
            if (mapConfig != null)
            {
                var keyValueCollection = keyValue as IUCKeyValueCollection;
                return new RampProgramUCValue(id, mapConfig, keyValueCollection);
            }

            //その他いっぱんの処理に流す。
            var deviceConverter = new KeyValueToUCValueConverter();
            return deviceConverter.Convert(keyValue, id);
        }
    }     
}
