/*
 * Struct value whose members are IValueAbstruct; DefaultDataResolver rebuilds one by passing new
 * members to CreateChanged in enumeration order.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// メンバはValueAbstructで扱う
    /// </summary>
    public interface IValueStruct : IValueAbstruct, IEnumerable<IValueAbstruct>
    {
        IValueAbstruct GetMember( string id );

        IValueStruct CreateChanged( params IValueAbstruct[] newMember );
    }
}
