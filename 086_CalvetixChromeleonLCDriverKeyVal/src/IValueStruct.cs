/*
 * Value holding member values that can be looked up by ID; CreateChanged takes one new value per
 * member, as DefaultDataResolver supplies them.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValueStruct : IValueAbstruct, IEnumerable<IValueAbstruct>
    {
        IValueAbstruct GetMember(string id);
        IValueStruct CreateChanged(params IValueAbstruct[] newMember);
    }
}
