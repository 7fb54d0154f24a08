/*
 * Collects property values from other method UIs that converters may need alongside the values
 * being converted. Each Add registers a getter together with the UC IDs to read from it.
 * CreatePropertyValue asks every getter in registration order and concatenates their results.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class RelatedValueFactory : IRelatedValueFactory
    {
        private ModuleUniqueID _moduleUniqueID;
        /// <summary>
        /// Duplicates are allowed: a getter added twice is read twice, and its values appear twice.
        /// </summary>
        private List<KeyValuePair<MethodUIValueGetter, List<string>>> _relatedUIIDs = new List<KeyValuePair<MethodUIValueGetter, List<string>>>();

        /// <summary>
        /// The module ID is only stored and returned; CreatePropertyValue does not use it.
        /// </summary>
        public RelatedValueFactory(ModuleUniqueID moduleUniqueID)
        {
            _moduleUniqueID = moduleUniqueID;   
        }

        public ModuleUniqueID GetModuleUniqueID()
        {
            return _moduleUniqueID;
        }

        public void Add(MethodUIValueGetter relatedUI, List<string> ucKeyValueIDs)
        {
            _relatedUIIDs.Add(new KeyValuePair<MethodUIValueGetter, List<string>>(relatedUI, ucKeyValueIDs));
        }

        public List<IPropertyValueInternal> CreatePropertyValue(IPropertyValueFactoryUC propertyValueFactory)
        {
            var propertyValues = new List<IPropertyValueInternal>();

            foreach (var kvp in _relatedUIIDs)
            {
                var pvFromMethod = kvp.Key.CreatePropertyValue(kvp.Value, propertyValueFactory);
                // A getter returns null when its UI has no method XML; that getter then
                // contributes nothing, and the call does not fail.
                if (pvFromMethod == null)
                {
                    continue;
                }

                foreach (var pv in pvFromMethod)
                {
                    propertyValues.Add(pv);
                }
            }

            return propertyValues;
        }
    }

}
