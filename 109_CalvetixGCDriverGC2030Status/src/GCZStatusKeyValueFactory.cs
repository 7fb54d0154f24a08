/*
 * Produces key-value objects on request by ID from members supplied at construction. A converter
 * bound to the current status data maps the incoming ID to an internal ID, finds the member with
 * that ID, and converts the match back into a key-value object.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCZStatusKeyValueFactory : IKeyValueFactory
    {
        private GCZStatusData _current;
        private List<IValueAbstruct> _defaultMembers = new List<IValueAbstruct>();

        /// <summary>
        /// The params array is copied into a private list, so later changes to the caller's array
        /// do not affect lookups.
        /// </summary>
        public GCZStatusKeyValueFactory( GCZStatusData current , params IValueAbstruct[] defaultMembers )
        {
            _current = current;
            foreach( var member in defaultMembers )
            {
                _defaultMembers.Add( member );
            }
        }


        #region IKeyValueFactory 멤버

        public UniversalControl.KeyValueInterfaces.IUCKeyValue Create( string id )
        {
            // A new converter is built on each call, so every lookup uses the state of the status
            // data that is current at that moment.
            var valueConverter = new GCZStatusValueIDConverter( _current );

            var internalID = valueConverter.ToInternal( id );

            // If several members share an ID, the first one in constructor order wins.
            var item = _defaultMembers.FirstOrDefault( one => one.GetID() == internalID );

            if( item == null )
            {
                // Callers get null when no member matches the converted ID.
                return null;
            }

            return valueConverter.ToRCKeyValue( item );
        }

        #endregion
    }
}
