/*
 * Combines the sampler's four DDK rinsing sequence steps into one UC string property. The
 * constructor builds the four DDK IDs in step order, and GetTargetPropertyIDs exposes that same
 * list. ConvertValues reads each step as an int and appends one text fragment per step, in that
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class DDKtoUC_SamplerRinseSequence : IPropertyConverter
    {
        static string _ucID = "InternalRinse_RinsingSequence";

        List<string> _ddkIDs;

        /// <summary>
        /// Step value that marks an unused step; it is written out as a single space.
        /// </summary>
        static readonly int _valueNone = -1;

        public DDKtoUC_SamplerRinseSequence(ModuleUniqueID deviceUID)
        {
            PropertyIDCreator pidCreator = new PropertyIDCreator(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder());
            _ddkIDs = new List<string>() {
                pidCreator.CreateDDKID("RinsingSequence1st"),
                pidCreator.CreateDDKID("RinsingSequence2nd"),
                pidCreator.CreateDDKID("RinsingSequence3rd"),
                pidCreator.CreateDDKID("RinsingSequence4th")
            };
        }

        public string ConverterID
        {
            get { return "SamplerRinseSequence"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            // Returns the internal list itself, not a copy.
            return _ddkIDs;
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // This is a lazy query: each step's lookup runs only when the loop below reaches it,
            // and the first entry with that ID is used.
            var values = _ddkIDs.Select(x => { return targetCollection.FirstOrDefault(y => { return y.ID == x; }); });

            StringBuilder sb = new StringBuilder();

            foreach (var pv in values)
            {
                if (pv == null)
                {
                    return ConvertResult.NotFound("RinsingSequence1st-4th");
                }

                int value;
                if (!pv.TryGetValue<int>(out value))
                {
                    return ConvertResult.TypeMismatch(pv.GetType().Name, "int");
                }

                // For steps 0, 1, -1 and 2 the result is "01 2"; a value of 10 would add two
                // characters.
                string charValue = value == _valueNone ? " " : value.ToString();

                sb.Append(charValue);
            }

            PropertyValue<string> ret = new PropertyValue<string>(_ucID, false, 0, sb.ToString());
            return new ConvertResult(new List<IPropertyValueInternal>() { ret });
        }
    }
}
