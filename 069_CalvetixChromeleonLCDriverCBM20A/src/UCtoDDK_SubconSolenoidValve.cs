using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Create PropertyConverter instance associated with Subcon solenoid valve.
    /// </summary>
    public class UCtoDDK_SubconSolenoidValve : IPropertyConverter
    {
        private static readonly string _ddkName = "SolenoidValve.Position";
        private static readonly string _ucID = "SolenoidValve_Position";
        private static readonly string _ucIDTime = "TimeProgram.TimeProgramData.SubconA_Command.SolenoidValve_Position";
        private string _converterID;

        private EnumValueTableStringInt _valveTable;
        private ModuleUniqueID _deviceUID;

        private readonly string _ucName;
        private readonly string _internalDDKID;
        private readonly string _internalUCID;

        /// <summary>
        /// Create instnace
        /// </summary>
        /// <param name="deviceUID">The unique ID of the device 
        /// that this instance works for.</param>
        /// <param name="valveType">Number of ports that solenoid valve has.</param>
        /// <param name="isTimeStep">If ture, time program device.</param>
        public UCtoDDK_SubconSolenoidValve(ModuleUniqueID deviceUID, string valveType, bool isTimeStep)
        {
            // The time-program variant reads the solenoid position from the SubconA command inside
            // the time program data, while the plain variant reads the direct setting.
            _ucName = isTimeStep ? _ucIDTime : _ucID;
            _converterID = UCtoDDK_SubconSolenoidValve._ddkName;
            _deviceUID = deviceUID;
            _internalUCID = PropertyIDCreator.CreateUCID(_ucName, isTimeStep);
            _internalDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(),
                       deviceUID.GetDeviceOrder(), string.Empty, _ddkName, isTimeStep);
            // The valve table is built from the pump solvent valve factory method, so the port
            // count in valveType selects which position strings are accepted.
            _valveTable = new EnumValueTableFactory().CreatePumpSolventValveTable(valveType);
        }

        /// <summary>
        /// Get converter ID.
        /// </summary>
        public string ConverterID
        {
            get
            {
                return _converterID;
            }
        }

        /// <summary>
        /// Get targeted property ID.
        /// </summary>
        /// <returns></returns>
        public List<string> GetTargetPropertyIDs()
        {
            return new List<string> { _internalUCID };
        }

        /// <summary>
        /// Determine if convesion between DDK and UC configuration value 
        /// is valid with targetd and refernece values.
        /// </summary>
        /// <param name="targetCollection">Configuration value collection to be 
        /// convereted to DDK configuration value.</param>
        /// <param name="relatedValues">Value to be referenced 
        /// to convert configuration value.</param>
        /// <returns>Result for conversion.</returns>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection,
                                                    List<IPropertyValueInternal> relatedValues)
        {
            // FindAll never returns null, so the NotFound branch below is not reached; with no
            // matching value the result is an empty conversion.
            List<IPropertyValueInternal> foundValues
                = targetCollection.FindAll(
                    one => one.ID == _internalUCID);

            if (foundValues == null)
            {
                return ConvertResult.NotFound(_ucName);
            }

            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
            // Every matching value is converted, so a time program with several valve steps yields
            // one device value per step, in input order.
            foreach (IPropertyValueInternal propValue in foundValues)
            {
                string strValue;
                // A single non-string value aborts the whole conversion, and values already
                // converted in this call are dropped.
                if (!propValue.TryGetValue(out strValue))
                {
                    return ConvertResult.TypeMismatch(propValue.GetType().Name, "string");
                }
                // The ID is switched to the device property before the table lookup, so the table
                // sees the device-side ID.
                IPropertyValueInternal propChanged = propValue.CreateIDChanged(_internalDDKID);
                IPropertyValueInternal convertedValue = _valveTable.CreateValueChanged(propChanged, false);
                result.Add(convertedValue);
            }

            return new ConvertResult(result);
        }
    }
}
