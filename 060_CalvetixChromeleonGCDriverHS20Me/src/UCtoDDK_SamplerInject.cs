/*
 * Converts UC values into two fixed DDK values, whatever its inputs are. One is an Int32 entry
 * under a device-specific inject ID. The other is a "Wait" command whose value is "Ready". It
 * declares no target property IDs and returns a null ConverterID. HS20ConverterFactory appends it
 * after the map-generated converters.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.HS20MethodOperator
{
    public class UCtoDDK_SamplerInject : IPropertyConverter
    {
        //***********************************
        //*Constants
        //***********************************
        const string WaitCommandValue = "Ready";
        const string WaitCommandName = "Wait";
        //***********************************
        //*Constructors
        //***********************************
        public UCtoDDK_SamplerInject(ModuleUniqueID deviceUID)
        {
            // Built once here from the device's unique-ID string, so every conversion by this
            // instance writes to the same inject ID.
            _ddkID = deviceUID.GetUniqueIDString() + ".@Time.Inject";
        }

        //***********************************
        //*private fields
        //***********************************
        private string _ddkID;
        //***********************************
        //*public properties
        //***********************************
        public String ConverterID { get { return null; } }
        //***********************************
        //*pubic methods
        //***********************************
        public List<String> GetTargetPropertyIDs()
        {
            // An empty list means no input properties are declared for this converter.
            return new List<string>();
        }

        /// <summary>
        /// Both arguments are ignored. Each call returns a fresh list holding the same two values.
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            List<IPropertyValueInternal> ConvertedValues;

            List<IPropertyValueInternal> lstConvertedValues = new List<IPropertyValueInternal>();
            lstConvertedValues.Add(new PropertyValue<Int32>(_ddkID, true, 0, 1));
            // Unlike the inject entry, the wait command name carries no device prefix.
            lstConvertedValues.Add(new PropertyValue<String>(WaitCommandName, 0 , WaitCommandValue));

            ConvertedValues = lstConvertedValues;
            return new ConvertResult(ConvertedValues);
        }
    }
}
