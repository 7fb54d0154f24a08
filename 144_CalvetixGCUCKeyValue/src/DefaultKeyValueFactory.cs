/*
 * Builds a UI key-value for a requested id by finding it among the template values given at
 * construction and converting the first match with a fresh DefaultValueConverter. An unknown id
 * yields null, which UCKeyValueCollection treats as a failed add or insert.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class DefaultKeyValueFactory : IKeyValueFactory
    {
        private List<IValueAbstruct> _defaultMembers = new List<IValueAbstruct>();

        public DefaultKeyValueFactory(params IValueAbstruct[] defaultMembers)
        {
            foreach (IValueAbstruct value in defaultMembers)
            {
                _defaultMembers.Add(value);
            }
        }
        public IUCKeyValue Create(string id)
        {
            DefaultValueConverter converter = new DefaultValueConverter();
            // Matching uses exact string equality on GetID(), so if two templates share an id, the
            // earliest constructor argument wins.
            IValueAbstruct value = _defaultMembers.FirstOrDefault((IValueAbstruct one) => { return one.GetID() == id; });
            if (value == null)
                return null;
            return converter.ToRCKeyValue(value);
        }
    }
}
