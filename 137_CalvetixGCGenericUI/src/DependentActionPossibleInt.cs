/*
 * Builds a list of selectable integer choices from metadata, each paired with its own decimal
 * text, running from the minimum to the maximum and stepping by the increment.
 */
using System.Collections.Generic;

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    public class DependentActionPossibleInt : DependentAction, IDependentActionPossibleInt
    {
        public DependentActionPossibleInt(IIDMetaData metaData)
            : base(metaData)
        {
        }

        public List<KeyValuePair<int, string>> GetTable()
        {
            var min_max = this.GetMetaData() as IMetaDataMinMaxInt;

            // Without min/max metadata there is no range, so the table is empty rather than null.
            if (min_max == null)
                return new List<KeyValuePair<int, string>>();

            var increment = this.GetMetaData() as IMetaDataIncrementInt;

            // With no increment metadata the step is 1; for example, min 0, max 10 and increment 3
            // give 0, 3, 6 and 9, and 10 is left out because 12 passes the maximum.
            var delta = increment != null ? increment.GetIncrement() : 1;            

            var result = new List<KeyValuePair<int,string>>();

            int i = min_max.GetMin();

            while (i <= min_max.GetMax())
            {
                result.Add(new KeyValuePair<int, string>(i, i.ToString()));
                i += delta;
            }

            return result;
        }
    }
}
