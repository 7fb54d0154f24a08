/*
 * Converts a pump's solenoid-valve solvent selection from its UC string form into the DDK
 * "Solvent" property, either as a direct setting or as time-program steps. The constructor picks
 * the UC name by the isTimeStep flag, builds both internal IDs with that flag and loads a valve
 * table for the valve type. ConvertValues renames each matching UC entry to the DDK ID and passes
 * it through that table.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class UCtoDDK_PumpSolvent : IPropertyConverter
    {
        public UCtoDDK_PumpSolvent(ModuleUniqueID deviceUID, string pumpOrderString, string pumpOrderAtSystem, string valveType, bool isTimeStep)
        {
            this._ddkName = string.Format(_ddkIDFormat, pumpOrderString);
            // Example: pumpOrderString "1" and pumpOrderAtSystem "3" give
            // "TimeProgram.TimeProgramData.Pump_Command.SolenoidValve3" when isTimeStep is true
            // and "SolenoidValve1" otherwise. The DDK name is "Solvent1" in both cases, so both
            // variants share one converter ID.
            this._ucName = isTimeStep ? string.Format(_ucIDFormatTime, pumpOrderAtSystem) : string.Format(this._ucIDFormat, pumpOrderString);
            this._converterID = this._ddkName;
            this._deviceUID = deviceUID;

            this._internalUCID = PropertyIDCreator.CreateUCID(_ucName, isTimeStep);
            this._internalDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, _ddkName, isTimeStep);
            this._valveTable = new EnumValueTableFactory().CreatePumpSolventValveTable(valveType);
        }

        public string ConverterID { get { return this._converterID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>
            {
                this._internalUCID
            };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // FindAll returns an empty list when nothing matches, so with no matching entries the
            // loop is skipped and an empty result is returned.
            var findValues = targetCollection.FindAll(one => one.ID == this._internalUCID);
            if (findValues == null)
                return ConvertResult.NotFound(this._ucName);

            var results = new List<IPropertyValueInternal>();
            foreach (var one in findValues)
            {
                //値（string）取得
                string targetAsIntValue;
                // One entry that is not a string fails the whole conversion, and results already
                // built for earlier entries are dropped.
                if (!one.TryGetValue<string>(out targetAsIntValue))
                {
                    return ConvertResult.TypeMismatch(findValues.GetType().Name, "string");
                }

                var dcProperty = one.CreateIDChanged(this._internalDDKID);
                var dcPropertyConvert = this._valveTable.CreateValueChanged(dcProperty, false);
                results.Add(dcPropertyConvert);
            }

            var returns = new ConvertResult(results);
            return returns;
        }

        private string _converterID;
        private ModuleUniqueID _deviceUID;

        private string _ddkName;
        private string _ucName;
        private string _internalDDKID;
        private string _internalUCID;

        private EnumValueTableStringInt _valveTable;

        /// <summary>
        /// Field initializers run before the constructor body, so these formats are already set
        /// when the constructor uses them.
        /// </summary>
        private string _ddkIDFormat = "Solvent{0}";	//int
        private string _ucIDFormat = "SolenoidValve{0}";
        private string _ucIDFormatTime = "TimeProgram.TimeProgramData.Pump_Command.SolenoidValve{0}";
    }
}
