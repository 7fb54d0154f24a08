/*
 * Fills in the minimum, maximum and decimal-digit settings of an auxiliary signal channel, and
 * hands back the channel's name unchanged. Create tries its sources in a fixed order: a per-model
 * pump pressure table keyed by model name and unit, then a per-module table of fixed limits, then
 * the limit and formatting descriptions in the Status resources, and last the Method resources.
 * Every source writes into the same ISignalSettingsIdentification object. Create stops at the
 * first of the two tables that matches. When the model string holds several comma-separated names,
 * the pump letter in the signal ID picks which name is used for the pressure lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    /// <summary>
    /// Create's return value is always the signal's own name, or an empty string when either
    /// settings object is null. Its effect is the change to the signal's limits, so the returned
    /// name alone does not tell whether anything matched.
    /// </summary>
    public class AuxChannelPropertyNameFactory : IAuxChannelPropertyNameFactory
    {
        /// <summary>
        /// Rows are matched by module ID and by a word that must appear inside the signal ID. The
        /// model name and unit columns are empty here and are not checked. FirstOrDefault takes
        /// rows in list order, so when several rows match, the earliest one decides the limits.
        /// </summary>
        private static readonly List<CustomIdentification> _CustomDefinitionMap = new List<CustomIdentification>
        {
            new CustomIdentification(ModuleID.SYSCON,     "",   "", "DegasPressure",                      -500000.0, 0.0,   0),
            new CustomIdentification(ModuleID.ISO,        "",   "", "DegasPressure",                      -500000.0, 0.0,   0),
            new CustomIdentification(ModuleID.TGE,        "",   "", "DegasPressure",                      -500000.0, 0.0,   0),
            new CustomIdentification(ModuleID.BGE,        "",   "", "DegasPressure",                      -500000.0, 0.0,   0),
            new CustomIdentification(ModuleID.LPGE,       "",   "", "DegasPressure",                      -500000.0, 0.0,   0),
            new CustomIdentification(ModuleID.OVEN,       "",   "", @"CellTemperature_Actual",               0.0,  60.0,   1),
            new CustomIdentification(ModuleID.OVEN,       "",   "", @"CellTemperature_Actual",               0.0,  90.0,   1),
            new CustomIdentification(ModuleID.OVEN,       "",   "", @"CellTemperature_Actual",               0.0,  50.0,   1)
        };

        /// <summary>
        /// Rows are matched by exact model name and exact unit text, and the signal ID must then
        /// contain the row's word. The module ID column is left at its default and is not checked.
        /// Example: a signal on an LC-20AD pump with unit "MPa" and an ID containing "Pressure"
        /// gets min 0, max 44 and 1 digit.
        /// </summary>
        private static readonly List<CustomIdentification> _CustomPumpPressureDefinitionMap = new List<CustomIdentification>()
        {
            //(ModuleID, modelName, unit, containsWord, Min, Max, digit);
            new CustomIdentification(default(ModuleID),   "LC-30AD",   "kgf/cm2",   "Pressure",                      0.0, 1326.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-30AD",        "psi",   "Pressure",                      0.0,19000.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-30AD",        "MPa",   "Pressure",                      0.0,  130.0,   1),
            new CustomIdentification(default(ModuleID),   "LC-30AD",        "bar",   "Pressure",                      0.0, 1300.0,   0),
            new CustomIdentification(default(ModuleID), "LC-20ADXR",  "kgf/cm",   "Pressure",                      0.0,  673.0,   0),
            new CustomIdentification(default(ModuleID), "LC-20ADXR",      "psi",   "Pressure",                      0.0, 9573.0,   0),
            new CustomIdentification(default(ModuleID), "LC-20ADXR",      "MPa",   "Pressure",                      0.0,   66.0,   1),
            new CustomIdentification(default(ModuleID), "LC-20ADXR",      "bar",   "Pressure",                      0.0,  660.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AD",    "kgf/cm",   "Pressure",                      0.0,  449.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AD",        "psi",   "Pressure",                      0.0, 6387.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AD",        "MPa",   "Pressure",                      0.0,   44.0,   1),
            new CustomIdentification(default(ModuleID),   "LC-20AD",        "bar",   "Pressure",                      0.0,  440.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AT",    "kgf/cm",   "Pressure",                      0.0,  449.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AT",        "psi",   "Pressure",                      0.0, 6387.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AT",        "MPa",   "Pressure",                      0.0,   44.0,   1),
            new CustomIdentification(default(ModuleID),   "LC-20AT",        "bar",   "Pressure",                      0.0,  440.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AB",    "kgf/cm",   "Pressure",                      0.0,  449.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AB",        "psi",   "Pressure",                      0.0, 6387.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20AB",        "MPa",   "Pressure",                      0.0,   44.0,   1),
            new CustomIdentification(default(ModuleID),   "LC-20AB",        "bar",   "Pressure",                      0.0,  440.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20Ai",    "kgf/cm",   "Pressure",                      0.0,  306.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20Ai",        "psi",   "Pressure",                      0.0, 4353.0,   0),
            new CustomIdentification(default(ModuleID),   "LC-20Ai",        "MPa",   "Pressure",                      0.0,   30.0,   1),
            new CustomIdentification(default(ModuleID),   "LC-20Ai",        "bar",   "Pressure",                      0.0,  300.0,   0),
        };

        /// <summary>
        /// Separates several model names held in one model string, one per pump, as GetDeviceName
        /// reads them.
        /// </summary>
        private static Char ModelNameSepaltor = ',';

        /// <summary>
        /// Both settings objects must be non-null. resourseMap may lack either category, and then
        /// that step is skipped.
        /// </summary>
        public string Create(IDeviceSettings deviceSettings, ISignalSettings signalSettings, Dictionary<PropertyCategory, IUCResourceDescriptions> resourseMap)
        {
            if (signalSettings == null)
            {
                return "";
            }
            if (deviceSettings == null)
            {
                return "";
            }

            // The name is captured up front and returned on every later path, whichever table or
            // resource supplies the limits.
            string signalName = signalSettings.Name;

            // Only settings that also implement the identification interface can take limits. Any
            // others go straight through and just get their name back.
            var signalSettigsIdentification = signalSettings as ISignalSettingsIdentification;

            if (signalSettigsIdentification != null)
            {
                //圧力は独自定義に相手するので
                if ( GetPumpPressureIdentification( signalSettigsIdentification, deviceSettings.ModelName ) )
                {
                    return signalName;
                }

                //CBM20Aのオリジナルは独自定義に相手するので
                if ( GetCustomIdentification( signalSettigsIdentification ) )
                {
                    return signalName;
                }

                // Status is tried before Method. Method is consulted only when Status has no limit
                // description for this signal ID.
                var matched = false;
                if (resourseMap.ContainsKey(PropertyCategory.Status))
                {
                    matched = SetSignalsSettings(resourseMap[PropertyCategory.Status], signalSettigsIdentification, signalSettings.SignalID);
                }
                if (!matched && resourseMap.ContainsKey(PropertyCategory.Method))
                {
                    matched = SetSignalsSettings(resourseMap[PropertyCategory.Method], signalSettigsIdentification, signalSettings.SignalID);
                }
            }
            return signalName;
        }

        /// <summary>
        /// Looks up the description for id and copies its limits into signalSettings. It returns
        /// true only when an integer or double limit was found.
        /// </summary>
        private bool SetSignalsSettings(IUCResourceDescriptions resources, ISignalSettingsIdentification signalSettings, string id)
        {
            var propMap = resources;
            if (propMap == null )
                return false;

            // The cast keeps only descriptions that carry limits. Any other kind of resource, or
            // an unknown id, ends the lookup with false.
            var property = propMap.GetResourceDescription(id) as IUCKeyIdentificationLimit;
            if (property == null) 
                return false;

            bool matched = false;

            // Integer limits mean whole numbers, so Digit is forced to 0 here.
            var propertyIntLimit = property as IUCKeyIdentificationLimitInt;
            if (propertyIntLimit != null)
            {
                signalSettings.MinValue = propertyIntLimit.MinValue;
                signalSettings.MaxValue = propertyIntLimit.MaxValue;
                signalSettings.Digit = 0;
                matched = true;
            }

            // Checked after the integer case, so for a description that implements both, the
            // double limits overwrite the integer ones.
            var propertyDobuleLimit = property as IUCKeyIdentificationLimitDouble;
            if (propertyDobuleLimit != null)
            {
                signalSettings.MinValue = propertyDobuleLimit.MinValue;
                signalSettings.MaxValue = propertyDobuleLimit.MaxValue;
                matched = true;
            }

            // Runs last, so its decimal places win over the 0 set for integer limits. It never
            // sets matched, so formatting without limits changes Digit yet still returns false.
            var propertyDblFormatting = property as IUCKeyIdentificationFormattingDouble;
            if (propertyDblFormatting != null)
            {
                signalSettings.Digit = propertyDblFormatting.DecimalPlaces;
            }

            return matched;
        }

        /// <summary>
        /// Returns true only when the resolved model name and the unit both match a row and the
        /// signal ID contains that row's word. The row's limits are then written into the settings.
        /// </summary>
        private bool GetPumpPressureIdentification( ISignalSettingsIdentification signalSettings, string modelName )
        {
            string targetName = GetDeviceName(signalSettings, modelName);

            // GetDeviceName returns an empty name when a multi-model string cannot be tied to
            // PumpA, PumpB or PumpC.
            if (string.IsNullOrEmpty(targetName))
            {
                return false;
            }

            // Only the first row for the model and unit is taken. The word check comes afterwards,
            // so a signal whose ID lacks the word returns false without trying further rows.
            CustomIdentification identification = _CustomPumpPressureDefinitionMap.FirstOrDefault(
                (x) => (x.ModeleName == targetName && x.Unit == signalSettings.Unit));

            if (identification == null)
            {
                return false;
            }

            //タグ名と異なっていたら終了
            if( signalSettings.SignalID.Contains( identification.ContainsWord) == false)
            {
                return false;
            }

            return identification.SetSignalSettings( signalSettings );
        }

        /// <summary>
        /// Picks the single model name to look up for this signal. Example: with modelName
        /// "LC-30AD,LC-20AD" and a SignalID containing "PumpB", the split gives two names and index
        /// 1, "LC-20AD", is returned. A model string with no comma is returned as is, whatever the
        /// signal ID.
        /// </summary>
        private static string GetDeviceName(ISignalSettingsIdentification signalSettings, string modelName)
        {
            string targetName = modelName;
            //LC30対応のため個別設定
            if (modelName.Contains(ModelNameSepaltor))
            {
                var splitModelNames = modelName.Split(ModelNameSepaltor);
                // The pump letters are tested in the order A, B, C, so an ID holding more than one
                // takes the first that has enough names behind it.
                if (signalSettings.SignalID.Contains("PumpA") && splitModelNames.Length >= 1)
                {
                    targetName = splitModelNames[0];
                }
                else if (signalSettings.SignalID.Contains("PumpB") && splitModelNames.Length >= 2)
                {
                    targetName = splitModelNames[1];
                }
                else if (signalSettings.SignalID.Contains("PumpC") && splitModelNames.Length >= 3)
                {
                    targetName = splitModelNames[2];
                }
                else
                {
                    // A multi-model string with no usable pump letter yields an empty name, which
                    // makes the pressure lookup return false.
                    return string.Empty;
                }
            }

            return targetName;
        }

        /// <summary>
        /// Matches the module ID's enum name, compared as text, with the signal's module ID, and
        /// requires the row's word to appear in the signal ID.
        /// </summary>
        private bool GetCustomIdentification( ISignalSettingsIdentification signalSettings )
        {
            CustomIdentification identification = _CustomDefinitionMap.FirstOrDefault(
                (m) => (m.ModuleID.ToString() == signalSettings.ModuleID &&
                signalSettings.SignalID.Contains(m.ContainsWord)));

            if (identification == null)
            {
                return false;
            }

            return identification.SetSignalSettings(signalSettings);
        }
    }

    /// <summary>
    /// Holds one table row: module, model and unit keys, the word the signal ID must contain, and
    /// the limits to write.
    /// </summary>
    class CustomIdentification
    {
        public ModuleID ModuleID { get; set; }
        public string ContainsWord { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        public int Digit { get; set; }
        public string ModeleName { get; set; }
        public string Unit { get; set; }

        public CustomIdentification( ModuleID moduleID, string modelName, string unit, string containsWord, double min, double max, int digit )
        {
            this.ModuleID = moduleID;
            this.ModeleName = modelName;
            this.Unit = unit;
            this.ContainsWord = containsWord;
            this.Min = min;
            this.Max = max;
            this.Digit = digit;
        }

        /// <summary>
        /// Copies all three values unconditionally. A null target returns false, so callers treat
        /// it as no match.
        /// </summary>
        internal bool SetSignalSettings(ISignalSettingsIdentification signalSettings)
        {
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
