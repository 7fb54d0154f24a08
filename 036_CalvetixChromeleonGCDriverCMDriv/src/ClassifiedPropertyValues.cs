/*
 * Groups property values by their UCIF unique ID. Groups keep the order in which each ID was first
 * seen, and values keep input order within a group. Keys are compared with AreSame rather than
 * equality, so a list of pairs searched linearly holds the groups.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    using Dionex.DDKProperties.SymbolLibrary;
    using Calvetix.ChromeleonGCDriver.AbstructConfig;
    using Calvetix.ChromeleonGCDriver.CMDriverProperty;
    using Calvetix.ChromeleonGCDriver.PropertyConverter;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class ClassifiedPropertyValues
    {
        private List<KeyValuePair<UCIFUniqueID, List<IPropertyValueInternal>>> _classified = new List<KeyValuePair<UCIFUniqueID, List<IPropertyValueInternal>>>();

        public ClassifiedPropertyValues(List<IPropertyValueInternal> values)
        {
            foreach (var oneValue in values)
            {
                // A new group is created only for an ID not yet present, so the lookup below
                // always finds a group.
                if(0 == _classified.Where((one) => one.Key.AreSame(oneValue.ID.UCIFId)).Count())
                {
                    _classified.Add(new KeyValuePair<UCIFUniqueID, List<IPropertyValueInternal>>(oneValue.ID.UCIFId, new List<IPropertyValueInternal>()));
                }

                var found = _classified.Where((one) => one.Key.AreSame(oneValue.ID.UCIFId)).FirstOrDefault();
                found.Value.Add(oneValue);
            }
        }

        public List<UCIFUniqueID> GetKeys()
        {
            var keys = new List<UCIFUniqueID>();
            foreach (var one in _classified)
            {
                keys.Add(one.Key);
            }

            return (keys);
        }

        public List<IPropertyValueInternal> GetPropertyValues(UCIFUniqueID key)
        {
            var found = _classified.Where((one) => one.Key.AreSame(key)).FirstOrDefault();

            // An unknown key gives a default pair with a null Value, so a new empty list is
            // returned; a known key returns the stored list itself.
            if (null == found.Value)
            {
                return (new List<IPropertyValueInternal>());
            }

            return (found.Value);
        }
    }
}
