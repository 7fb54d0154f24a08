using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// An AFT switching program as the module's key value: a collection of switching times; each
    /// time toggles the flow path.
    /// </summary>
    public class SwitchingProgramUCValue : IUCValueInternal
    {
        private UCValueId _id;
        private List<double> _times = new List<double>();

        public SwitchingProgramUCValue(UCValueId id, IUCKeyValueCollection keyValueCollection)
        {
            _id = id;
            if (keyValueCollection != null)
            {
                _times.AddRange(keyValueCollection.Entries.OfType<IUCKeyValueDouble>().Select(one => one.Value));
            }
        }

        public SwitchingProgramUCValue(UCValueId id, List<double> times)
        {
            _id = id;
            _times.AddRange(times);
        }

        public UCValueId ID
        {
            get { return _id; }
        }

        public List<double> Times
        {
            get { return new List<double>(_times); }
        }

        /// <summary>
        /// Rebuilds the collection; each entry is named after the program key plus ".Element" (108's AFTMethod).
        /// </summary>
        public void UpdateKeyValue(IUCKeyValue keyValue)
        {
            var collection = keyValue as IUCKeyValueCollection;
            if (collection == null)
            {
                return;
            }
            collection.Clear();
            foreach (double time in _times)
            {
                (collection.AddNewEntry(_id.Key + ".Element") as IUCKeyValueDouble).Value = time;
            }
        }
    }
}
