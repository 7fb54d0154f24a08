/*
 * Classifies property IDs for the data converter by checking each one's property key against two
 * fixed name lists. One list holds settings that exist only as time-program steps, and the other
 * holds settings that are ramped between steps. IsTimeStepOnly and IsRampStep first split a full
 * internal ID into unit, device order and key through PropertyIDCreator, and test only the key.
 * IsRampStepDDKName tests a name that is already a bare key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class PropertyFilter : DataConverter.IPropertyFilter
    {
        public bool IsTimeStepOnly(DataConverter.IPropertyValueInternal ddkInternalValue)
        {
            string unitID;
            string deviceOrder;
            string propertyKey;
            // Only the key part is compared and unit ID and device order are discarded, so the
            // answer is the same for every unit and device.
            DataConverter.PropertyIDCreator.CreatePropertyName(ddkInternalValue.ID, out unitID, out deviceOrder, out propertyKey);

            var result = _timeProgramOnlyPropertyIDs.Contains(propertyKey);

            return result;
        }

        public bool IsRampStep(string internalDDKid)
        {
            string unitID;
            string deviceOrder;
            string propertyKey;
            DataConverter.PropertyIDCreator.CreatePropertyName(internalDDKid, out unitID, out deviceOrder, out propertyKey);

            var result = _rampStepDDKNames.Contains(propertyKey);

            return result;
        }

        /// <summary>
        /// Takes the bare key directly with no ID splitting. Matching is exact and case-sensitive,
        /// because List.Contains uses the default string comparer.
        /// </summary>
        public bool IsRampStepDDKName(string ddkName)
        {
            var result = _rampStepDDKNames.Contains(ddkName);
            return result;
        }
        
        private List<string> _timeProgramOnlyPropertyIDs = new List<string>() 
        {
            "Start",
            "PumpPurge",
            "Purge",
            "Wash",
            "PerformInject",
            "OvenOff",
            "LinearTemperature",
            "Autozero",
            "Waste",
            "SPDPloet",
            "Mark",
            "RFPloet",
            "Balance",
            "RIDPurgeStart",
            "RIDPurgeEnd",
            "AcqOn",
            "AcqOff"
        };
        /// <summary>
        /// Keys are the property name plus its value part, for example Flow.Nominal, so a key
        /// without the suffix does not match.
        /// </summary>
        private List<string> _rampStepDDKNames = new List<string>() 
        {
            "Flow.Nominal",
            "%B.Value",  
            "%C.Value",
            "%D.Value"
        };
    }
}
