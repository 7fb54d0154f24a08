/*
 * Turns a pressure program entry's stored pressure into its display value. The constructor
 * collects the current values of every related ID named by the entry's metadata from the method
 * data. Create then uses those values to convert one pressure input.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class PressPgmDisplayValueCreator
    {

        private List<IValueAbstruct> _relatedValues = new List<IValueAbstruct>();

        public PressPgmDisplayValueCreator(
            IIDMetaData pgmEntryMetaData,
            GCZMethodData methodData)
        {
            // Metadata that does not implement IMetaDataDependent leaves the related-value list
            // empty. Related IDs not found in the method data are skipped as well.
            IMetaDataDependent dependent = pgmEntryMetaData as IMetaDataDependent;
            if (dependent == null)
            {
                return;
            }

            var relatedIDs = dependent.GetRelatedIDs();
            DataSearchService service = new DataSearchService();
            foreach (var relatedID in relatedIDs)
            {
                var target = service.Find(methodData, relatedID);
                if (target != null)
                {
                    var value = target.GetValue();
                    _relatedValues.Add(value);
                }
            }
        }

        public double Create(PressureDoubleDataInput element_pressure)
        {
            // A value that is not an IValueDouble gives 0.0 instead of an exception.
            var pressValue = ((DoubleDataInput)element_pressure).GetValue() as IValueDouble;
            if (pressValue == null)
            {
                return 0.0;
            }

            var pressure = element_pressure.GetDisplayValue(
                _relatedValues, pressValue);

            return pressure.GetValue();
        }
    }
}
