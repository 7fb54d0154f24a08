/*
 * Builds the display name for an auxiliary signal channel and, as a side effect, fills in that
 * signal's minimum, maximum and decimal digits. The name comes from a resource lookup keyed by
 * model name and signal name, falling back to the plain signal name. The range is filled only when
 * the settings implement ISignalSettingsIdentification. It is taken from the first source that
 * matches, in this order: the pump pressure table keyed by unit, the fixed per-module table, the
 * Status resources, then the Method resources. The returned name is the same whichever range
 * source matched, or if none did.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.CMDriver;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    public class AuxChannelPropertyNameFactory : IAuxChannelPropertyNameFactory
    {
        /// <summary>
        /// Consulted by ConvertID: a signal name found here as a key is replaced by its value
        /// before the fixed-table and resource lookups; any other name is used unchanged.
        /// </summary>
        private static readonly Dictionary<string, string> _SignalNameToResourcIDMap = new Dictionary<string, string>();
        /// <summary>
        /// Fixed range overrides matched on both module ID and converted signal ID; for example
        /// module "RID" with "CellTemperature_Actual" gets MinValue 0, MaxValue 90 and Digit 1.
        /// </summary>
        private static readonly List<CustomIdentification> _CustomDefinitionMap = new List<CustomIdentification>()
        {
            new CustomIdentification("LC2030_QGE", "Pump_DegasPressure", -500000, 0, 0),
            new CustomIdentification("LC2040_QGE", "Pump_DegasPressure", -500000, 0, 0),
            new CustomIdentification("RID",        "CellTemperature_Actual", 0, 90, 1),
        };

        /// <summary>
        /// Pump pressure ranges keyed by the signal's unit string, applied only when the signal ID
        /// equals "Pump_Pressure"; for example "MPa" gives 0 to 130 with 1 digit and "psi" gives 0
        /// to 19000 with 0 digits. The ModuleID field of these entries is not consulted.
        /// </summary>
        private static readonly Dictionary<string, CustomIdentification> _CustomPumpPressureDefinitionMap = new Dictionary<string, CustomIdentification>()
        {
            { "kgf/cm2", new CustomIdentification("",  "Pump_Pressure", 0, 1326,   0) },
            { "psi",     new CustomIdentification("",  "Pump_Pressure", 0, 19000,  0) },
            { "MPa",     new CustomIdentification("",  "Pump_Pressure", 0, 130,    1) },
            { "bar",     new CustomIdentification("",  "Pump_Pressure", 0, 1300,   0) },
        };

        /// <summary>
        /// 名称作成
        /// </summary>
        /// <param name="deviceSettings">デバイス情報</param>
        /// <param name="signalSettings">シグナル設定情報</param>
        /// <param name="resourseMap">リソースデータ</param>
        /// <returns>補助流路プロパティ名</returns>
        public string Create(IDeviceSettings deviceSettings, ISignalSettings signalSettings, Dictionary<PropertyCategory, IUCResourceDescriptions> resourseMap)
        {
            // Either argument being null yields an empty name and leaves every range untouched.
            if (signalSettings == null) { return ""; }
            if (deviceSettings == null) { return ""; }

            string modelName = ModuleID.ToModelTypeName(deviceSettings.ModuleID);
            string result = GetAuxChannelName(modelName, signalSettings.Name);

            // Settings that do not implement this interface only get a name; no range is written.
            var signalSettingsIdentification = signalSettings as ISignalSettingsIdentification;
            if (signalSettingsIdentification != null)
            {
                // The pump pressure check compares the raw SignalID, not the converted ID, and
                // runs first, so it wins over the fixed table.
                if(GetPumpPressureIdentification(signalSettingsIdentification))
                {
                    return result;
                }

                var id = ConvertID(signalSettings.SignalID);
                if (GetCustomIdentification(id, signalSettingsIdentification ))
                {
                    return result;
                }

                // Status resources are searched first and Method only when Status is absent or has
                // no usable entry; resourseMap must be non-null on this path.
                bool find = false;
                if (resourseMap.ContainsKey(PropertyCategory.Status)) 
                {
                    find = SetSignalsSettings(resourseMap[PropertyCategory.Status], signalSettingsIdentification, id);
                }
                if(!find && resourseMap.ContainsKey(PropertyCategory.Method))
                {
                    find = SetSignalsSettings(resourseMap[PropertyCategory.Method], signalSettingsIdentification, id);
                }
            }

            return result;
        }

        /// <summary>
        /// Example: model name M and trace name T give the key "M_T"; a missing or empty resource
        /// string returns T unchanged. The lookup uses the current UI culture.
        /// </summary>
        private string GetAuxChannelName(string unitID, string ucAuxTraceName)
        {
            var key = string.Format("{0}_{1}", unitID, ucAuxTraceName);
            var resultName = Resources.AuxChannelDeviceName.ResourceManager.GetString(key);
            if(string.IsNullOrEmpty(resultName))
            {
                resultName = ucAuxTraceName;
            }
            return resultName;
        }

        /// <summary>
        /// リソースから取得した最小値・最大値を設定
        /// </summary>
        /// <param name="resources"></param>
        /// <param name="signalSettings"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool SetSignalsSettings(IUCResourceDescriptions resources, ISignalSettingsIdentification signalSettings, string id)
        {
            var find = false;
            IUCResourceDescriptions target_resources = resources;
            if (target_resources == null) { return false; }
            // Only entries implementing IUCKeyIdentificationLimit count; anything else leaves the
            // settings untouched and reports no match.
            var resource = target_resources.GetResourceDescription(id) as IUCKeyIdentificationLimit;
            if (resource == null) { return false; }

            var intValue = resource as IUCKeyIdentificationLimitInt;
            if (intValue != null)
            {
                signalSettings.MinValue = intValue.MinValue;
                signalSettings.MaxValue = intValue.MaxValue;
                // Integer limits reset Digit to 0, but a formatting entry below can still
                // overwrite it.
                signalSettings.Digit    = 0;
                find = true;
            }

            var doubleValue = resource as IUCKeyIdentificationLimitDouble;
            if (doubleValue != null)
            {
                signalSettings.MinValue = doubleValue.MinValue;
                signalSettings.MaxValue = doubleValue.MaxValue;
                // Double limits leave Digit as it was unless the formatting check below sets it.
                find = true;
            }
            // A formatting entry alone sets Digit but does not make the lookup count as found.
            var forlatingValue = resource as IUCKeyIdentificationFormattingDouble;
            if(forlatingValue != null)
            {
                signalSettings.Digit = forlatingValue.DecimalPlaces;
            }

            return find;
        }

        /// <summary>
        /// ポンプ圧力で例外が必要かチェック
        /// </summary>
        /// <param name="signalSettings"></param>
        /// <returns></returns>
        private bool GetPumpPressureIdentification(ISignalSettingsIdentification signalSettings)
        {
            // The unit must match a key exactly, using the dictionary's default case-sensitive
            // comparison.
            if (!_CustomPumpPressureDefinitionMap.ContainsKey(signalSettings.Unit))
            {
                return false;
            }

            var customDefinition = _CustomPumpPressureDefinitionMap[signalSettings.Unit];
            if (customDefinition.ID != signalSettings.SignalID)
            {
                return false;
            }

            return customDefinition.SetSignalSettings(signalSettings);
        }

        /// <summary>
        /// 事前に定義している例外が必要かチェック
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="signalSettings"></param>
        /// <returns></returns>
        private bool GetCustomIdentification(string id, ISignalSettingsIdentification signalSettings)
        {
            // Both module ID and converted ID must match; the first matching entry in list order
            // wins.
            var customDefinition = _CustomDefinitionMap.FirstOrDefault(m => m.ModuleID == signalSettings.ModuleID && m.ID == id);
            if (customDefinition == null)
            {
                return false;
            }

            return customDefinition.SetSignalSettings(signalSettings);
        }

        /// <summary>
        /// データファイルと資源ファイルでIDが異なるものを変換
        /// </summary>
        /// <param name="name">シグナル名</param>
        /// <returns>ID名</returns>
        private string ConvertID(string name)
        {
            if (_SignalNameToResourcIDMap.ContainsKey(name))
            {
                return _SignalNameToResourcIDMap[name];
            }
            return name;
        }
    }

    /// <summary>
    /// Fixed range record copied onto signal settings by SetSignalSettings.
    /// </summary>
    internal class CustomIdentification
    {
        public string ModuleID { get; set; }
        public string ID { get; set; }
        public double Min {get; set; }
        public double Max { get; set; }
        public int Digit { get; set; }
        
        public CustomIdentification(string moduleID, string id, double min, double max, int digit)
        {
            ModuleID = moduleID;
            ID = id;
            Min = min;
            Max = max;
            Digit = digit;
        }

        /// <summary>
        /// シグナル設定に情報を設定
        /// </summary>
        /// <param name="signalSettings"></param>
        /// <returns></returns>
        internal bool SetSignalSettings(ISignalSettingsIdentification signalSettings)
        {
            // Returning false lets Create fall through to the next range source.
            if (signalSettings == null)
            {
                return false;
            }
            signalSettings.MinValue = Min;
            signalSettings.MaxValue = Max;
            signalSettings.Digit = Digit;
            return true;
        }
    }
}
