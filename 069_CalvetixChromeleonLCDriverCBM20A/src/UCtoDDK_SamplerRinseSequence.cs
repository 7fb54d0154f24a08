/*
 * Splits the sampler's internal rinse sequence, a string of digits, into four int DDK properties
 * for the first through fourth rinsing steps. Each of the first four characters is parsed on its
 * own. A missing position or a character that is not a digit becomes -1, and characters after the
 * fourth are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class UCtoDDK_SamplerRinseSequence : IPropertyConverter
    {
        /// <summary>
        /// -1 marks a rinse step that is not set, and it fills every position the string does not
        /// supply.
        /// </summary>
        private static readonly int _valueNone = -1;

        public UCtoDDK_SamplerRinseSequence(ModuleUniqueID deviceUID)
        {
            var creator = new PropertyIDCreator(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder());
            this._ddkIDs = new List<string>
            {
                creator.CreateDDKID("RinsingSequence1st", false),
                creator.CreateDDKID("RinsingSequence2nd", false),
                creator.CreateDDKID("RinsingSequence3rd", false),
                creator.CreateDDKID("RinsingSequence4th", false),
            };
        }

        public string ConverterID
        {
            get { return "SamplerRinseSequence"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>
            {
                _ucID
            };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            var ucProperty = targetCollection.FirstOrDefault(x => x.ID == _ucID);
            if (ucProperty == null)
            {
                return ConvertResult.NotFound(_ucID);
            }

            string ucPropertyValue;
            if (!ucProperty.TryGetValue(out ucPropertyValue))
            {
                return ConvertResult.TypeMismatch(ucProperty.GetType().Name, "string");
            }
            //empty
            if (ucPropertyValue.Length == 0)
            {
                // An empty string gives -1 for all four steps, the same output the loop below
                // produces for length 0.
                return new ConvertResult(this._ddkIDs.Select(x => new PropertyValue<int>(x, _valueNone)).Cast<IPropertyValueInternal>().ToList());
            }

            var ucPropertyLength = ucPropertyValue.Length;
            var results = new List<IPropertyValueInternal>();

            // Example: "21" gives 2, 1, -1, -1, and "3a" gives 3, -1, -1, -1.
            for (int index = 0; index < 4; index++)
            {
                if (ucPropertyLength <= index)
                {
                    results.Add(new PropertyValue<int>(this._ddkIDs[index], _valueNone));
                    continue;
                }

                int parseValue;
                // Each character is parsed alone, so a sign such as '-' fails and becomes -1
                // rather than joining the next digit.
                if (!Int32.TryParse(ucPropertyValue[index].ToString(), out parseValue))
                {
                    parseValue = _valueNone;
                }

                results.Add(new PropertyValue<int>(this._ddkIDs[index], parseValue));
            }
            return new ConvertResult(results);
        }

        private List<string> _ddkIDs;
        private static string _ucID = "InternalRinse_RinsingSequence";
    }
}
